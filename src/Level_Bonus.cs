using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class Level_Bonus : MonoBehaviour {

	static public int level_bonus = 0;

	public bool win = false;

	// Use this for initialization
	public virtual void  Start (){
		if (win == true){
		level_bonus = 5000;
		}
		if (win == false){
		level_bonus = 1000;
		}
	}
	
	// Update is called once per frame
	public virtual void  Update (){
		// Rewritten every frame, so a change to level_bonus made elsewhere shows at once.
		GetComponent<Text>().text = "Level Bonus: $" + level_bonus.ToString(); 
	}
}
