/*
 * Moves its object along local Y each frame at a speed read once from the Cisimolustur component
 * on the object tagged "Gamecontrol".
 */
using UnityEngine;

public class Prefabhareket : MonoBehaviour
{
  float Prefabhiz;
  GameObject gamecontrol;
    void Start()
    {
      gamecontrol= GameObject.FindGameObjectWithTag("Gamecontrol");
      // The speed is copied only at Start, so later changes to prefabhiz do not reach objects that
      // already exist. A negative value moves the object down.
      Prefabhiz=gamecontrol.GetComponent<Cisimolustur>().prefabhiz;
    }

    // Update is called once per frame
    void Update()
    {
      transform.Translate(0,Prefabhiz*Time.deltaTime,0);
    }
}
