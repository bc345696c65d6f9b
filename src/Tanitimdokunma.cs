/*
 * Handles taps on the intro screen. The object under the pointer is remembered on press. On
 * release a second raycast must also hit an object named Skip before the Game scene loads.
 */
using UnityEngine;

using UnityEngine.UI;
using UnityEngine.SceneManagement;


public class Tanitimdokunma : MonoBehaviour {
    GameObject Butondokunmailk;
    void Start()
    {

    }

    void Update()
    {
        if (Input.GetMouseButtonDown(0))
        {
            Vector2 yenikordinat = Camera.main.ScreenToWorldPoint(Input.mousePosition);
            RaycastHit2D hit = Physics2D.Raycast(yenikordinat, Vector2.zero);
            // The target is cleared on every press, so a press on empty space cannot reuse an
            // earlier target.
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
                    if (((Butondokunmailk.name == "Skip") && (hit.collider.gameObject.name == "Skip")))
                    {
                       
                        SceneManager.LoadScene("Game");
                    }
                }
            }
        }
    }

}
