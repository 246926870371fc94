/*
 * Switches between the on-foot and in-car cameras and canvases by polling shared static flags ten
 * times a second. Controller.can_play gates everything, and Door.driving picks the car set or the
 * human set. During a race, CheckPoint_Start.race_ready and show_canvas_car decide whether the car
 * canvas is shown.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Cameras_Canvas_Manager : MonoBehaviour
{
    public GameObject camera_human;
    public GameObject canvas_human;
    public GameObject camera_car;
    public GameObject canvas_car;
    public virtual void Start()                                                       {
        StartCoroutine(Check());
    }
    /// <summary>
    /// Polls every 0.1 s rather than every frame. The loop has no exit, so it keeps running while
    /// this component's coroutine is alive.
    /// </summary>
    public virtual IEnumerator Check()                                                {
        while (true)                                                                  {
            yield return new WaitForSeconds(0.1f);
            if (Controller.can_play == true)                                          {
                if (Door.driving == true)                                             {
                    camera_human.SetActive(false);
                    canvas_human.SetActive(false);
                    camera_car.SetActive(true);
                    // Once the race is ready, the car canvas follows show_canvas_car. Before that,
                    // the car canvas is always shown.
                    if (CheckPoint_Start.race_ready == true)                          {
                        if (CheckPoint_Start.show_canvas_car == true)                 canvas_car.SetActive(true);
                        if (CheckPoint_Start.show_canvas_car == false)                canvas_car.SetActive(false);
                    }
                    if (CheckPoint_Start.race_ready == false)                         canvas_car.SetActive(true);
                } else                                                                {
                    camera_human.SetActive(true);
                    canvas_human.SetActive(true);
                    camera_car.SetActive(false);
                    canvas_car.SetActive(false);
                }
            } else if (Controller.paused == false)                                    {
                canvas_human.SetActive(false);
                camera_car.SetActive(false);
                canvas_car.SetActive(false);
            }
        }
    }
    public virtual void Main()
    {
    }
}
