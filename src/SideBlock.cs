using UnityEngine;

[System.Serializable]
public class SideBlock : MonoBehaviour
{
    public GameObject player;
    public virtual void Start()                    {
    }
    /// <summary>
    /// Keeps this block level with the player along Z, leaving X and Y where they were placed.
    /// </summary>
    public virtual void Update()                   {
        if (player == null)                        player = GameObject.Find("Player");
        var playerZ                                = player.transform.position.z;
        var temp                                   = transform.position;
        temp.z = playerZ;
        transform.position = temp;
    }
    public virtual void Main()
    {
    }
}
