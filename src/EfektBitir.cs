using UnityEngine;

public class Efektbitir : MonoBehaviour
{
   ParticleSystem asd;
   private void Start() {
    asd=GetComponent<ParticleSystem>();
    asd.Play();
    Destroy(gameObject,1);
   }
}
