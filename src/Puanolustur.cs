/*
 * Awards points for each call, with a bonus for quick chains. Puanuret spawns a Puan text at
 * cisimpuanlarikonum with colour index gelenrenk. It adds level times the chain count to the score
 * through Scorelevel and calls Sesoynat.Sespatlama with that count. The chain grows while calls
 * come at most 1.5 seconds apart. It restarts after a longer gap or after the tenth call.
 */
using UnityEngine;
using UnityEngine.UI;

public class Puanolustur : MonoBehaviour
{

    public GameObject Puan;
    public Vector3 cisimpuanlarikonum;
    public int gelenrenk;
    GameObject gamecontrol;
    float patlamaarasizaman;
    /// <summary>
    /// Time of the latest call. Every case updates it, so the 1.5 s gap is measured from the
    /// previous call, not from the start of the chain.
    /// </summary>
    float ilkpatlamazamani;
    float sonpatlamazamani;
    /// <summary>
    /// Current chain length, from 1 to 10, which is also the multiplier applied to level.
    /// </summary>
    int ardardapatlamasayisi;
    bool patlamaserisi;
    GameObject Sesoynat;
    int level;

    void Start()
    {
        patlamaserisi = false;
        gamecontrol = GameObject.FindGameObjectWithTag("Gamecontrol");
        Sesoynat = GameObject.FindGameObjectWithTag("Sesoynat");
        ardardapatlamasayisi = 1;
        level = PlayerPrefs.GetInt("Level", 1);

    }

