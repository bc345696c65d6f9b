/*
 * Builds a frame of four walls around the visible screen. It spawns the Wall prefab as a child of
 * the main camera, then places and sizes its children "wallust", "wallalt", "wallsol" and
 * "wallsag" from the world point of the screen's top-right corner.
 */
using UnityEngine;

public class Camerawall : MonoBehaviour
{
    public GameObject Wall;
    Vector2 kameraebat;
    void Start()
    {
        var Wallbir = Instantiate(Wall, this.transform.position, Quaternion.identity);
        Wallbir.transform.parent = Camera.main.transform;
        Wallbir.transform.position = new Vector3(this.transform.position.x, this.transform.position.y, 0);

        kameraebat = new Vector2(Screen.width, Screen.height);
        kameraebat = Camera.main.ScreenToWorldPoint(kameraebat);



        Wallbir.transform.Find("wallust").position = new Vector2(0, kameraebat.y * 0.891f);
        // The bottom wall sits below the screen edge, at 1.15 times the corner height. Its width
        // is ten times the corner x, much wider than the top wall's two.
        Wallbir.transform.Find("wallalt").position = new Vector2(0, -kameraebat.y * 1.15f);
        Wallbir.transform.Find("wallsol").position = new Vector2(-kameraebat.x, 0);
        Wallbir.transform.Find("wallsag").position = new Vector2(kameraebat.x, 0);

        Wallbir.transform.Find("wallust").localScale = new Vector2(kameraebat.x * 2, 0.1f);
        Wallbir.transform.Find("wallalt").localScale = new Vector2(kameraebat.x * 10, 0.2f);
        Wallbir.transform.Find("wallsol").localScale = new Vector2(kameraebat.y * 2.2f, 0.1f);
        Wallbir.transform.Find("wallsag").localScale = new Vector2(kameraebat.y * 2.2f, 0.1f);
    }

    
}
