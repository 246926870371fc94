/*
 * Keeps this object level with the Player along z every frame while leaving its x and y unchanged,
 * so it travels alongside.
 */
using UnityEngine;

[System.Serializable]
public class SideBlock : MonoBehaviour
{
    public GameObject player;
    public virtual void Start()                    {
    }
    public virtual void Update()                   {
        if (player == null)                        player = GameObject.Find("Player");
        // transform.position returns a copy, so the change is made on a local and then assigned
        // back.
        var position                               = transform.position;
        position.z = player.transform.position.z;
        transform.position = position;
    }
    public virtual void Main()
    {
    }
}
