/*
 * Makes an object pulse forever by alternating between growing back to its original scale and
 * shrinking to a fraction of it. It starts already shrunk and growing.
 */
using UnityEngine;

public class Buyutkucultefekt : MonoBehaviour
{
  private bool dongu;
  private Vector3 ilkboyut;
  /// <summary>
  /// Fraction of the original scale that marks the bottom of each pulse.
  /// </summary>
  public float kuculmeoranı;
  public float kuculmehizi;
  public float buyumemehizi;
  void Start()
    {
      ilkboyut=transform.localScale;
      transform.localScale=transform.localScale*kuculmeoranı;
      dongu=false;
    }


    void Update()
    {if(dongu)
      {
                  // Each frame removes a fixed fraction of the current scale, so the step depends
                  // on frame rate. For example, with kuculmehizi 0.05, a scale of 1.0 becomes
                  // 0.95.
                  transform.localScale=transform.localScale-transform.localScale*kuculmehizi;
        // Only the x axis decides when a phase ends.
        if(ilkboyut.x*kuculmeoranı>=transform.localScale.x)
      {
         dongu=false;
      }
      }
      else{
               transform.localScale=transform.localScale+transform.localScale*buyumemehizi;
                if(ilkboyut.x<=transform.localScale.x)
      {
        // The scale snaps back to the original size so overshoot does not build up from cycle to
        // cycle.
        transform.localScale=ilkboyut;
        dongu=true;
      }
      }
    }
}
