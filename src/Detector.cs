/*
 * A trigger on a child of a CharacterController. For every frame it overlaps a Vehicle-tagged
 * collider, it pushes the parent away from that vehicle along x at 10 units per second.
 */
using UnityEngine;

[System.Serializable]
public class Detector : MonoBehaviour
{
    public int lane                                                          = 2;
    public bool move_right;
    public bool move_left;
    public CharacterController controller;
    public virtual void Start()                                              {
        move_right = false;
        move_left = false;
        // The parent must carry a CharacterController, because the push moves that parent rather
        // than this trigger.
        controller = transform.parent.GetComponent<CharacterController>();
    }
    public virtual void OnTriggerStay(Collider other)                        {
        if (other.transform.tag == "Vehicle")                                {
            // A vehicle at exactly the root's x gets no push.
            if (other.transform.position.x < transform.root.transform.position.x) {
                controller.Move(new Vector3(10, 0, 0) * Time.deltaTime);
            }
            if (other.transform.position.x > transform.root.transform.position.x) {
                controller.Move(new Vector3(-10, 0, 0) * Time.deltaTime);
            }
        }
    }
    public virtual void Main()
    {
    }
}
