/*
 * Shows Controller.level as a whole number in this Text each frame and removes its whole root
 * object once can_play turns on after the countdown.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class Level_Controller : MonoBehaviour
{
    public virtual void Start()
    {


    }

    public virtual void Update()
    {
        GetComponent<Text>().text = Controller.level.ToString("f0");

        if (Controller.can_play == true) {
            Destroy(transform.root.gameObject);

        }
    }

    public virtual void Main()
    {
    }
}
