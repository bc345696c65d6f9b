/*
 * Lets the player pick the stored starting level on a menu. Start shows PlayerPrefs "Level"
 * (default 1) on the child "Level" TextMesh, and Update turns taps into changes to that value. A
 * tap has two parts: the press stores the 2D collider under the pointer in Butondokunmailk, and
 * the release acts only if it lands on an object with the same name. The step objects add or
 * subtract 50, 5 or 1, save the result at once and redraw the label. "Gizle" shows or hides all
 * six step objects and the label together.
 */
using UnityEngine;
using UnityEngine.UI;

public class Anamenulevelayar : MonoBehaviour
{
    GameObject leveltext;
    int level;
    /// <summary>
    /// Object that was under the pointer at the last press, or null if that press hit nothing.
    /// </summary>
    GameObject Butondokunmailk;

    void Start()
    {
        leveltext = this.transform.Find("Level").gameObject;
        level = PlayerPrefs.GetInt("Level", 1);
        leveltext.GetComponent<TextMesh>().text = "Level: " + level.ToString();
    }

    void Update()
    {
        if (Input.GetMouseButtonDown(0))
        {
            // A zero-length ray from the pointer's world point works as a point test and returns
            // the collider under the pointer, if there is one.
            Vector2 wp = Camera.main.ScreenToWorldPoint(Input.mousePosition);
            RaycastHit2D hit = Physics2D.Raycast(wp, Vector2.zero);
            // This is reset on every press, so a press on empty space leaves nothing for the next
            // release to act on.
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
                Vector2 wp2 = Camera.main.ScreenToWorldPoint(Input.mousePosition);
                RaycastHit2D hit2 = Physics2D.Raycast(wp2, Vector2.zero);
                // Press and release are matched by name, not by object, so a release on a
                // different object with the same name still counts. A release that hits no
                // collider cancels the tap.
                if (hit2.collider == null || hit2.collider.gameObject.name != Butondokunmailk.name)
                {
                    return;
                }
                if (hit2.collider.gameObject.name == "Artir50" && hit2.collider.gameObject != null)
                {
                    // Each step changes the in-memory level and writes it straight to PlayerPrefs.
                    // For example, 1 becomes 51 with Artir50, and the label then reads "Level:
                    // 51".
                    level = level + 50;

                    PlayerPrefs.SetInt("Level", level);
                    leveltext.GetComponent<TextMesh>().text = "Level: " + level.ToString();



                }
                else if (hit2.collider.gameObject.name == "Artir5" && hit2.collider != null)
                {
                    level = level + 5;

                    PlayerPrefs.SetInt("Level", level);
                    leveltext.GetComponent<TextMesh>().text = "Level: " + level.ToString();

                }
                else if (hit2.collider.gameObject.name == "Artir1" && hit2.collider != null)
                {
                    level = level + 1;

                    PlayerPrefs.SetInt("Level", level);
                    leveltext.GetComponent<TextMesh>().text = "Level: " + level.ToString();

                }
                else if (hit2.collider.gameObject.name == "Azalt50" && hit2.collider != null)
                {
                    level = level - 50;

                    PlayerPrefs.SetInt("Level", level);
                    leveltext.GetComponent<TextMesh>().text = "Level: " + level.ToString();

                }
                else if (hit2.collider.gameObject.name == "Azalt5" && hit2.collider != null)
                {
                    level = level - 5;

                    PlayerPrefs.SetInt("Level", level);
                    leveltext.GetComponent<TextMesh>().text = "Level: " + level.ToString();

                }
                else if (hit2.collider.gameObject.name == "Azalt1" && hit2.collider != null)
                {
                    level = level - 1;

                    PlayerPrefs.SetInt("Level", level);
                    leveltext.GetComponent<TextMesh>().text = "Level: " + level.ToString();

                }
                else if (hit2.collider.gameObject.name == "Gizle" && hit2.collider != null)
                {
                    // Only Artir50 decides the toggle: if it is inactive, all seven objects are
                    // shown; otherwise all seven are hidden, whatever state the others are in.
                    if (!this.gameObject.transform.Find("Artir50").gameObject.activeInHierarchy)
                    {
                        this.gameObject.transform.Find("Artir50").gameObject.SetActive(true);
                        this.gameObject.transform.Find("Artir5").gameObject.SetActive(true);
                        this.gameObject.transform.Find("Artir1").gameObject.SetActive(true);
                        this.gameObject.transform.Find("Azalt50").gameObject.SetActive(true);
                        this.gameObject.transform.Find("Azalt5").gameObject.SetActive(true);
                        this.gameObject.transform.Find("Azalt1").gameObject.SetActive(true);
                        this.gameObject.transform.Find("Level").gameObject.SetActive(true);
                    }
                    else
                    {
                        this.gameObject.transform.Find("Artir50").gameObject.SetActive(false);
                        this.gameObject.transform.Find("Artir5").gameObject.SetActive(false);
                        this.gameObject.transform.Find("Artir1").gameObject.SetActive(false);
                        this.gameObject.transform.Find("Azalt50").gameObject.SetActive(false);
                        this.gameObject.transform.Find("Azalt5").gameObject.SetActive(false);
                        this.gameObject.transform.Find("Azalt1").gameObject.SetActive(false);
                        this.gameObject.transform.Find("Level").gameObject.SetActive(false);

                    }

                }
            }
        }

    }
}
