/*
 * On Escape, opens the back panel. It freezes gameplay by stopping ball production, disabling the
 * spawner and the object mover, and enabling camera button touches. A fifth of a second later it
 * pauses time.
 */
using UnityEngine;

public class Geritusu : MonoBehaviour
{
  GameObject gamecontrol;
  GameObject Cisimhepsi;
  public GameObject tabloarkageri;
  GameObject Geritablo;
  /// <summary>
  /// Cleared after the first Escape, so repeated presses do nothing until another script sets it
  /// again.
  /// </summary>
  public bool geritek;
    private void Start() {
      gamecontrol= GameObject.FindGameObjectWithTag("Gamecontrol");
      Cisimhepsi=GameObject.FindGameObjectWithTag("Cisimhepsi");
      geritek=true;
      Geritablo=GameObject.FindGameObjectWithTag("Geritablo");
    }
    private void Update() {
      if(Input.GetKeyDown(KeyCode.Escape)&&geritek){
      // Both the overlay and the panel go to z -2 so they sit in front of the play area.
      Instantiate(tabloarkageri,new Vector3(0,0,-2),Quaternion.identity);
      Geritablo.transform.position=new Vector3(0,0,-2);
      gamecontrol.GetComponent<Topolustur>().Topuretimbitir();
      gamecontrol.GetComponent<Topolustur>().enabled=false;
      Camera.main.GetComponent<Butondokunma>().enabled=true;
      Cisimhepsi.GetComponent<Prefabhareket>().enabled=false;
      // Invoke runs on scaled time, which is still 1 here. Once Oyundurdur sets it to 0, scaled
      // Invokes would no longer fire.
      Invoke("Oyundurdur",.2f);
      geritek=false;
      }





    }

    private void Oyundurdur() {
      Time.timeScale=0;
      // Touch input for the panel is marked ready only after the pause takes effect.
      Camera.main.GetComponent<Butondokunma>().dokunmahazir=true;
    }
}
