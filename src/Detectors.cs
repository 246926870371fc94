/*
 * Start and finish triggers for a race. When the player enters the back detector after
 * race_started, the front detector is enabled. Entering the front detector spawns scoretable.
 */
using UnityEngine;

[System.Serializable]
public class Detectors : MonoBehaviour
{
    public bool back;
    public bool front;
    public GameObject detector_back;
    public GameObject detector_front;
    [System.NonSerialized]
    public static bool finished;
    public GameObject scoretable;
    public virtual void Start()      {
        finished = false;
    }
    public virtual void OnTriggerEnter(Collider other)   {
        if (other.transform.tag == "Player" && CheckPoint_Start.race_started == true)  {
            if (back)                                    detector_front.SetActive(true);
            if (front && finished == false)              {
                finished = true;
                Finish();
            }
        }
    }
    public virtual void Finish()                         {
        Instantiate(scoretable);
    }
    public virtual void Main()
    {
    }
}
