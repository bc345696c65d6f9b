/*
 * Plays one-shot sound effects on the object's AudioSource: one of six explosion clips chosen by
 * number, plus separate win and burn sounds.
 */
using UnityEngine;

public class Sesoynat : MonoBehaviour
{
  public AudioClip patlamasesdosyasi1;
  public AudioClip patlamasesdosyasi2;
  public AudioClip patlamasesdosyasi3;
  public AudioClip patlamasesdosyasi4;
  public AudioClip patlamasesdosyasi5;
  public AudioClip patlamasesdosyasi6;
  public AudioClip kazanmasesdosyasi;
  public AudioClip yanmasesdosyasi;
  private AudioSource audioSource;
    void Start()
    {
      audioSource=GetComponent<AudioSource>();
    }

    /// <summary>
    /// Only values 1 through 6 play a clip. Any other number plays nothing. PlayOneShot lets
    /// several clips overlap on the same source.
    /// </summary>
    public void Sespatlama(int ses)
    {switch (ses) {
    case 1:
    audioSource.PlayOneShot(patlamasesdosyasi1);
    break;
    case 2:
    audioSource.PlayOneShot(patlamasesdosyasi2);
    break;
    case 3:
    audioSource.PlayOneShot(patlamasesdosyasi3);
    break;
    case 4:
    audioSource.PlayOneShot(patlamasesdosyasi4);
    break;
    case 5:
    audioSource.PlayOneShot(patlamasesdosyasi5);
    break;
    case 6:
    audioSource.PlayOneShot(patlamasesdosyasi6);
    break;
    }
    }


    /// <summary>
    /// Plays the win sound once, overlapping any clip already playing.
    /// </summary>
    public void Kazanma()
    {
    audioSource.PlayOneShot(kazanmasesdosyasi);
    }
    /// <summary>
    /// Plays the burn sound once, also overlapping rather than replacing current sound.
    /// </summary>
    public void Yanma()
    {
    audioSource.PlayOneShot(yanmasesdosyasi);
    }

}
