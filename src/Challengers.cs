/*
 * Marks a rival vehicle. Awake renames its object to Challenger, so the name is in place before
 * any Start in the loaded scene runs. The other methods do nothing.
 */
using UnityEngine;

[System.Serializable]
public class Challengers : MonoBehaviour
{
    public float distance;
    private float target_distance           = 96;
    public GameObject object_01;
    public GameObject object_02;
    public bool finished;
    public GameObject scoretable;
    public virtual void Awake()             {
        transform.name = "Challenger";
    }
    public virtual void Start()             {
    }
    public virtual void Update()            {
    }
    public virtual void Finish()            {
    }
    public virtual void Main()
    {
    }
}
