/*
 * Lane marker: when a challenger-tagged collider enters, it is sent one of Lane_01 to Lane_04
 * according to lane, without requiring a receiver.
 */
using UnityEngine;

[System.Serializable]
public class Vehicle_Set_Trigger : MonoBehaviour
{
    public int lane = 1;


    public virtual void OnTriggerEnter(Collider other)
    {
        if (other.transform.tag == "challenger") {

            // SendMessage on a Component reaches every script on its GameObject; a lane outside 1
            // to 4 sends nothing.
            if (lane == 1) {
                other.SendMessage("Lane_01", SendMessageOptions.DontRequireReceiver);
            }

            if (lane == 2) {
                other.SendMessage("Lane_02", SendMessageOptions.DontRequireReceiver);
            }

            if (lane == 3) {
                other.SendMessage("Lane_03", SendMessageOptions.DontRequireReceiver);
            }

            if (lane == 4) {
                other.SendMessage("Lane_04", SendMessageOptions.DontRequireReceiver);
            }

        }
    }

    public virtual void Main()
    {
    }
}
