/*
 * Full-version prompt: Download plays a click and opens the store listing, and Close removes the
 * prompt.
 */
using UnityEngine;

[System.Serializable]
public class Canvas_FullVersion : MonoBehaviour
{
    public virtual void Download()
    {
        GameObject.Find("Audio_Controller").SendMessage("Audio_Click", SendMessageOptions.DontRequireReceiver);

        Application.OpenURL("market://details?id=com.example.racinggamefull");
    }

    public virtual void Close()
    {
        Destroy(gameObject);
    }

    public virtual void Main()
    {
    }
}
