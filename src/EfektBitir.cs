/*
 * Plays this object's particle system and destroys the object one second later, however long the
 * effect runs.
 */
using UnityEngine;

public class Efektbitir : MonoBehaviour
{
   ParticleSystem efekt;
   private void Start() {
    efekt=GetComponent<ParticleSystem>();
    efekt.Play();
    Destroy(gameObject,1);
   }
}
