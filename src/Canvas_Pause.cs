/*
 * Pause menu canvas spawned by Pause_GamePlay. Play undoes the pause by restoring time scale and
 * the static play flags, then removes the canvas. MainMenu restores time scale, clears paused and
 * reloads one of four level scenes chosen from Controller.level.
 */
using UnityEngine;

[System.Serializable]
public class Canvas_Pause : MonoBehaviour
{
    public virtual void Play()
    {
        GameObject.Find("Audio_Controller").SendMessage("Audio_Click", SendMessageOptions.DontRequireReceiver);

        // Pause_GamePlay set this to 0, which halts physics and timed waits until it is restored.
        Time.timeScale = 1f;
        Controller.can_play = true;
        Controller.paused = false;
        Destroy(gameObject);

    }

    public virtual void MainMenu()
    {
        GameObject.Find("Audio_Controller").SendMessage("Audio_Click", SendMessageOptions.DontRequireReceiver);

        // Restored before loading, since time scale is global and would otherwise stay at 0 in the
        // new scene.
        Time.timeScale = 1f;
        Controller.paused = false;

        // Levels 1 to 20 cycle through four scenes, Level_0((level - 1) mod 4 + 1); for example
        // level 7 gives Level_03 and level 12 gives Level_04. Any other level loads nothing, yet
        // the canvas is still destroyed.
        if (Controller.level == 1) {
            Application.LoadLevel("Level_01");

        }

        if (Controller.level == 2) {
            Application.LoadLevel("Level_02");

        }

        if (Controller.level == 3) {
            Application.LoadLevel("Level_03");

        }

        if (Controller.level == 4) {
            Application.LoadLevel("Level_04");

        }

        if (Controller.level == 5) {
            Application.LoadLevel("Level_01");

        }

        if (Controller.level == 6) {
            Application.LoadLevel("Level_02");

        }

        if (Controller.level == 7) {
            Application.LoadLevel("Level_03");

        }

        if (Controller.level == 8) {
            Application.LoadLevel("Level_04");

        }

        if (Controller.level == 9) {
            Application.LoadLevel("Level_01");

        }

        if (Controller.level == 10) {
            Application.LoadLevel("Level_02");

        }

        if (Controller.level == 11) {
            Application.LoadLevel("Level_03");

        }

        if (Controller.level == 12) {
            Application.LoadLevel("Level_04");

        }

        if (Controller.level == 13) {
            Application.LoadLevel("Level_01");

        }

        if (Controller.level == 14) {
            Application.LoadLevel("Level_02");

        }

        if (Controller.level == 15) {
            Application.LoadLevel("Level_03");

        }

        if (Controller.level == 16) {
            Application.LoadLevel("Level_04");

        }

        if (Controller.level == 17) {
            Application.LoadLevel("Level_01");

        }

        if (Controller.level == 18) {
            Application.LoadLevel("Level_02");

        }

        if (Controller.level == 19) {
            Application.LoadLevel("Level_03");

        }

        if (Controller.level == 20) {
            Application.LoadLevel("Level_04");
        }

        Destroy(gameObject);
    }

    public virtual void Main()
    {
    }
}
