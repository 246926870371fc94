/*
 * Spins about local x at -4000 degrees per second, about 11 turns each second.
 */
using UnityEngine;

[System.Serializable]
public class Vehicles_Wheels : MonoBehaviour
{
    public virtual void Start()
    {
    }

    public virtual void Update()
    {
        transform.Rotate(-4000 * Time.deltaTime, 0, 0);
    }

    public virtual void Main()
    {
    }
}
