/*
 * Shows the saved high score on the menu and quits the application when Escape is pressed.
 */
using UnityEngine;

public class Anamenu : MonoBehaviour
{
private void Start() {
  // Time.timeScale is global and persists across scene loads, so this undoes any earlier pause at
  // zero.
  Time.timeScale=1;
  GameObject skor;
  skor=transform.Find("Highscore").gameObject;
  // With no saved "Highscore" key, GetInt returns 0.
  skor.GetComponent<TextMesh>().text=PlayerPrefs.GetInt("Highscore").ToString();
}
private void Update() {
  if(Input.GetKeyDown(KeyCode.Escape)){
  Application.Quit();
  }
}
}
