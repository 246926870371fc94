/*
 * Picks one of three intro cameras at random and shows it for three seconds, then switches every
 * camera off except camera_04.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Intro_Controller : MonoBehaviour {

	public GameObject camera_01;
	public GameObject camera_02;
	public GameObject camera_03;
	public GameObject camera_04;
	
	public int camera_random = 1;
	
	// Use this for initialization
	public virtual IEnumerator  Start (){
		// Random.Range with int arguments excludes the upper bound, so this gives 1, 2 or 3, and
		// exactly one of the three blocks below runs.
		camera_random = Random.Range(1,4);
		
		if (camera_random == 1){
			camera_01.SetActive(true);
			camera_02.SetActive(false);
			camera_03.SetActive(false);
			camera_04.SetActive(false);
		}
		
		if (camera_random == 2){
			camera_01.SetActive(false);
			camera_02.SetActive(true);
			camera_03.SetActive(false);
			camera_04.SetActive(false);
		}
		
		if (camera_random == 3){
			camera_01.SetActive(false);
			camera_02.SetActive(false);
			camera_03.SetActive(true);
			camera_04.SetActive(false);
		}
		
		yield return new WaitForSeconds (3);
		
		camera_01.SetActive(false);
		camera_02.SetActive(false);
		camera_03.SetActive(false);
		camera_04.SetActive(true);
	}
}
