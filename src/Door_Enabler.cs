/*
 * UI button relay: Can_Enter_Car and Enter_Exit_Car forward to the Door object, which is found by
 * name when unset. Update shows the button's Image only while Door.show_button_enter_car is true.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class Door_Enabler : MonoBehaviour
{
    public GameObject door;


    public virtual void Can_Enter_Car()
    {
        door.SendMessage("Can_Enter_Car", SendMessageOptions.DontRequireReceiver);
    }

    public virtual void Enter_Exit_Car()
    {
        door.SendMessage("Exit_Car", SendMessageOptions.DontRequireReceiver);
    }

    public virtual void Update()
    {
        if (door == null) {
            door = GameObject.Find("Door");
        }

        // Writes enabled only when it differs from the flag.
        if (Door.show_button_enter_car == true && !GetComponent<Image>().enabled) {
            GetComponent<Image>().enabled = true;
        }

        if (!Door.show_button_enter_car && GetComponent<Image>().enabled == true) {
            GetComponent<Image>().enabled = false;
        }
    }

    public virtual void Main()
    {
    }
}