    public void Puanuret()
    {
        // On the first call, and after any reset, patlamaserisi is false, so the count stays at 1
        // and no timing check is made.
        if (patlamaserisi)
        {
            patlamaarasizaman = Time.time - ilkpatlamazamani;
            if (patlamaarasizaman <= 1.5f)
            {
                ardardapatlamasayisi = ardardapatlamasayisi + 1;

            }
            else
            {
                ardardapatlamasayisi = 1;
                patlamaserisi = false;
            }

        }
    // Example at level 3, with calls at 0, 1.0 and 2.2 s. The first gives 3. The second comes
    // after a 1.0 s gap, so the count is 2 and it gives +6. The third comes after a 1.2 s gap, so
    // the count is 3 and it gives +9. A fourth call at 4.0 s comes after a 1.8 s gap, so the chain
    // restarts and it gives 3.
    switch (ardardapatlamasayisi)
    {
        case 1:
            var puan1 = Instantiate(Puan, cisimpuanlarikonum, Quaternion.identity);
            // Only the first call of a chain shows the bare number, without a plus sign.
            puan1.transform.GetComponent<TextMesh>().text = level.ToString();
            puan1.transform.GetComponent<Puanefekt>().renksec = gelenrenk;

            Scoreguncelleme(level);
            ilkpatlamazamani = Time.time;
            // Only case 1 opens a chain; the later cases keep it running.
            patlamaserisi = true;
            Sesoynat.GetComponent<Sesoynat>().Sespatlama(1);
            break;

    case 2:
            var puan2 = Instantiate(Puan, cisimpuanlarikonum, Quaternion.identity);
            puan2.transform.GetComponent<TextMesh>().text = "+" + (level * 2).ToString();
            puan2.transform.GetComponent<Puanefekt>().renksec = gelenrenk;
            Scoreguncelleme(level * 2);
            ilkpatlamazamani = Time.time;

            Sesoynat.GetComponent<Sesoynat>().Sespatlama(2);
            break;

    case 3:
            var puan3 = Instantiate(Puan, cisimpuanlarikonum, Quaternion.identity);
            puan3.transform.GetComponent<TextMesh>().text = "+" + (level * 3).ToString();
            puan3.transform.GetComponent<Puanefekt>().renksec = gelenrenk;
            Scoreguncelleme(level * 3);
            ilkpatlamazamani = Time.time;


            Sesoynat.GetComponent<Sesoynat>().Sespatlama(3);
            break;

    case 4:
            var puan4 = Instantiate(Puan, cisimpuanlarikonum, Quaternion.identity);
            puan4.transform.GetComponent<TextMesh>().text = "+" + (level * 4).ToString();
            puan4.transform.GetComponent<Puanefekt>().renksec = gelenrenk;
            Scoreguncelleme(level * 4);
            ilkpatlamazamani = Time.time;


            Sesoynat.GetComponent<Sesoynat>().Sespatlama(4);
            break;

     case 5:
            var puan5 = Instantiate(Puan, cisimpuanlarikonum, Quaternion.identity);
            puan5.transform.GetComponent<TextMesh>().text = "+" + (level * 5).ToString();
            puan5.transform.GetComponent<Puanefekt>().renksec = gelenrenk;
            Scoreguncelleme(level * 5);
            ilkpatlamazamani = Time.time;

            Sesoynat.GetComponent<Sesoynat>().Sespatlama(5);
            break;

    case 6:
            var puan6 = Instantiate(Puan, cisimpuanlarikonum, Quaternion.identity);
            puan6.transform.GetComponent<TextMesh>().text = "+" + (level * 6).ToString();
            puan6.transform.GetComponent<Puanefekt>().renksec = gelenrenk;
            Scoreguncelleme(level * 6);
            ilkpatlamazamani = Time.time;


            Sesoynat.GetComponent<Sesoynat>().Sespatlama(6);
            break;

    case 7:
            var puan7 = Instantiate(Puan, cisimpuanlarikonum, Quaternion.identity);
            puan7.transform.GetComponent<TextMesh>().text = "+" + (level * 7).ToString();
            puan7.transform.GetComponent<Puanefekt>().renksec = gelenrenk;
            Scoreguncelleme(level * 7);
            ilkpatlamazamani = Time.time;

                // Chain counts 7 to 10 all pass 6 to Sespatlama.
                Sesoynat.GetComponent<Sesoynat>().Sespatlama(6);
            break;

    case 8:
            var puan8 = Instantiate(Puan, cisimpuanlarikonum, Quaternion.identity);
            puan8.transform.GetComponent<TextMesh>().text = "+" + (level * 8).ToString();
            puan8.transform.GetComponent<Puanefekt>().renksec = gelenrenk;
            Scoreguncelleme(level * 8);
            ilkpatlamazamani = Time.time;

            Sesoynat.GetComponent<Sesoynat>().Sespatlama(6);
            break;

    case 9:
            var puan9 = Instantiate(Puan, cisimpuanlarikonum, Quaternion.identity);
            puan9.transform.GetComponent<TextMesh>().text = "+" + (level * 9).ToString();
            puan9.transform.GetComponent<Puanefekt>().renksec = gelenrenk;
            Scoreguncelleme(level * 9);
            ilkpatlamazamani = Time.time;

            Sesoynat.GetComponent<Sesoynat>().Sespatlama(6);
            break;

    case 10:
            var puan10 = Instantiate(Puan, cisimpuanlarikonum, Quaternion.identity);
            puan10.transform.GetComponent<TextMesh>().text = "+" + (level * 10).ToString();
            puan10.transform.GetComponent<Puanefekt>().renksec = gelenrenk;
            Scoreguncelleme(level * 10);
            // The tenth call closes the chain, so the next call scores level again whatever the
            // gap.
            ardardapatlamasayisi = 1;
            patlamaserisi = false;
            ilkpatlamazamani = Time.time;


            Sesoynat.GetComponent<Sesoynat>().Sespatlama(6);
            break;


}
}
    /// <summary>
    /// Adds to Scorelevel.Score, then has Scoreguncelle redraw the label, save any new high score
    /// and call Siradakicisim on Cisimparcaparca.
    /// </summary>
    void Scoreguncelleme(int sayi)
{
    gamecontrol.GetComponent<Scorelevel>().Score = gamecontrol.GetComponent<Scorelevel>().Score + sayi;
    gamecontrol.GetComponent<Scorelevel>().Scoreguncelle();
}

}
