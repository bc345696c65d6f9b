/*
 * A target circle with a hit counter. A ball of the matching colour counts it down and shrinks it.
 * A ball of the other colour counts it up and grows it, up to five times the starting count. When
 * the count reaches zero and the game-over flag is false, the circle is destroyed once. Its
 * position and colour code go to Puanolustur before Puanuret runs. A colour effect is spawned, and
 * Levelbitis.Levelkontrol is called.
 */
using UnityEngine;
using UnityEngine.UI;


public class Topcarpmanokta : MonoBehaviour {
    Vector2 Daireboyut;
    int cisimdeger,cisimilkdeger;
    float buykucdeger;
    GameObject gamecontrol;
    public GameObject noktaefektbeyaz;
    public GameObject noktaefektkirmizi;
    Vector3 bitiskonum;
    bool tek;
    // Use this for initialization
    void Start () {
        tek = true;
        Daireboyut = transform.localScale;
        gamecontrol = GameObject.FindGameObjectWithTag("Gamecontrol");
        cisimdeger = gamecontrol.GetComponent<Cisimolustur>().Noktazorluk;
        cisimilkdeger = cisimdeger;
        // This is the scale change per hit; 1.0f avoids integer division. For a starting count of
        // 4 the step is 0.25, so four matching hits take 1.0 off the x and y scale.
        buykucdeger = 1.0f / cisimdeger;

    }
	void OnCollisionEnter2D(Collision2D other)
	{
		if ((other.gameObject.CompareTag("Topbeyaz")) && (gameObject.CompareTag("Noktabeyaz")))
		{
            Noktadegerazalt();
            // tek makes the finish run once. Destroy is deferred to the end of the frame, so
            // another collision in the same frame could otherwise score twice.
            if (cisimdeger <= 0 && (tek == true) && (gamecontrol.GetComponent<Gameover>().usttemasgameover == false)) {
                tek = false;
                Noktadegerbitti();
                bitiskonum = transform.position;
                gamecontrol.GetComponent<Puanolustur>().cisimpuanlarikonum = bitiskonum;
                gamecontrol.GetComponent<Puanolustur>().gelenrenk = 1;
                gamecontrol.GetComponent<Puanolustur>().Puanuret();             
                GameObject efekt = Instantiate(noktaefektbeyaz, new Vector2(transform.position.x, transform.position.y), Quaternion.identity);
                // The effect is scaled to a tenth of the circle's starting x scale, captured in
                // Start, not its current size.
                efekt.transform.localScale = new Vector3(Daireboyut.x / 10, Daireboyut.x / 10, Daireboyut.x / 10);
                gamecontrol.GetComponent<Levelbitis>().Levelkontrol();
            }
		}
		else if ((other.gameObject.CompareTag("Topkirmizi")) && (gameObject.CompareTag("Noktakirmizi")))
		{
            Noktadegerazalt();
            if ((cisimdeger <= 0) && (tek == true) && (gamecontrol.GetComponent<Gameover>().usttemasgameover == false)) {
                tek = false;
                Noktadegerbitti();
                bitiskonum = transform.position;
                gamecontrol.GetComponent<Puanolustur>().cisimpuanlarikonum = bitiskonum;
                gamecontrol.GetComponent<Puanolustur>().gelenrenk = 2;
                gamecontrol.GetComponent<Puanolustur>().Puanuret();          
                GameObject efekt = Instantiate(noktaefektkirmizi, new Vector2(transform.position.x, transform.position.y), Quaternion.identity);
                efekt.transform.localScale = new Vector3(Daireboyut.x / 10, Daireboyut.x / 10, Daireboyut.x / 10);
                gamecontrol.GetComponent<Levelbitis>().Levelkontrol();
            }
        }
		else if ((other.gameObject.CompareTag("Topkirmizi")) && (gameObject.CompareTag("Noktabeyaz")))
		{
            Noktadegerartir();
        }
		else if ((other.gameObject.CompareTag("Topbeyaz")) && (gameObject.CompareTag("Noktakirmizi")))
		{
            Noktadegerartir();
        }
	}
    void Noktadegerartir(){
        // The count grows only while below five times its start: with a start of 4 it stops at 20.
        if (cisimdeger< (cisimilkdeger*5))
        {
            cisimdeger += 1;
            transform.localScale += new Vector3(buykucdeger, buykucdeger, 0);
        }
    }
    /// <summary>
    /// There is no floor here. While the game-over flag is true, hits keep counting below zero and
    /// shrinking the circle without destroying it.
    /// </summary>
    void Noktadegerazalt(){
            cisimdeger -= 1;
            transform.localScale -= new Vector3(buykucdeger, buykucdeger, 0);
    }
    void Noktadegerbitti()
    {
        // Destroy is deferred to the end of the frame, so the caller still reads this transform
        // afterwards.
        Destroy(gameObject);
    }
}
