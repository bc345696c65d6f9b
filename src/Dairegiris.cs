/*
 * Tracks a circle's entry zone and counts same-coloured balls inside it. A matching ball is slowed
 * with drag 8 and reparented under the circle's girentoplar child, whose child count drives the
 * fill test; a ball of the other colour is destroyed. When the circle fills, the code sets the
 * score position and colour on Puanolustur, calls Puanuret, spawns an effect, destroys the whole
 * circle and calls Levelbitis.Levelkontrol. Leaving the trigger restores drag 0.16 and returns the
 * ball under Tophepsi.
 */
using UnityEngine;

public class Dairegiris : MonoBehaviour
{
    Vector2 Daireboyut;
    float Dairedolmadegeri;

    GameObject Tophepsi;

    public GameObject daireefektbeyaz;
    public GameObject daireefektkirmizi;

    Transform girentoplar;
    GameObject gamecontrol;

    Vector3 bitiskonum;

    /// <summary>
    /// Keeps completion to a single time, even if more balls enter before the deferred Destroy
    /// takes effect at the end of the frame.
    /// </summary>
    bool tek;
    // Start is called before the first frame update
    void Start()
    {
        tek = true;
        gamecontrol = GameObject.FindGameObjectWithTag("Gamecontrol");
        girentoplar = transform.parent.gameObject.transform.Find("girentoplar");
        // Read in Start, after Cisimolustur has already applied the random scale right after
        // Instantiate, so this holds the spawned size.
        Daireboyut = transform.parent.gameObject.transform.localScale;
        Tophepsi = GameObject.FindGameObjectWithTag("Tophepsi");
        
    }
    void OnTriggerEnter2D(Collider2D other)
    {
        if(other.gameObject.CompareTag("Topbeyaz") && gameObject.CompareTag("Dairegirenbeyaz"))
        {
            other.GetComponent<Rigidbody2D>().drag = 8f;
            other.transform.parent = girentoplar;
            // Each contained ball counts 0.85, and completion needs half the square of the
            // circle's x scale; scale 6 needs 18, reached at 22 balls, since 21 x 0.85 = 17.85.
            Dairedolmadegeri = girentoplar.transform.childCount * 0.85f;

            // Completion is blocked while Gameover's usttemasgameover is true.
            if(Dairedolmadegeri >= Daireboyut.x * Daireboyut.x * 0.5f && tek && gamecontrol.GetComponent<Gameover>().usttemasgameover == false)
            {
                tek = false;

                bitiskonum = transform.position;
                // The position and colour code (1 here, 2 in the other branch) are assigned before
                // Puanuret is called.
                gamecontrol.GetComponent<Puanolustur>().cisimpuanlarikonum = bitiskonum;
                gamecontrol.GetComponent<Puanolustur>().gelenrenk = 1;
                gamecontrol.GetComponent<Puanolustur>().Puanuret();
                GameObject efekt = Instantiate(daireefektbeyaz, new Vector2(transform.position.x, transform.position.y), Quaternion.identity);
                // The effect is scaled to a tenth of the circle's x scale on every axis, e.g. 0.6
                // for a scale-6 circle.
                efekt.transform.localScale = new Vector3(Daireboyut.x / 10, Daireboyut.x / 10, Daireboyut.x / 10 );

                other.GetComponent<Rigidbody2D>().drag = 0.16f;
                // Destroying the parent also removes girentoplar and every ball under it.
                Destroy(transform.parent.gameObject);
                gamecontrol.GetComponent<Levelbitis>().Levelkontrol();
            }


        }

        else if(other.gameObject.CompareTag("Topkirmizi") && gameObject.CompareTag("Dairegirenkirmizi"))
        {
            other.GetComponent<Rigidbody2D>().drag = 8f;
            other.transform.parent = girentoplar;
            Dairedolmadegeri = girentoplar.transform.childCount * 0.85f;

            if(Dairedolmadegeri >= Daireboyut.x * Daireboyut.x * 0.5f && tek && gamecontrol.GetComponent<Gameover>().usttemasgameover == false)
            {
                tek =false;

                bitiskonum = transform.position;
                gamecontrol.GetComponent<Puanolustur>().cisimpuanlarikonum = bitiskonum;
                gamecontrol.GetComponent<Puanolustur>().gelenrenk = 2;
                gamecontrol.GetComponent<Puanolustur>().Puanuret();
                GameObject efekt = Instantiate(daireefektkirmizi, new Vector2(transform.position.x, transform.position.y), Quaternion.identity);
                efekt.transform.localScale = new Vector3(Daireboyut.x / 10, Daireboyut.x / 10, Daireboyut.x / 10 );
                
                other.GetComponent<Rigidbody2D>().drag = 0.16f;
                Destroy(transform.parent.gameObject);
                gamecontrol.GetComponent<Levelbitis>().Levelkontrol();
            }

        }

        else if(other.gameObject.CompareTag("Topkirmizi") && gameObject.CompareTag("Dairegirenbeyaz"))
        {
            // A ball whose colour does not match this zone's tag is removed on entry.
            Destroy(other.gameObject);
        }
        else if(other.gameObject.CompareTag("Topbeyaz") && gameObject.CompareTag("Dairegirenkirmizi"))
        {
            Destroy(other.gameObject);
        }
    }

    void OnTriggerExit2D(Collider2D other)
    {
        if(other.gameObject.CompareTag("Topkirmizi") || other.gameObject.CompareTag("Topbeyaz"))
        {
            // Restores the free-moving drag and moves the ball back under Tophepsi, so it no
            // longer counts toward the fill.
            other.GetComponent<Rigidbody2D>().drag = 0.16f;
            other.transform.parent = Tophepsi.transform;
        }


    }
}
