/*
 * Moves this object each frame in its local space at the three speeds, in units per second. By
 * default it moves 1 unit per second up its local Y axis.
 */
using UnityEngine;

[System.Serializable]
public class moveThis : MonoBehaviour
{
    public float translationSpeedX;
    public float translationSpeedY                            = 1;
    public float translationSpeedZ;
    public virtual void Update()                              {
        transform.Translate(new Vector3(translationSpeedX, translationSpeedY, translationSpeedZ) * Time.deltaTime);
    }
    public virtual void Main()
    {
    }
}
