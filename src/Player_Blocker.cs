/*
 * Keeps this blocker between 40 and 5 units behind the object named Player along z.
 */
using UnityEngine;

[System.Serializable]
public class Player_Blocker : MonoBehaviour
{
    public GameObject player;


    public virtual void Update()
    {

        if (player == null) {

            player = GameObject.Find("Player");

        } else {

            if (transform.position.z < player.transform.position.z - 40) {
                transform.position = new Vector3(transform.position.x, transform.position.y, player.transform.position.z - 40);
            }

            // This pushes the player rather than the blocker: with the player at z 100 and the
            // blocker at 97, the player moves to 102.
            if (transform.position.z > player.transform.position.z - 5) {
                player.transform.position = new Vector3(player.transform.position.x, player.transform.position.y, transform.position.z + 5);
            }

        }

    }

    public virtual void Main()
    {
    }
}
