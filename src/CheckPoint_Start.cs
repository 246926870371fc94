/*
 * Start line that begins a race when the player's car drives in, but only when Shop.fullversion is
 * set; otherwise it shows the full-version canvas. It records the car's x and z and holds the car
 * there, facing the line's yaw, until the countdown ends. It publishes progress through static
 * flags that CountDown, CheckPoint_Finish and Vehicles read.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class CheckPoint_Start : MonoBehaviour
{
    /// <summary>
    /// Statics outlive scene loads, so Start clears all three each time a level begins.
    /// </summary>
    public static bool race_ready;
    public static bool race_started;
    public static bool show_canvas_car;

    public GameObject checkpoint_mesh;

    public GameObject player_car;
    public float player_position_x;
    public float player_position_z;
    public GameObject countdown;

    public GameObject canvas_fullversion;


    public virtual void Start()
    {
        race_ready = false;
        race_started = false;
        show_canvas_car = false;
    }

    public virtual void OnTriggerEnter(Collider other)
    {
        if (other.transform.tag == "Player" && other.transform.root.name == "Player_Car") {

            if (Shop.fullversion == true) {

                // Keeps a second entry into the trigger from restarting the countdown.
                if (!race_ready) {

                    player_position_x = player_car.transform.position.x;
                    player_position_z = player_car.transform.position.z;
                    race_ready = true;
                    checkpoint_mesh.SetActive(false);
                    StartCoroutine(Race_Start());

                }

            } else {
                FullVersion();
            }


        }
    }

    public virtual void Update()
    {
        if (player_car == null) {
            player_car = GameObject.Find("Player_Car");
        }

        if (race_ready == true && !race_started) {
            // Reapplied every frame so the car cannot leave the grid; height, pitch and roll stay
            // free.
            player_car.transform.position = new Vector3(player_position_x, player_car.transform.position.y, player_position_z);
            player_car.transform.eulerAngles = new Vector3(player_car.transform.eulerAngles.x, transform.eulerAngles.y, player_car.transform.eulerAngles.z);
        }
    }

    public virtual IEnumerator Race_Start()
    {
        Instantiate(countdown);

        // 2.4 s and then 0.6 s, so the race starts 3 s after the countdown appears, and the
        // Challenger is told to go at that point.
        yield return new WaitForSeconds(2.4f);

        show_canvas_car = true;

        yield return new WaitForSeconds(0.6f);

        race_started = true;
        GameObject.Find("Challenger").SendMessage("Start_Race", SendMessageOptions.DontRequireReceiver);
    }

    public virtual void FullVersion()
    {
        Instantiate(canvas_fullversion);
    }

    public virtual void Main()
    {
    }
}
