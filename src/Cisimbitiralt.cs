using UnityEngine;

public class Cisimbitiralt : MonoBehaviour
{
    
    // Start is called before the first frame update
    void Start()
    {
        
    }
    void OnTriggerEnter2D(Collider2D other)
    {
        if(other.gameObject.CompareTag("Topbeyaz" )|| other.gameObject.CompareTag("Topkirmizi" ))
        {
            Destroy(other.gameObject);
        }

        
    }

    
}
