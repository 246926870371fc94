/*
 * Writes Position_Controller.position once at start into this object's Text, with an English
 * ordinal suffix.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class Position : MonoBehaviour {

	// Use this for initialization
	public virtual void  Start (){
		// Values of 1 or less take "st" and values of 4 or more take "th". For example, 2 shows
		// "2nd" and 5 shows "5th".
		if (Position_Controller.position <= 1){
		GetComponent<Text>().text = Position_Controller.position.ToString() + "st";
		}
		if (Position_Controller.position == 2){
		GetComponent<Text>().text = Position_Controller.position.ToString() + "nd";
		}
		if (Position_Controller.position == 3){
		GetComponent<Text>().text = Position_Controller.position.ToString() + "rd";
		}
		if (Position_Controller.position >= 4){
		GetComponent<Text>().text = Position_Controller.position.ToString() + "th";
		}
	}
}
