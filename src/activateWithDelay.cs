/*
 * Activates activateThis and all its children once more than delay seconds, 2 by default, have
 * passed since this component began updating.
 */
using UnityEngine;

[System.Serializable]
public class activateWithDelay : MonoBehaviour
{
    public GameObject activateThis                                            ;
    public float delay                                                        = 2;
    private float delayTime                                                   ;
    public virtual void Update()                                              {
        delayTime += Time.deltaTime;
        // After the delay has passed, this activation call repeats every frame.
        if (delayTime > delay)                                                activateThis.SetActiveRecursively(true);
    }
    public virtual void Main()
    {
    }
}
