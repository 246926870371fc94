/*
 * Keeps the track object active exactly while CheckPoint_Start.race_ready is true, re-checking
 * every 0.2 seconds for as long as this component runs.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Track_Manager : MonoBehaviour {

public GameObject track;

	// Use this for initialization
	public virtual void  Start (){
		StartCoroutine(Check_Track());
	}
	
	public virtual IEnumerator  Check_Track (){
		for (;;) {
			if (CheckPoint_Start.race_ready == true){
				track.SetActive(true);
			}else{
				track.SetActive(false);
			}
			
			yield return new WaitForSeconds (0.2f);
		}
	}
}
