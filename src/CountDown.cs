/*
 * Countdown prefab spawned by CheckPoint_Start. It shows three, two, one and go for a second each,
 * enables Controller.can_play when go ends, and fades its own audio once the race has started.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class CountDown : MonoBehaviour
{
    public GameObject three;
    public GameObject two;
    public GameObject one;
    public GameObject go;

    public GameObject buttons;


    public virtual IEnumerator Start()
    {
        var three_clone = Instantiate(three);
        yield return new WaitForSeconds(1f);
        Destroy(three_clone.gameObject);

        var two_clone = Instantiate(two);
        yield return new WaitForSeconds(1f);
        Destroy(two_clone.gameObject);

        var one_clone = Instantiate(one);
        yield return new WaitForSeconds(1f);
        Destroy(one_clone.gameObject);

        var go_clone = Instantiate(go);
        yield return new WaitForSeconds(0.6f);
        yield return new WaitForSeconds(0.4f);
        // can_play turns on 4 s after spawning, about 1 s after CheckPoint_Start sets
        // race_started.
        Controller.can_play = true;
        Destroy(go_clone.gameObject);
        yield return new WaitForSeconds(4f);
        Destroy(gameObject);
    }

    public virtual void Update()
    {
        if (CheckPoint_Start.race_started == true) {
            // Falls by 1 per second, so a volume of 1 goes silent about a second after the start.
            GetComponent<AudioSource>().volume = GetComponent<AudioSource>().volume - 1f * Time.deltaTime;
        }
    }

    public virtual void Main()
    {
    }
}
