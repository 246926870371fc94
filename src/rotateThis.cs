/*
 * Spins this object each frame by the three speeds, in degrees per second about its local axes. By
 * default it turns 90 degrees per second around X.
 */
using UnityEngine;

[System.Serializable]
public class rotateThis : MonoBehaviour
{
    public float rotationSpeedX                                 = 90;
    public float rotationSpeedY;
    public float rotationSpeedZ;
    public Vector3 rotationVector;
    public rotateThis()                                         {
        rotationVector = new Vector3(rotationSpeedX, rotationSpeedY, rotationSpeedZ);
    }
    public virtual void Update()                                {
        // The three speed fields are read every frame, so edits in the Inspector take effect at
        // once.
        transform.Rotate(new Vector3(rotationSpeedX, rotationSpeedY, rotationSpeedZ) * Time.deltaTime);
    }
    public virtual void Main()
    {
    }
}
