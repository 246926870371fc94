/*
 * Shows the current Controller.level on this object's Text as "Level: N".
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class Level : MonoBehaviour {

	// Use this for initialization
	public virtual void  Start (){
		GetComponent<Text>().text = "Level: " + Controller.level.ToString(); 
	}
}
