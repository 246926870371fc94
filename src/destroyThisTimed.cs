/*
 * Schedules this object's destruction destroyTime seconds after Start, 5 by default. Changing
 * destroyTime after Start has no effect.
 */
using UnityEngine;

[System.Serializable]
public class destroyThisTimed : MonoBehaviour
{
    public float destroyTime                                        = 5;
    public virtual void Start()                                     {
        Destroy(gameObject, destroyTime);
    }
    public virtual void Update()                                    {
    }
    public virtual void Main()
    {
    }
}
