/*
 * Clears local rotation at start, then spins by DegreesX, DegreesY and DegreesZ degrees per
 * second, scaled by frame time.
 */
using UnityEngine;

[System.Serializable]
public class ObjectSpin : MonoBehaviour
{
    public float DegreesX;
    public float DegreesY;
    public float DegreesZ;


    public virtual void Start()
    {
        transform.localRotation = Quaternion.identity;
    }

    public virtual void Update()
    {
        transform.Rotate(DegreesX * Time.deltaTime, DegreesY * Time.deltaTime, DegreesZ * Time.deltaTime);
    }

    public virtual void Main()
    {
    }
}
