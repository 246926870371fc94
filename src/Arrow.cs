/*
 * Turns this object every frame to face the object named CheckPoint_Start, which is found once at
 * Start, and hides arrow_obj once CheckPoint_Start.race_ready becomes true.
 */
using UnityEngine;

[System.Serializable]
public class Arrow : MonoBehaviour
{
    public GameObject target;
    public GameObject arrow_obj;
    public virtual void Start()                                  {
        target = GameObject.Find("CheckPoint_Start");
    }
    public virtual void Update()                                 {
        transform.LookAt(target.transform);
        if (CheckPoint_Start.race_ready == true)                 arrow_obj.SetActive(false);
    }
    public virtual void Main()
    {
    }
}
