/*
 * Sets this audio's pitch from the parent CharacterController's speed: 50 units per second gives
 * pitch 1, and standing still gives 0.
 */
using UnityEngine;

[System.Serializable]
public class Player_Sound : MonoBehaviour
{
    public float speed;


    public virtual void Start()
    {

    }

    public virtual void Update()
    {
        speed = transform.parent.GetComponent<CharacterController>().velocity.magnitude;
        GetComponent<AudioSource>().pitch = speed * 0.02f;
    }

    public virtual void Main()
    {
    }
}
