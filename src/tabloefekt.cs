using UnityEngine;

public class Tabloefekt : MonoBehaviour
{
      Vector2 kameraebat;
      float saydamlik;
    // Start is called before the first frame update
    void Start()
    {
      saydamlik =0;
      kameraebat = new Vector2(Screen.width,Screen.height);
      kameraebat=Camera.main.ScreenToWorldPoint(kameraebat);
      transform.position=new Vector3(0,0,-2);
      transform.localScale=new Vector3(kameraebat.x*2,kameraebat.y*1.25f,.1f);
    }

    // Update is called once per frame
    void Update()
    {
      if (saydamlik < 1)
      {


      saydamlik=saydamlik+ (Time.deltaTime*10);
      transform.GetComponent<SpriteRenderer>().color=new Color(0.132f,0.132f,0.132f,saydamlik);
      }

    }
}
