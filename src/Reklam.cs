/*
 * Keeps one interstitial ad alive across scenes and shows it after a persisted, randomly varying
 * number of show requests. Reklamcek loads the ad, Reklamgoster counts requests, Reklamgecikme
 * waits out a delay, and Goster waits for loading, shows the ad and then preloads the next one.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using GoogleMobileAds.Api;
public class Reklam : MonoBehaviour
{
  private static bool created = false;
  private InterstitialAd reklamObjesi;
  string uygulamakimligi;
  string reklamkimligi;
  int reklamsayi;
  bool yuklenemedi;
  public float reklamgecikmesuresi;
  public float reklamgelmearaligimin;
  public float reklamgelmearaligimax;
  private void Awake() {
uygulamakimligi="YOUR_ADMOB_APP_ID";
reklamkimligi="YOUR_ADMOB_INTERSTITIAL_AD_UNIT_ID";

  if (!created)
  {

    DontDestroyOnLoad(this.gameObject);
    created = true;
  }
  else
  {
    // Only the first instance survives. Later copies remove themselves during Awake, before their
    // Start runs.
    DestroyImmediate(this.gameObject);
  }

}

    void Start()
    {

    /*Toplanan reklam miktarı*/  reklamsayi=PlayerPrefs.GetInt("reklamsayi",1);
      //açılıs
      MobileAds.Initialize(uygulamakimligi);
      Reklamcek();
    }
    public void Reklamcek()
    {
      // The previous ad object is released before a new one replaces it.
      if (reklamObjesi != null)
    {
        reklamObjesi.Destroy();
    }
    /*Burada reklam kimligi veriliyor*/ reklamObjesi =new  InterstitialAd(reklamkimligi);
    yuklenemedi=false;
    // The failure flag lets Goster stop waiting instead of looping forever on an ad that will
    // never load.
    reklamObjesi.OnAdFailedToLoad += (sender, args) => yuklenemedi=true;
    AdRequest istek =new AdRequest.Builder().Build();
    reklamObjesi.LoadAd(istek);
    }
    public void Reklamgoster()
    {
      reklamsayi=reklamsayi+1;
      PlayerPrefs.SetInt("reklamsayi",reklamsayi);
      // With float arguments, the threshold is a float between min and max+1. For example, min 3
      // and max 5 give a threshold in 3..6, so a count of 4 passes only when the threshold rolls
      // below 4.
      if(reklamsayi>Random.Range(reklamgelmearaligimin,reklamgelmearaligimax+1)){
      Invoke("Reklamgecikme",reklamgecikmesuresi);
}
    }
    private void Reklamgecikme() {
       StartCoroutine(Goster());
       // The counter restarts at 1 as soon as the ad is scheduled.
       PlayerPrefs.SetInt("reklamsayi",1);
       reklamsayi=1;
     }
    IEnumerator Goster() {
      while(!reklamObjesi.IsLoaded())
      {if(yuklenemedi){Reklamcek();yield break;} yield return null; }
 reklamObjesi.Show();Reklamcek();
}
}
