/*
 * Drives the end-of-level score screen. After a 0.1 second delay, Start adds the level bonus to
 * Controller.money, saves money and the level just played to PlayerPrefs, and advances
 * Controller.level on a win. Each button handler first plays a click through the object named
 * "Audio_Controller". MainMenu, Next and Restart then load a level scene picked from
 * Controller.level and destroy this object. Every one of those handlers reads the level as Start
 * left it, so after a win it is already the next level.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class ScoreTable : MonoBehaviour
{
	public GameObject mainmenu;
	public GameObject next;
	/// <summary>
	/// Defaults to true in the constructor; a value serialized on the component replaces that
	/// default.
	/// </summary>
	public bool win;

	public ScoreTable()
	{
		win = true;
	}

	public IEnumerator Start()
	{
		yield return new WaitForSeconds(0.1f);
		Controller.money += Level_Bonus.level_bonus;
		// The cast truncates the money, so 1250.7 is saved as 1250.
		PlayerPrefs.SetInt("money", (int)Controller.money);
		// "score" is written before the increment. Played at level 3 and won, "score" is 3 and
		// Controller.level becomes 4.
		PlayerPrefs.SetInt("score", Controller.level);
		if (win == true)
			Controller.level = Controller.level + 1;
	}
	
	public virtual void MainMenu()
	{
		GameObject.Find("Audio_Controller").SendMessage("Audio_Click", SendMessageOptions.DontRequireReceiver);
		// Clears the shared pause flag before leaving, so the loaded level does not start paused.
		Controller.paused = false;
		// Levels 1 to 20 map to scene (level - 1) % 4 + 1. Level 7 gives Level_03 and level 12
		// gives Level_04. Any level outside 1 to 20 loads nothing, but the object is still
		// destroyed below.
		if (Controller.level == 1)
			Application.LoadLevel("Level_01");

		if (Controller.level == 2)
			Application.LoadLevel("Level_02");

		if (Controller.level == 3)
			Application.LoadLevel("Level_03");

		if (Controller.level == 4)
			Application.LoadLevel("Level_04");

		if (Controller.level == 5)
			Application.LoadLevel("Level_01");

		if (Controller.level == 6)
			Application.LoadLevel("Level_02");

		if (Controller.level == 7)
			Application.LoadLevel("Level_03");

		if (Controller.level == 8)
			Application.LoadLevel("Level_04");

		if (Controller.level == 9)
			Application.LoadLevel("Level_01");

		if (Controller.level == 10)
			Application.LoadLevel("Level_02");

		if (Controller.level == 11)
			Application.LoadLevel("Level_03");

		if (Controller.level == 12)
			Application.LoadLevel("Level_04");

		if (Controller.level == 13)
			Application.LoadLevel("Level_01");

		if (Controller.level == 14)
			Application.LoadLevel("Level_02");

		if (Controller.level == 15)
			Application.LoadLevel("Level_03");

		if (Controller.level == 16)
			Application.LoadLevel("Level_04");

		if (Controller.level == 17)
			Application.LoadLevel("Level_01");

		if (Controller.level == 18)
			Application.LoadLevel("Level_02");

		if (Controller.level == 19)
			Application.LoadLevel("Level_03");

		if (Controller.level == 20)
			Application.LoadLevel("Level_04");

		// Removes the score table whether or not a scene load was requested.
		UnityEngine.Object.Destroy(gameObject);
	}
	
	public virtual void Next()
	{
		GameObject.Find("Audio_Controller").SendMessage("Audio_Click", SendMessageOptions.DontRequireReceiver);
		// Persists the current level under "level" before loading, and asks the "Ads" object to
		// show.
		PlayerPrefs.SetInt("level", Controller.level);
		// With DontRequireReceiver, SendMessage raises no error when the found object has no Show
		// method.
		GameObject.Find("Ads").SendMessage("Show", SendMessageOptions.DontRequireReceiver);
		if (Controller.level == 1)
			Application.LoadLevel("Level_01");

		if (Controller.level == 2)
			Application.LoadLevel("Level_02");

		if (Controller.level == 3)
			Application.LoadLevel("Level_03");

		if (Controller.level == 4)
			Application.LoadLevel("Level_04");

		if (Controller.level == 5)
			Application.LoadLevel("Level_01");

		if (Controller.level == 6)
			Application.LoadLevel("Level_02");

		if (Controller.level == 7)
			Application.LoadLevel("Level_03");

		if (Controller.level == 8)
			Application.LoadLevel("Level_04");

		if (Controller.level == 9)
			Application.LoadLevel("Level_01");

		if (Controller.level == 10)
			Application.LoadLevel("Level_02");

		if (Controller.level == 11)
			Application.LoadLevel("Level_03");

		if (Controller.level == 12)
			Application.LoadLevel("Level_04");

		if (Controller.level == 13)
			Application.LoadLevel("Level_01");

		if (Controller.level == 14)
			Application.LoadLevel("Level_02");

		if (Controller.level == 15)
			Application.LoadLevel("Level_03");

		if (Controller.level == 16)
			Application.LoadLevel("Level_04");

		if (Controller.level == 17)
			Application.LoadLevel("Level_01");

		if (Controller.level == 18)
			Application.LoadLevel("Level_02");

		if (Controller.level == 19)
			Application.LoadLevel("Level_03");

		if (Controller.level == 20)
			Application.LoadLevel("Level_04");

		UnityEngine.Object.Destroy(gameObject);
	}
	
	public virtual void Restart()
	{
		GameObject.Find("Audio_Controller").SendMessage("Audio_Click", SendMessageOptions.DontRequireReceiver);
		GameObject.Find("Ads").SendMessage("Show", SendMessageOptions.DontRequireReceiver);
		// Same level-to-scene mapping as MainMenu. Unlike MainMenu, this handler does not clear
		// Controller.paused.
		if (Controller.level == 1)
			Application.LoadLevel("Level_01");

		if (Controller.level == 2)
			Application.LoadLevel("Level_02");

		if (Controller.level == 3)
			Application.LoadLevel("Level_03");

		if (Controller.level == 4)
			Application.LoadLevel("Level_04");

		if (Controller.level == 5)
			Application.LoadLevel("Level_01");

		if (Controller.level == 6)
			Application.LoadLevel("Level_02");

		if (Controller.level == 7)
			Application.LoadLevel("Level_03");

		if (Controller.level == 8)
			Application.LoadLevel("Level_04");

		if (Controller.level == 9)
			Application.LoadLevel("Level_01");

		if (Controller.level == 10)
			Application.LoadLevel("Level_02");

		if (Controller.level == 11)
			Application.LoadLevel("Level_03");

		if (Controller.level == 12)
			Application.LoadLevel("Level_04");

		if (Controller.level == 13)
			Application.LoadLevel("Level_01");

		if (Controller.level == 14)
			Application.LoadLevel("Level_02");

		if (Controller.level == 15)
			Application.LoadLevel("Level_03");

		if (Controller.level == 16)
			Application.LoadLevel("Level_04");

		if (Controller.level == 17)
			Application.LoadLevel("Level_01");

		if (Controller.level == 18)
			Application.LoadLevel("Level_02");

		if (Controller.level == 19)
			Application.LoadLevel("Level_03");

		if (Controller.level == 20)
			Application.LoadLevel("Level_04");

		UnityEngine.Object.Destroy(gameObject);
	}
	
	public virtual void Shop()
	{
		GameObject.Find("Audio_Controller").SendMessage("Audio_Click", SendMessageOptions.DontRequireReceiver);
		// Leaves for the shop scene without destroying this object or saving the level.
		Application.LoadLevel("Shop");
	}
	
	public virtual void MoreGames()
	{
		GameObject.Find("Audio_Controller").SendMessage("Audio_Click", SendMessageOptions.DontRequireReceiver);
		// Hands an external store search to the operating system.
		Application.OpenURL("market://search?q=Example Studio");
	}

	public virtual void Ranking()
	{
		GameObject.Find("Audio_Controller").SendMessage("Audio_Click", SendMessageOptions.DontRequireReceiver);
		// Forwards the request by message to the object found by that name.
		GameObject.Find("GPGS").SendMessage("Ranking", SendMessageOptions.DontRequireReceiver);
	}
}
