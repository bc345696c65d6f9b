/*
 * Handles taps on the score, pause and game-over buttons, using the same press-then-release name
 * match as the other menus. Scoremenu returns to Anamenu, and Restart and Next both reload Game.
 * Menu, Playdevam and Quit act only while the public flag dokunmahazir is true. This class only
 * ever clears that flag: in Start and after each of those three actions. Playdevam resumes play in
 * the current scene. It restores time, re-enables the Topolustur and Prefabhareket components,
 * removes the Tabloarka backdrop and moves the Geritablo panel off screen.
 */
using UnityEngine;

using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Butondokunma : MonoBehaviour {
    GameObject gamecontrol;
    public bool dokunmahazir;
    GameObject Cisimhepsi;
    GameObject Butondokunmailk;
    // Use this for initialization
    void Start () {
        dokunmahazir = false;
        gamecontrol = GameObject.FindGameObjectWithTag("Gamecontrol");
        Cisimhepsi = GameObject.FindGameObjectWithTag("Cisimhepsi");
    }
    void Update()
    {
        if (Input.GetMouseButtonDown(0))
        {
            Vector2 yenikordinat = Camera.main.ScreenToWorldPoint(Input.mousePosition);
            RaycastHit2D hit = Physics2D.Raycast(yenikordinat, Vector2.zero);
            Butondokunmailk = null;
            if (hit.collider != null)
            {
                Butondokunmailk = hit.collider.gameObject;
            }
        }

        if (Input.GetMouseButtonUp(0))
        {
            if (Butondokunmailk != null)
            {
                Vector2 yenikordinat = Camera.main.ScreenToWorldPoint(Input.mousePosition);
                RaycastHit2D hit = Physics2D.Raycast(yenikordinat, Vector2.zero);

                if (hit.collider != null)
                {
                    if (((Butondokunmailk.name == "Scoremenu") && (hit.collider.gameObject.name == "Scoremenu")))
                    {
                        
                        SceneManager.LoadScene("Anamenu");
                    }
                    if (((Butondokunmailk.name == "Restart") && (hit.collider.gameObject.name == "Restart")))
                    {
                        
                       SceneManager.LoadScene("Game");
                    }
                    if (((Butondokunmailk.name == "Next") && (hit.collider.gameObject.name == "Next")))
                    {
                       
                        SceneManager.LoadScene("Game");
                    }
                    if (((Butondokunmailk.name == "Menu") && (hit.collider.gameObject.name == "Menu") && (dokunmahazir == true)))
                    {
                        // Time.timeScale is global and survives scene loads, so it is restored to
                        // 1 before leaving a paused game.
                        Time.timeScale = 1;
                        
                        SceneManager.LoadScene("Anamenu");
                        // LoadScene only takes effect after the current frame, so this reset still
                        // runs.
                        dokunmahazir = false;
                        
                    }
                    if (((Butondokunmailk.name == "Playdevam") && (hit.collider.gameObject.name == "Playdevam") && (dokunmahazir == true)))
                    {
                        Time.timeScale = 1;
                        gamecontrol.GetComponent<Topolustur>().enabled = true;
                        gamecontrol.GetComponent<Geritusu>().geritek = true;
                        // This disables the Butondokunma on the main camera. If this component
                        // sits on that camera, its own Update stops until something enables it
                        // again.
                        Camera.main.GetComponent<Butondokunma>().enabled = false;
                        Destroy(GameObject.FindGameObjectWithTag("Tabloarka"));
                        // The pause panel is moved to y = 30, out of view, rather than destroyed,
                        // so it can be shown again later.
                        GameObject.FindGameObjectWithTag("Geritablo").transform.position = new Vector3(0, 30, -2);
                        Cisimhepsi.GetComponent<Prefabhareket>().enabled = true;
                      
                        dokunmahazir = false;
                    }
                    if (((Butondokunmailk.name == "Quit") && (hit.collider.gameObject.name == "Quit") && (dokunmahazir == true)))
                    {
                        Time.timeScale = 1;
                        Application.Quit();
                        dokunmahazir = false;
                    }
                }
                // The press is cleared after every release, so the next release cannot act on a
                // stale target.
                Butondokunmailk = null;
            }
        }
    }
}
