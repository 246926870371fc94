/*
 * Every 0.02 s, polls the first child's Animation, playing it while Controller.can_play is true
 * and stopping it otherwise.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Script : MonoBehaviour
{
    public virtual void Start()
    {
        StartCoroutine(Check_Animation());
    }

    public virtual IEnumerator Check_Animation()
    {
        for (; ; )
        {
            // A child that has no Animation tests false and is skipped.
            if (transform.GetChild(0).GetComponent<Animation>())
            {

                if (Controller.can_play == true)
                {
                    transform.GetChild(0).GetComponent<Animation>().Play();
                }
                else
                {
                    transform.GetChild(0).GetComponent<Animation>().Stop();
                }

            }
            // Uses scaled time, so the loop stalls while time scale is 0.
            yield return new WaitForSeconds(0.02f);
        }
    }

    public virtual void Main()
    {
    }
}
