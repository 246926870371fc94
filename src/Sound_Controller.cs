/*
 * Plays one of four music clips chosen by the static sound value, which is loaded from and saved
 * to PlayerPrefs. Calling Sound_Update after changing sound switches and stores the track.
 */
using UnityEngine;

[System.Serializable]
public class Sound_Controller : MonoBehaviour
{
    public static int sound = 1;

    public AudioClip audio_01;
    public AudioClip audio_02;
    public AudioClip audio_03;
    public AudioClip audio_04;


    public virtual void Start()
    {
        // GetInt returns 0 for a missing key, so the first run falls back to clip 1.
        sound = PlayerPrefs.GetInt("sound");


        if (sound == 0) {
            sound = 1;
        }

        Sound_Update();
    }

    public virtual void Sound_Update()
    {
        GetComponent<AudioSource>().Stop();

        // A value outside 1 to 4 keeps the previous clip.
        if (sound == 1) {
            GetComponent<AudioSource>().clip = audio_01;
        }

        if (sound == 2) {
            GetComponent<AudioSource>().clip = audio_02;
        }

        if (sound == 3) {
            GetComponent<AudioSource>().clip = audio_03;
        }

        if (sound == 4) {
            GetComponent<AudioSource>().clip = audio_04;
        }

        GetComponent<AudioSource>().Play();

        PlayerPrefs.SetInt("sound", sound);
    }

    public virtual void Main()
    {
    }
}
