/*
 * Acts as the centre of a circle-dot, which takes a set number of hits. Every collision destroys
 * the colliding object, lowers the remaining count and shrinks the centre. The count starts at
 * Cisimolustur's Merkeznoktazorluk, read in Start. When the count reaches zero, the centre scores
 * once by colour through Puanolustur, but only while usttemasgameover is false; it then spawns a
 * matching effect, calls Levelkontrol and destroys its parent.
 */
using UnityEngine;

public class Dairemerkeztemas : MonoBehaviour
{
    Vector2 Daireboyut;
    int cisimdeger;
    float buykucdeger;

    GameObject gamecontrol;

    public GameObject noktaefektbeyaz;
    public GameObject noktaefektkirmizi;

    Vector3 bitiskonum;

    bool tek;
    // Start is called before the first frame update
    void Start()
    {
        tek = true;
        Daireboyut = transform.parent.gameObject.transform.localScale;

        gamecontrol = GameObject.FindGameObjectWithTag("Gamecontrol");
        cisimdeger = gamecontrol.GetComponent<Cisimolustur>().Merkeznoktazorluk;
        // Each hit shrinks the scale by a fifth divided by the count, so all hits together take
        // 0.2 off; a count of 12 gives 1/60, about 0.0167 per hit.
        buykucdeger = 1f/cisimdeger/5f;
        
    }

    void OnCollisionEnter2D(Collision2D other)
    {
        // Any colliding object is destroyed, whatever its tag, and each collision counts as one
        // hit.
        Destroy(other.gameObject);
        Noktadegerazalt();
        // The check below runs on every hit after zero is reached, but tek limits scoring and
        // destruction to the first time.
        if(cisimdeger<=0 && tek && gamecontrol.GetComponent<Gameover>().usttemasgameover == false)
        {
            tek = false;
            
            if(gameObject.CompareTag("Dairemerkezbeyaz"))
            {
                bitiskonum = transform.position;
                gamecontrol.GetComponent<Puanolustur>().cisimpuanlarikonum = bitiskonum;
                gamecontrol.GetComponent<Puanolustur>().gelenrenk = 1;
                gamecontrol.GetComponent<Puanolustur>().Puanuret();
                GameObject efekt = Instantiate(noktaefektbeyaz, new Vector2(transform.position.x, transform.position.y), Quaternion.identity);
                efekt.transform.localScale = new Vector3(Daireboyut.x / 10, Daireboyut.x / 10, Daireboyut.x / 10 );
            }

            else if(gameObject.CompareTag("Dairemerkezkirmizi"))
            {
                bitiskonum = transform.position;
                gamecontrol.GetComponent<Puanolustur>().cisimpuanlarikonum = bitiskonum;
                gamecontrol.GetComponent<Puanolustur>().gelenrenk = 2;
                gamecontrol.GetComponent<Puanolustur>().Puanuret();
                GameObject efekt = Instantiate(noktaefektkirmizi, new Vector2(transform.position.x, transform.position.y), Quaternion.identity);
                efekt.transform.localScale = new Vector3(Daireboyut.x / 10, Daireboyut.x / 10, Daireboyut.x / 10 );

            }
            gamecontrol.GetComponent<Levelbitis>().Levelkontrol();
            Noktadegerbitti();
       }
    }

    void Noktadegerbitti()
    {
        Destroy(transform.parent.gameObject);
    }
    void Noktadegerazalt()
    {
        cisimdeger= cisimdeger -1;
        transform.localScale = transform.localScale - new Vector3(buykucdeger, buykucdeger, 0);
    }
}
