/*
 * Fades a score text by lowering alpha by 0.8 per second, so the text is near 0.2 opacity when it
 * is destroyed after one second.
 */
using UnityEngine;

public class Puanefekt : MonoBehaviour
{float saydamlik;
public int renksec;
    void Start()
    {
      Destroy(gameObject,1);
      saydamlik=1;
    }
    private void Update() {
// A renksec of 1 gives white. Any other value gives a red tint.
if(renksec==1){
saydamlik=saydamlik- (Time.deltaTime*.8f);
transform.GetComponent<TextMesh>().color=new Color(1,1,1,saydamlik);
}
else{
saydamlik=saydamlik- (Time.deltaTime*.8f);
transform.GetComponent<TextMesh>().color=new Color(1,0.1843137f,0.2078431f,saydamlik);
}


    }
}
