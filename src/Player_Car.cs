/*
 * Renames its object in Awake so name lookups and root-name checks find it.
 */
using UnityEngine;

[System.Serializable]
public class Player_Car : MonoBehaviour
{
    public virtual void Awake()
    {
        transform.name = "Player_Car";
    }

    public virtual void Main()
    {
    }
}
