/*
 * Destroys any ball tagged Topbeyaz or Topkirmizi that enters this trigger. If any of the six dot
 * or circle tags reaches it, the game ends through Gameover.Oyunbitir on the object tagged
 * Gamecontrol.
 */
using UnityEngine;

public class Cisimbitirust : MonoBehaviour
{
    GameObject gamecontrol;
    // Start is called before the first frame update
    void Start()
    {
        // Looked up once, so an object tagged Gamecontrol must exist when Start runs, or the later
        // calls have nothing to use.
        gamecontrol = GameObject.FindGameObjectWithTag("Gamecontrol");
        
    }
    void OnTriggerEnter2D(Collider2D other)
    {
        if(other.gameObject.CompareTag("Topbeyaz" )|| other.gameObject.CompareTag("Topkirmizi" ))
        {
            Destroy(other.gameObject);
        }

        if(other.gameObject.CompareTag("Noktabeyaz" )|| other.gameObject.CompareTag("Noktakirmizi" ))
        {
            gamecontrol.GetComponent<Gameover>().Oyunbitir();
        }

        if(other.gameObject.CompareTag("Dairebeyaz" )|| other.gameObject.CompareTag("Dairekirmizi" ))
        {
            gamecontrol.GetComponent<Gameover>().Oyunbitir();
        }

        if(other.gameObject.CompareTag("Dairebeyazkirmizi" )|| other.gameObject.CompareTag("Dairekirmizibeyaz" ))
        {
            gamecontrol.GetComponent<Gameover>().Oyunbitir();
        }
    }

    
}
