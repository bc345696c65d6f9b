/*
 * Handles taps on the main menu. A press remembers the collider under the pointer; on release a
 * second raycast must hit an object with the same name, so dragging off a button cancels it. Play
 * loads Tanitim when the saved Level is 1, which is also the default when no Level key exists, and
 * loads Game otherwise. Lidertablosu calls Lidertablogoster on the Liderboard-tagged object, and
 * Puanla opens a store page with Application.OpenURL.
 */
using UnityEngine;

using UnityEngine.UI;
using UnityEngine.SceneManagement;


public class Anamenudokunma : MonoBehaviour {
    public bool dokunmahazir;
    GameObject Butondokunmailk;
    int Level;
    GameObject liderboard;
    // Use this for initialization
    void Start () {
        liderboard = GameObject.FindGameObjectWithTag("Liderboard");
        dokunmahazir = false;
        Level = PlayerPrefs.GetInt("Level", 1);

    }
    void Update()
    {
        if (Input.GetMouseButtonDown(0))
        {
            Vector2 yenikordinat = Camera.main.ScreenToWorldPoint(Input.mousePosition);
            // A raycast with a zero direction only returns a collider that overlaps the touched
            // world point.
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
                    if (((Butondokunmailk.name == "Play") && (hit.collider.gameObject.name == "Play")))
                    {                     
                        // Level is read again here rather than taken from Start, so any save made
                        // since the menu opened is used.
                        Level = PlayerPrefs.GetInt("Level", 1);
                        if (Level == 1)
                        {
                            SceneManager.LoadScene("Tanitim");
                        }
                        else
                        {
                            SceneManager.LoadScene("Game");
                        }
                    }
                    if (((Butondokunmailk.name == "Lidertablosu") && (hit.collider.gameObject.name == "Lidertablosu")))
                    {
                        liderboard.GetComponent<Liderboard>().Lidertablogoster();
                    }
                    if (((Butondokunmailk.name == "Puanla") && (hit.collider.gameObject.name == "Puanla")))
                    {
                        Application.OpenURL("https://play.google.com/store/apps/details?id=com.mivirel.flippyballz");
                    }
                }
            }
        }
    }
}
