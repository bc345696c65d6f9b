/*
 * Spawns balls while the pointer is held. Each frame with the button down sets the spawn point
 * from the pointer's x and a fixed height. Each new press starts a repeating spawner, and release
 * cancels it. Presses alternate between topprefabbeyaz and topprefabkirmizi, starting with
 * topprefabbeyaz.
 */
using UnityEngine;

public class Topolustur : MonoBehaviour
{   
    public GameObject topprefabbeyaz;
    public GameObject topprefabkirmizi;

    public float topolusmaaraligi;

    float ykonum;
    public float topolusmaustbosluk;
    
    GameObject Tophepsi;
    
    Vector3 dokunmakonum;

    bool renk;

    // Start is called before the first frame update
    void Start()
    {
         renk = true;
        // The spawn height in pixels is a fraction of the screen height; e.g. 0.8 on a 1920-pixel
        // screen gives 1536.
        ykonum = Screen.height * topolusmaustbosluk;
        Tophepsi = GameObject.FindGameObjectWithTag("Tophepsi");
        
    }

    // Update is called once per frame
    void Update()
    {
        if(Input.GetMouseButton(0))
        {
            // Up to 4 pixels of jitter in x and y spreads the balls; the z of 10 is the distance
            // from the camera used for the conversion.
            dokunmakonum = Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x + Random.Range(-4f,4f), ykonum + Random.Range(-4f,4f), 10));
        }

        if(Input.GetMouseButtonDown(0))
        {
            if(renk)
            {
                // Spawns at once, then repeats every topolusmaaraligi seconds, using the value at
                // press time that Cisimolustur set for the level.
                InvokeRepeating("Topolusturmabeyaz", 0, topolusmaaraligi);
                renk = false;
            }
            else
            {
                InvokeRepeating("Topolusturmakirmizi", 0, topolusmaaraligi);
                renk = true;
            }
        }
        if(Input.GetMouseButtonUp(0))
        {
            // Both spawners are cancelled because which one is running depends on the colour this
            // press used.
            CancelInvoke("Topolusturmabeyaz");
            CancelInvoke("Topolusturmakirmizi");

        }

    }

    void Topolusturmabeyaz()
    {
        GameObject topolusan = Instantiate(topprefabbeyaz, dokunmakonum, Quaternion.identity);
        topolusan.transform.parent = Tophepsi.gameObject.transform;
    }

    void Topolusturmakirmizi()
    {
        GameObject topolusan = Instantiate(topprefabkirmizi, dokunmakonum, Quaternion.identity);
        topolusan.transform.parent = Tophepsi.gameObject.transform;
    }

    /// <summary>
    /// Stops spawning for both colours; the colour toggle for the next press is left as it is.
    /// </summary>
    public void Topuretimbitir()
    {
            
            CancelInvoke("Topolusturmabeyaz");
            CancelInvoke("Topolusturmakirmizi");
    }

}
