using UnityEngine;

[System.Serializable]
public class Destroy_After_Distance : MonoBehaviour
{
    public float distance;
    private float distance_to_destroy                                  ;
    public GameObject object_01;
    public GameObject object_02;
    public Destroy_After_Distance()                                {
        distance_to_destroy = 200;
    }
    public virtual void Start()                                    {
        object_01 = gameObject;
        object_02 = GameObject.Find("Player");
    }
    public virtual void Update()                                   {
        // The check uses the distance measured on the previous frame. An object that reaches 201
        // units is therefore removed one frame later.
        if (distance > distance_to_destroy)                        Destroy(gameObject);
        distance = Vector3.Distance(object_01.transform.position, object_02.transform.position);
    }
    public virtual void Main()
    {
    }
}
