/*
 * Pauses on Escape or a button call, but only while playing and not already paused. It sets time
 * scale to 0, flips the flags and spawns the pause canvas, and Canvas_Pause undoes this.
 */
using UnityEngine;

[System.Serializable]
public class Pause_GamePlay : MonoBehaviour
{
    public GameObject pause;


    public virtual void Pause()
    {
        if (!Controller.paused && Controller.can_play == true) {
            Time.timeScale = 0f;
            Controller.paused = true;
            Controller.can_play = false;
            Instantiate(pause);
        }
    }

    public virtual void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape)) {
            Pause();
        }
    }

    public virtual void Main()
    {
    }
}
