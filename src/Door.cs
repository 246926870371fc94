/*
 * Trigger at a car door that lets the on-foot player get in and out. While the player stands
 * inside it, the enter button is shown. A press through Door_Enabler sets can_enter_car, and the
 * next trigger tick parents the player to the car, hides them and starts the engine. Exit_Car
 * reverses this.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Door : MonoBehaviour
{
    public static bool can_enter_car;
    public static bool show_button_enter_car;

    public static bool driving;
    public GameObject player;


    public virtual IEnumerator Start()
    {
        driving = false;
        can_enter_car = false;

        yield return new WaitForSeconds(1f);

        player = GameObject.Find("Player_Human");

        transform.parent.SendMessage("KillOrStartEngine", SendMessageOptions.DontRequireReceiver);
    }

    public virtual void OnTriggerStay(Collider other)
    {

        if (other.transform.tag == "Player") {
            show_button_enter_car = true;

            // The flag is cleared on use, so one press gives one entry; a press made outside the
            // trigger stays pending until the player steps in.
            if (can_enter_car) {

                driving = true;

                can_enter_car = false;
                other.transform.parent = transform.parent;
                other.gameObject.SetActive(false);

                transform.parent.SendMessage("StartEngine", SendMessageOptions.DontRequireReceiver);
            }
        }
    }

    public virtual void OnTriggerExit(Collider other)
    {

        if (other.transform.tag == "Player") {
            show_button_enter_car = false;
        }
    }

    public virtual void Can_Enter_Car()
    {
        can_enter_car = true;
    }

    public virtual void Exit_Car()
    {
        driving = false;

        player.transform.parent = null;
        player.gameObject.SetActive(true);

        transform.parent.SendMessage("KillEngine", SendMessageOptions.DontRequireReceiver);
    }

    public virtual void Main()
    {
    }
}
