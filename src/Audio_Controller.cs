/*
 * Plays short interface sounds. Each Audio_ method fires its own assigned clip once through the
 * AudioSource on this object, and the object survives scene loads so every scene reaches the same
 * instance.
 */
using UnityEngine;

[System.Serializable]
public class Audio_Controller : MonoBehaviour
{
    public AudioClip click;
    public AudioClip paint;
    public AudioClip tune;
    public AudioClip money;
    public AudioClip cant;
    public virtual void Start()                                                       {
        // Keeping the object across Application.LoadLevel calls lets the sound player persist
        // between scenes.
        Object.DontDestroyOnLoad(transform.gameObject);
    }
    public virtual void Audio_Click()                                                 {
        // PlayOneShot lets rapid repeated calls overlap instead of cutting the previous sound off.
        GetComponent<AudioSource>().PlayOneShot(click);
    }
    public virtual void Audio_Paint()                                                 {
        GetComponent<AudioSource>().PlayOneShot(paint);
    }
    public virtual void Audio_Tune()                                                  {
        GetComponent<AudioSource>().PlayOneShot(tune);
    }
    public virtual void Audio_Money()                                                 {
        GetComponent<AudioSource>().PlayOneShot(money);
    }
    public virtual void Audio_Cant()                                                  {
        GetComponent<AudioSource>().PlayOneShot(cant);
    }
    public virtual void Main()
    {
    }
}
