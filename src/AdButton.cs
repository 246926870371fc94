/*
 * Rewarded-video button: a press sends Video_Show to the Ads object and, one second later, adds
 * 5000 money and plays a sound; the parent is removed once can_show reaches 4.
 */
using System;
using UnityEngine;
using System.Collections;

[System.Serializable]
public class AdButton : MonoBehaviour
{
    /// <summary>
    /// Static, so it survives scene loads; presses take it 1→2→3→4, which allows three rewards.
    /// </summary>
    public static int can_show = 1;


    public virtual void Start()
    {

        if (can_show >= 4) {
            Destroy(transform.parent.gameObject);
        }

    }

    public virtual void Button_Video()
    {
        if (can_show <= 3) {
            can_show += 1;

            GameObject.Find("Ads").SendMessage("Video_Show", SendMessageOptions.DontRequireReceiver);

            StartCoroutine(Reward());
        }
    }

    public virtual IEnumerator Reward()
    {
        yield return new WaitForSeconds(1f);

        Controller.money += 5000;

        GameObject.Find("Audio_Controller").SendMessage("Audio_Money", SendMessageOptions.DontRequireReceiver);

        if (can_show >= 4) {
            Destroy(transform.parent.gameObject);
        }
    }

    public virtual void Update()
    {
    }

    public virtual void Main()
    {
    }
}
