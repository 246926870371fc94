/*
 * Shows whether the player is first or second. Each frame it compares the player's z with the
 * Challenger's, stores the result in the static position and swaps this Image's sprite.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

[System.Serializable]
public class Position_Controller : MonoBehaviour
{
    public static int position = 1;

    public GameObject player;
    public GameObject challenger;

    public Sprite position_01;
    public Sprite position_02;

    public bool started;


    public virtual IEnumerator Start()
    {
        started = false;
        // Comparison begins only two seconds after start, once started is set.
        yield return new WaitForSeconds(2f);
        started = true;
    }

    public virtual void Update()
    {
        if (started == true) {

            if (player == null) {
                player = GameObject.Find("Player");
            }

            if (challenger == null) {
                challenger = GameObject.Find("Challenger");
            }

            // A tie counts as first: equal z passes this test and fails the next one.
            if (!(player.transform.position.z < challenger.transform.position.z)) {
                position = 1;
            }

            if (!(player.transform.position.z >= challenger.transform.position.z)) {
                position = 2;
            }

            if (position == 1) {
                GetComponent<Image>().sprite = position_01;
            }

            if (position == 2) {
                GetComponent<Image>().sprite = position_02;
            }
        }
    }

    public virtual void Main()
    {
    }
}
