/*
 * After a short delay, spawns one random prefab from @object at this spawner's x and z, keeping
 * the prefab's own height.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Vehicle_Creator_Single : MonoBehaviour
{
    public GameObject player;

    public GameObject[] @object;
    public int object_qty = 1;


    public virtual IEnumerator Start()
    {
        yield return new WaitForSeconds(0.01f);

        player = GameObject.Find("Player");

        Create();
    }

    public virtual void Create()
    {
        // Integer Random.Range excludes the upper bound, so object_qty 3 picks index 0, 1 or 2.
        var obj = Instantiate(@object[Random.Range(0, object_qty)]);

        obj.transform.position = new Vector3(transform.position.x, obj.transform.position.y, transform.position.z);

    }

    public virtual void Main()
    {
    }
}
