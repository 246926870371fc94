/*
 * Once CheckPoint_Start.race_started is true, spins this wheel backwards about its local X axis at
 * 4000 degrees per second, about 67 degrees per frame at 60 fps.
 */
using UnityEngine;

[System.Serializable]
public class Challenger_Wheels : MonoBehaviour
{
    public virtual void Start()                                          {
    }
    public virtual void Update()                                         {
        if (CheckPoint_Start.race_started == true)                       transform.Rotate(-4000 * Time.deltaTime, 0, 0);
    }
    public virtual void Main()
    {
    }
}
