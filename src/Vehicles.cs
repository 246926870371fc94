/*
 * Spawns one random prefab at its own pose as a child, and destroys itself once CheckPoint_Start
 * marks the race ready.
 */
using UnityEngine;

[System.Serializable]
public class Vehicles : MonoBehaviour
{
    public GameObject[] @object;
    public int object_qty = 1;


    public virtual void Start()
    {
        var obj = Instantiate(@object[Random.Range(0, object_qty)]);

        obj.transform.position = transform.position;
        obj.transform.rotation = transform.rotation;

        // Parented, so destroying this object also removes the spawned vehicle.
        obj.transform.parent = transform;

    }

    public virtual void Update()
    {
        if (CheckPoint_Start.race_ready == true) {
            Destroy(gameObject);

        }
    }

    public virtual void Main()
    {
    }
}
