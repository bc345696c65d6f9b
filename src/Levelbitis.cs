/*
 * Tracks progress through a level and runs the winning end. Start counts the children under
 * Cisimhepsi and works out how far the Ustcizgilevel bar grows for each one removed. The public
 * Levelkontrol redraws that bar. Once at most one child is left, it raises the stored level and
 * schedules Tablogetir one second later. Tablogetir saves the score in "Scoretut" for the next
 * level, calls Sesoynat.Kazanma and shows the score board with Next.
 */
using UnityEngine;
using UnityEngine.UI;

public class Levelbitis : MonoBehaviour
{
    GameObject Cisimhepsi;
    public GameObject tabloarka;
    GameObject gamecontrol;
    GameObject Scoretablo;
    GameObject Ustcizgilevel;
    int Cisimsayisi;
    float cizgiilerlemeorani;
    int patlayancisimsayisi;
    GameObject Sesoynat;
    GameObject reklam;
    GameObject liderboard;
    public int ilkhighscore;
    Vector2 kameraebat;

    void Start()
    {

        Cisimhepsi = GameObject.FindGameObjectWithTag("Cisimhepsi");
        gamecontrol = GameObject.FindGameObjectWithTag("Gamecontrol");
        
        Scoretablo = GameObject.FindGameObjectWithTag("Scoretablo");
        Ustcizgilevel = GameObject.FindGameObjectWithTag("Ustcizgilevel");
        Sesoynat = GameObject.FindGameObjectWithTag("Sesoynat");
        reklam = GameObject.FindGameObjectWithTag("Reklam");
        liderboard = GameObject.FindGameObjectWithTag("Liderboard");

        kameraebat = new Vector2(Screen.width, Screen.height);
        kameraebat = Camera.main.ScreenToWorldPoint(kameraebat);
        Cisimsayisi = Cisimhepsi.transform.childCount - 1;
        // Bar step per child. With 11 children, Cisimsayisi is 10 and each step is x/3/11, so
        // after 11 steps the bar equals the x/3 width of the Ustcizgi line.
        cizgiilerlemeorani = kameraebat.x / 3 / (Cisimsayisi + 1);
        ilkhighscore = PlayerPrefs.GetInt("Highscore");

    }

    public void Levelkontrol()
    {
        Ustcizgikirmizi();
        if (Cisimhepsi.transform.childCount <= 1)
        {

            gamecontrol.GetComponent<Geritusu>().geritek = false;

            // The level number is raised in PlayerPrefs at once, a second before the board
            // appears.
            PlayerPrefs.SetInt("Level", PlayerPrefs.GetInt("Level", 1) + 1);

            Invoke("Tablogetir", 1f);
        }

    }

    void Tablogetir()
    {
        reklam.GetComponent<Reklam>().Reklamgoster();
        PlayerPrefs.SetInt("Scoretut", gamecontrol.GetComponent<Scorelevel>().Score);
        Sesoynat.GetComponent<Sesoynat>().Kazanma();


        Instantiate(tabloarka, new Vector3(0, 0, -2), Quaternion.identity);

        if(gamecontrol.GetComponent<Scorelevel>().Score > ilkhighscore)
        {
            Scoretablo.transform.Find("New").gameObject.SetActive(true);
             liderboard.GetComponent<Liderboard>().Liderskorgonder();
        }
        Scoretablo.transform.Find("Next").gameObject.SetActive(true);
        
        Scoretablo.transform.position = new Vector3(0, 0, -2);
        Scoretablo.transform.Find("Scoresimdi").GetComponent<TextMesh>().text = gamecontrol.GetComponent<Scorelevel>().Score.ToString();
        Scoretablo.transform.Find("Highscore").GetComponent<TextMesh>().text = ilkhighscore.ToString();
        Destroy(gamecontrol.gameObject.GetComponent("Topolustur"));
        Camera.main.GetComponent<Butondokunma>().enabled = true;
    }

    void Ustcizgikirmizi()
    {
        // At the start childCount is Cisimsayisi+1, which gives 1. When one child is left, it
        // gives Cisimsayisi+1, which is the full bar width.
        patlayancisimsayisi = Cisimsayisi + 2 - Cisimhepsi.transform.childCount;
        Ustcizgilevel.transform.localScale = new Vector3(patlayancisimsayisi * cizgiilerlemeorani, 0.05f, 1);
        Ustcizgilevel.transform.position = Camera.main.ScreenToWorldPoint(new Vector3(Screen.width / 2, Screen.height * 0.942f, 5.9f));
    }
}
