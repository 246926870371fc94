/*
 * Holds the car's driving inputs as static flags that other scripts read; on-screen buttons set
 * them through the *_Start and *_Stop methods, and Update sets them from the arrow keys. Turbo
 * also forces accelerate on and plays this object's AudioSource. While turbo is on, Update drains
 * turbo_fill, keeps it within 0 to 1 and mutes the sound once it is empty.
 */
using UnityEngine;

[System.Serializable]
public class Buttons : MonoBehaviour
{
    public static bool accelerate;
    public static bool brake;
    public static bool turn_right;
    public static bool turn_left;
    public static bool turbo;

    public static float turbo_fill = 1f;

    public GameObject fill;
    public GameObject button_shoot;


    /// <summary>
    /// Statics outlive scene loads, so every flag and a full tank are reset here.
    /// </summary>
    public virtual void Start()
    {
        accelerate = false;
        brake = false;
        turn_right = false;
        turn_left = false;
        turbo = false;

        turbo_fill = 1f;
    }

    public virtual void Accelerate_Start()
    {
        accelerate = true;
    }

    public virtual void Accelerate_Stop()
    {
        accelerate = false;
    }

    public virtual void Brake_Start()
    {
        brake = true;
    }

    public virtual void Brake_Stop()
    {
        brake = false;
    }

    public virtual void Turn_Right_Start()
    {
        turn_right = true;
    }

    public virtual void Turn_Right_Stop()
    {
        turn_right = false;
    }

    public virtual void Turn_Left_Start()
    {
        turn_left = true;
    }

    public virtual void Turn_Left_Stop()
    {
        turn_left = false;
    }

    public virtual void Turbo_Start()
    {
        turbo = true;
        accelerate = true;

        GetComponent<AudioSource>().Play();
    }

    /// <summary>
    /// Clears accelerate too, so an up arrow held through a turbo release leaves the car not
    /// accelerating until the key is pressed again.
    /// </summary>
    public virtual void Turbo_Stop()
    {
        turbo = false;
        accelerate = false;

        GetComponent<AudioSource>().Stop();
    }

    public virtual void Update()
    {
        if (Input.GetKeyDown(KeyCode.UpArrow)) {
            Accelerate_Start();
        }

        if (Input.GetKeyUp(KeyCode.UpArrow)) {
            Accelerate_Stop();
        }

        if (Input.GetKeyDown(KeyCode.RightArrow)) {
            Turn_Right_Start();
        }

        if (Input.GetKeyUp(KeyCode.RightArrow)) {
            Turn_Right_Stop();
        }

        if (Input.GetKeyDown(KeyCode.LeftArrow)) {
            Turn_Left_Start();
        }

        if (Input.GetKeyUp(KeyCode.LeftArrow)) {
            Turn_Left_Stop();
        }

        if (turbo == true) {

            if (turbo_fill > 0) {
                // Drains 0.1 per second, so a full tank of 1 lasts 10 seconds of turbo.
                turbo_fill -= 0.1f * Time.deltaTime;
            }

            if (turbo_fill > 0) {
                GetComponent<AudioSource>().volume = 1;
            }
        }

        if (turbo_fill <= 0) {
            GetComponent<AudioSource>().volume = 0;
        }

        // The last frame's subtraction can go below zero; this clamps it back to 0.
        if (turbo_fill <= 0) {
            turbo_fill = 0;
        }

        if (turbo_fill > 1f) {
            turbo_fill = 1f;
        }
    }

    public virtual void Main()
    {
    }
}
