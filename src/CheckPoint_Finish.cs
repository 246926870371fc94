/*
 * Finish line for a race begun by CheckPoint_Start. While the race runs, a challenger crossing
 * marks the player second. The player's car crossing with no laps left spawns the next-level table
 * if the player is first and the restart table otherwise.
 */
using UnityEngine;

[System.Serializable]
public class CheckPoint_Finish : MonoBehaviour
{
    public GameObject checkpoint_mesh;

    public int laps_left = 1;
    public int position = 1;
    public bool finished = false;

    public GameObject scoretable_next;
    public GameObject scoretable_restart;


    public virtual void Start()
    {
        // laps_left is forced to 1 here, so the first qualifying crossing ends the race whatever
        // the inspector held.
        laps_left = 1;
        position = 1;
        finished = false;
    }

    public virtual void OnTriggerEnter(Collider other)
    {
        if (CheckPoint_Start.race_started == true) {

            if (other.transform.tag == "challenger") {
                // Never set back to 1, so a challenger crossing at any point before the player
                // decides the result.
                position = 2;
            }

            // Only colliders whose root is named Player_Car count, so the player on foot never
            // completes a lap, and none count once the race is finished.
            if (other.transform.tag == "Player" && other.transform.root.name == "Player_Car" && !finished) {

                if (laps_left <= 1) {
                    finished = true;
                    Finish();
                } else {
                    laps_left -= 1;
                }

            }
        }
    }

    public virtual void Finish()
    {
        if (position == 1) {
            Instantiate(scoretable_next);
        } else {
            Instantiate(scoretable_restart);
        }
    }

    public virtual void Update()
    {
        if (CheckPoint_Start.race_started == true) {
            checkpoint_mesh.SetActive(true);
        } else {
            checkpoint_mesh.SetActive(false);
        }
    }

    public virtual void Main()
    {
    }
}
