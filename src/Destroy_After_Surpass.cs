/*
 * Destroys this object once the Player has passed it by more than distance along z. With distance
 * 10 and the player at z 50, an object at z 39 is removed.
 */
using UnityEngine;

[System.Serializable]
public class Destroy_After_Surpass : MonoBehaviour
{
    public float distance;
    public GameObject player;
    public virtual void Start()                                       {
    }
    public virtual void Update()                                      {
        if (player == null)                                           player = GameObject.Find("Player");
        if (transform.position.z < player.transform.position.z - distance) Destroy(gameObject);
    }
    public virtual void Main()
    {
    }
}
