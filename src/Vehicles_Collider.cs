/*
 * Sends Crash to its parent on the first collision with a Player-tagged object; crashed is never
 * reset, so this happens once per instance.
 */
using UnityEngine;

[System.Serializable]
public class Vehicles_Collider : MonoBehaviour
{
    public bool crashed;


    public virtual void Start()
    {
        crashed = false;
    }

    public virtual void OnCollisionStay(Collision other)
    {
        if (other.transform.tag == "Player" && !crashed) {
            print("crashed with player");
            crashed = true;
            transform.parent.SendMessage("Crash", SendMessageOptions.DontRequireReceiver);
        }
    }

    public virtual void Main()
    {
    }
}
