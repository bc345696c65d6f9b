/*
 * Turns its object 4 degrees about z on each collision between a Topbeyaz ball and a
 * Dairebeyazkirmizi object, or a Topkirmizi ball and a Dairekirmizibeyaz object.
 */
using UnityEngine;

public class Dairenoktadonder : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }
    void OnCollisionEnter2D(Collision2D other)
    {
        if(other.gameObject.CompareTag("Topbeyaz") && this.gameObject.CompareTag("Dairebeyazkirmizi"))
        {
            transform.Rotate(0,0,4);
        }

        if(other.gameObject.CompareTag("Topkirmizi") && this.gameObject.CompareTag("Dairekirmizibeyaz"))
        {
            transform.Rotate(0,0,4);
        }

        
    }
}
