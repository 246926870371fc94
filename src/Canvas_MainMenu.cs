/*
 * Runs the main menu canvas. Start shows the ad banner and clears Controller.can_play, and the
 * button handlers hide the banner and start play, load the Shop scene, open a store search or ask
 * the GPGS object for rankings.
 */
using UnityEngine;

[System.Serializable]
public class Canvas_MainMenu : MonoBehaviour {

	
	public GameObject countdown;
	public GameObject position;
	public GameObject canvas_human;
	
	public virtual void  Start (){
		GameObject.Find("Ads").SendMessage("Banner_Show", SendMessageOptions.DontRequireReceiver);
		Controller.can_play = false;
	}
	
	public virtual void  Update (){
		if (Input.GetKeyDown ("escape")) {
			Application.Quit ();
	    }
	}
	public virtual void  Play (){
		GameObject.Find("Ads").SendMessage("Banner_Hide", SendMessageOptions.DontRequireReceiver);
		GameObject.Find("Ads").SendMessage("Banner_Hide", SendMessageOptions.DontRequireReceiver);
		Controller.can_play = true;
		// Play destroys the object named Level and then this menu itself, so the menu cannot be
		// used again in this scene.
		Destroy( GameObject.Find("Level"));
		Destroy(  gameObject );
	}
	
	
	public virtual void  Shop (){
		GameObject.Find("Audio_Controller").SendMessage("Audio_Click", SendMessageOptions.DontRequireReceiver);
		Application.LoadLevel("Shop");
	}
	
	
	public virtual void  MoreGames (){
		GameObject.Find("Audio_Controller").SendMessage("Audio_Click", SendMessageOptions.DontRequireReceiver);
		Application.OpenURL("market://search?q=Torvofen Games");
	}
	
	
	public virtual void  Ranking (){
		GameObject.Find("Audio_Controller").SendMessage("Audio_Click", SendMessageOptions.DontRequireReceiver);
		GameObject.Find("GPGS").SendMessage("Ranking", SendMessageOptions.DontRequireReceiver);
	}
}
