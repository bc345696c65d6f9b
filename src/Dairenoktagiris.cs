/*
 * Destroys a Topbeyaz ball entering an object tagged Dairebeyazkirmizi, or a Topkirmizi ball
 * entering one tagged Dairekirmizibeyaz; other pairs are left untouched.
 */
using UnityEngine;

public class Dairenoktagiris : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }
    void OnTriggerEnter2D(Collider2D collision)
    {
        
        if(collision.gameObject.CompareTag("Topbeyaz") && gameObject.CompareTag("Dairebeyazkirmizi"))
        {
            
            Destroy(collision.gameObject);
        }

        if(collision.gameObject.CompareTag("Topkirmizi") && gameObject.CompareTag("Dairekirmizibeyaz"))
        {
            
            Destroy(collision.gameObject);
        }
    }
}
