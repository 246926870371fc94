/*
 * Sets the texture of the second material on this object's renderer, chosen from ten assigned
 * textures. A challenger instance draws a texture index from 1 to 10 at random. A non-challenger
 * loads the six saved per-object choices from PlayerPrefs into the Shop statics, treats an unsaved
 * 0 as 1, and applies the choice for the object selected in Shop.player_object. Start does this
 * once after a short wait. Update keeps reapplying the Shop choice every frame in the scene with
 * build index 5, so a change to the Shop statics there shows at once without reading PlayerPrefs
 * again.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class item_c_update : MonoBehaviour {

	/// <summary>
	/// The ten textures that indices 1 to 10 select, in order: index 1 picks item_c_01 and index 10
	/// picks item_c_10, for both the random and the saved choice.
	/// </summary>
	public Texture item_c_01;
	public Texture item_c_02;
	public Texture item_c_03;
	public Texture item_c_04;
	public Texture item_c_05;
	public Texture item_c_06;
	public Texture item_c_07;
	public Texture item_c_08;
	public Texture item_c_09;
	public Texture item_c_10;
	
	/// <summary>
	/// Each instance draws its own value in Start, so challengers that start together can differ.
	/// </summary>
	public int random_texture = 1;
	
	private int material_number = 0;
	
	/// <summary>
	/// Set per instance in the Inspector. True takes the random index and false takes the saved
	/// per-object choice; the two branches in Start are exclusive, and Update ignores this flag.
	/// </summary>
	public bool challenger = false;
	
	// Use this for initialization
	public virtual IEnumerator  Start (){
		// Random.Range with int arguments excludes the upper bound, so this gives 1 through 10,
		// and each value matches exactly one of the ten challenger branches.
		random_texture = Random.Range(1,11);
		// Resumes in a later frame, so the texture is set only after the Start calls of objects
		// present at scene load have run; challenger and non-challenger objects both pass through
		// this wait.
		yield return new WaitForSeconds (0.01f);
		if (challenger){
			// Example: a draw of 7 fails every other test and sets item_c_07.
			if (random_texture == 1){
				// Renderer.materials returns per-renderer material instances, so the texture
				// changes on this object only; the renderer needs at least two material slots, or
				// index 1 throws.
				GetComponent<Renderer>().materials[1].mainTexture = item_c_01;
			}
			if (random_texture == 2){
				GetComponent<Renderer>().materials[1].mainTexture = item_c_02;
			}
			if (random_texture == 3){
				GetComponent<Renderer>().materials[1].mainTexture = item_c_03;
			}
			if (random_texture == 4){
				GetComponent<Renderer>().materials[1].mainTexture = item_c_04;
			}
			// Middle of the range: a draw of 5 lands here and sets item_c_05.
			if (random_texture == 5){
				GetComponent<Renderer>().materials[1].mainTexture = item_c_05;
			}
			if (random_texture == 6){
				GetComponent<Renderer>().materials[1].mainTexture = item_c_06;
			}
			if (random_texture == 7){
				GetComponent<Renderer>().materials[1].mainTexture = item_c_07;
			}
			if (random_texture == 8){
				GetComponent<Renderer>().materials[1].mainTexture = item_c_08;
			}
			if (random_texture == 9){
				GetComponent<Renderer>().materials[1].mainTexture = item_c_09;
			}
			if (random_texture == 10){
				// Ten is the largest value the draw above can give, so this branch is the last one
				// a challenger can reach.
				GetComponent<Renderer>().materials[1].mainTexture = item_c_10;
			}
		}
		
		// A non-challenger takes its texture from the saved shop choices rather than from
		// random_texture.
		if (!challenger){
			// Each key holds one object's chosen index. PlayerPrefs.GetInt returns 0 for a key
			// that was never saved, and the loaded values overwrite whatever the Shop statics held
			// before.
			Shop.player_object_01_item_c = PlayerPrefs.GetInt("player_object_01_item_c");
			Shop.player_object_02_item_c = PlayerPrefs.GetInt("player_object_02_item_c");
			Shop.player_object_03_item_c = PlayerPrefs.GetInt("player_object_03_item_c");
			Shop.player_object_04_item_c = PlayerPrefs.GetInt("player_object_04_item_c");
			Shop.player_object_05_item_c = PlayerPrefs.GetInt("player_object_05_item_c");
			Shop.player_object_06_item_c = PlayerPrefs.GetInt("player_object_06_item_c");
			
			// A 0 means nothing was saved, so it falls back to index 1 and the first texture. The
			// fallback is kept only in the Shop statics and is not written back to PlayerPrefs.
			if (Shop.player_object_01_item_c == 0){
			Shop.player_object_01_item_c = 1;
			}
			// The same zero check repeats for each of the six keys, so each object falls back on
			// its own. Example: saved values 0 and 7 for objects 1 and 2 become 1 and 7.
			if (Shop.player_object_02_item_c == 0){
			Shop.player_object_02_item_c = 1;
			}
			if (Shop.player_object_03_item_c == 0){
			Shop.player_object_03_item_c = 1;
			}
			if (Shop.player_object_04_item_c == 0){
			Shop.player_object_04_item_c = 1;
			}
			if (Shop.player_object_05_item_c == 0){
			Shop.player_object_05_item_c = 1;
			}
			if (Shop.player_object_06_item_c == 0){
			Shop.player_object_06_item_c = 1;
			}
			
			// Shop.player_object picks which of the six saved choices applies. Example: with
			// player_object 1 and player_object_01_item_c 4, only the fourth test below passes and
			// item_c_04 is set.
			if (Shop.player_object == 1){
				if (Shop.player_object_01_item_c == 1){
					GetComponent<Renderer>().materials[1].mainTexture = item_c_01;
				}
				if (Shop.player_object_01_item_c == 2){
					GetComponent<Renderer>().materials[1].mainTexture = item_c_02;
				}
				if (Shop.player_object_01_item_c == 3){
					GetComponent<Renderer>().materials[1].mainTexture = item_c_03;
				}
				if (Shop.player_object_01_item_c == 4){
					GetComponent<Renderer>().materials[1].mainTexture = item_c_04;
				}
				if (Shop.player_object_01_item_c == 5){
					GetComponent<Renderer>().materials[1].mainTexture = item_c_05;
				}
				if (Shop.player_object_01_item_c == 6){
					GetComponent<Renderer>().materials[1].mainTexture = item_c_06;
				}
				if (Shop.player_object_01_item_c == 7){
					GetComponent<Renderer>().materials[1].mainTexture = item_c_07;
				}
				if (Shop.player_object_01_item_c == 8){
					GetComponent<Renderer>().materials[1].mainTexture = item_c_08;
				}
				if (Shop.player_object_01_item_c == 9){
					GetComponent<Renderer>().materials[1].mainTexture = item_c_09;
				}
				// An index outside 1 to 10 matches none of these tests and leaves the material's
				// texture as it was.
				if (Shop.player_object_01_item_c == 10){
					GetComponent<Renderer>().materials[1].mainTexture = item_c_10;
				}
			}
			
			// Same mapping as above, read from the second object's saved index. A player_object
			// outside 1 to 6 matches none of the six blocks, and no texture is set.
			if (Shop.player_object == 2){
				if (Shop.player_object_02_item_c == 1){
					GetComponent<Renderer>().materials[1].mainTexture = item_c_01;
				}
				if (Shop.player_object_02_item_c == 2){
					GetComponent<Renderer>().materials[1].mainTexture = item_c_02;
				}
				if (Shop.player_object_02_item_c == 3){
					GetComponent<Renderer>().materials[1].mainTexture = item_c_03;
				}
				if (Shop.player_object_02_item_c == 4){
					GetComponent<Renderer>().materials[1].mainTexture = item_c_04;
				}
				if (Shop.player_object_02_item_c == 5){
					GetComponent<Renderer>().materials[1].mainTexture = item_c_05;
				}
				if (Shop.player_object_02_item_c == 6){
					GetComponent<Renderer>().materials[1].mainTexture = item_c_06;
				}
				if (Shop.player_object_02_item_c == 7){
					GetComponent<Renderer>().materials[1].mainTexture = item_c_07;
				}
				if (Shop.player_object_02_item_c == 8){
					GetComponent<Renderer>().materials[1].mainTexture = item_c_08;
				}
				if (Shop.player_object_02_item_c == 9){
					GetComponent<Renderer>().materials[1].mainTexture = item_c_09;
				}
				if (Shop.player_object_02_item_c == 10){
					GetComponent<Renderer>().materials[1].mainTexture = item_c_10;
				}
			}
			
			// Third object's saved index, mapped one-to-one onto item_c_01 through item_c_10.
			if (Shop.player_object == 3){
				if (Shop.player_object_03_item_c == 1){
					GetComponent<Renderer>().materials[1].mainTexture = item_c_01;
				}
				if (Shop.player_object_03_item_c == 2){
					GetComponent<Renderer>().materials[1].mainTexture = item_c_02;
				}
				if (Shop.player_object_03_item_c == 3){
					GetComponent<Renderer>().materials[1].mainTexture = item_c_03;
				}
				if (Shop.player_object_03_item_c == 4){
					GetComponent<Renderer>().materials[1].mainTexture = item_c_04;
				}
				if (Shop.player_object_03_item_c == 5){
					GetComponent<Renderer>().materials[1].mainTexture = item_c_05;
				}
				if (Shop.player_object_03_item_c == 6){
					GetComponent<Renderer>().materials[1].mainTexture = item_c_06;
				}
				if (Shop.player_object_03_item_c == 7){
					GetComponent<Renderer>().materials[1].mainTexture = item_c_07;
				}
				if (Shop.player_object_03_item_c == 8){
					GetComponent<Renderer>().materials[1].mainTexture = item_c_08;
				}
				if (Shop.player_object_03_item_c == 9){
					GetComponent<Renderer>().materials[1].mainTexture = item_c_09;
				}
				if (Shop.player_object_03_item_c == 10){
					GetComponent<Renderer>().materials[1].mainTexture = item_c_10;
				}
			}
			
			// Fourth object's saved index. Example: a stored 10 selects item_c_10.
			if (Shop.player_object == 4){
				if (Shop.player_object_04_item_c == 1){
					GetComponent<Renderer>().materials[1].mainTexture = item_c_01;
				}
				if (Shop.player_object_04_item_c == 2){
					GetComponent<Renderer>().materials[1].mainTexture = item_c_02;
				}
				if (Shop.player_object_04_item_c == 3){
					GetComponent<Renderer>().materials[1].mainTexture = item_c_03;
				}
				if (Shop.player_object_04_item_c == 4){
					GetComponent<Renderer>().materials[1].mainTexture = item_c_04;
				}
				// Example: a stored 5 for the fourth object lands here and sets item_c_05.
				if (Shop.player_object_04_item_c == 5){
					GetComponent<Renderer>().materials[1].mainTexture = item_c_05;
				}
				if (Shop.player_object_04_item_c == 6){
					GetComponent<Renderer>().materials[1].mainTexture = item_c_06;
				}
				if (Shop.player_object_04_item_c == 7){
					GetComponent<Renderer>().materials[1].mainTexture = item_c_07;
				}
				if (Shop.player_object_04_item_c == 8){
					GetComponent<Renderer>().materials[1].mainTexture = item_c_08;
				}
				if (Shop.player_object_04_item_c == 9){
					GetComponent<Renderer>().materials[1].mainTexture = item_c_09;
				}
				if (Shop.player_object_04_item_c == 10){
					GetComponent<Renderer>().materials[1].mainTexture = item_c_10;
				}
			}
			
			// Fifth object's saved index. A stored 0 was already turned into 1 above, so it shows
			// item_c_01.
			if (Shop.player_object == 5){
				if (Shop.player_object_05_item_c == 1){
					GetComponent<Renderer>().materials[1].mainTexture = item_c_01;
				}
				if (Shop.player_object_05_item_c == 2){
					GetComponent<Renderer>().materials[1].mainTexture = item_c_02;
				}
				if (Shop.player_object_05_item_c == 3){
					GetComponent<Renderer>().materials[1].mainTexture = item_c_03;
				}
				if (Shop.player_object_05_item_c == 4){
					GetComponent<Renderer>().materials[1].mainTexture = item_c_04;
				}
				if (Shop.player_object_05_item_c == 5){
					GetComponent<Renderer>().materials[1].mainTexture = item_c_05;
				}
				if (Shop.player_object_05_item_c == 6){
					GetComponent<Renderer>().materials[1].mainTexture = item_c_06;
				}
				if (Shop.player_object_05_item_c == 7){
					GetComponent<Renderer>().materials[1].mainTexture = item_c_07;
				}
				if (Shop.player_object_05_item_c == 8){
					GetComponent<Renderer>().materials[1].mainTexture = item_c_08;
				}
				if (Shop.player_object_05_item_c == 9){
					GetComponent<Renderer>().materials[1].mainTexture = item_c_09;
				}
				if (Shop.player_object_05_item_c == 10){
					GetComponent<Renderer>().materials[1].mainTexture = item_c_10;
				}
			}
			
			// Sixth object's saved index, the last of the six per-object choices loaded from
			// PlayerPrefs.
			if (Shop.player_object == 6){
				if (Shop.player_object_06_item_c == 1){
					// Example: player_object 6 with a saved 1 sets item_c_01.
					GetComponent<Renderer>().materials[1].mainTexture = item_c_01;
				}
				if (Shop.player_object_06_item_c == 2){
					GetComponent<Renderer>().materials[1].mainTexture = item_c_02;
				}
				if (Shop.player_object_06_item_c == 3){
					GetComponent<Renderer>().materials[1].mainTexture = item_c_03;
				}
				if (Shop.player_object_06_item_c == 4){
					GetComponent<Renderer>().materials[1].mainTexture = item_c_04;
				}
				if (Shop.player_object_06_item_c == 5){
					GetComponent<Renderer>().materials[1].mainTexture = item_c_05;
				}
				if (Shop.player_object_06_item_c == 6){
					GetComponent<Renderer>().materials[1].mainTexture = item_c_06;
				}
				if (Shop.player_object_06_item_c == 7){
					GetComponent<Renderer>().materials[1].mainTexture = item_c_07;
				}
				if (Shop.player_object_06_item_c == 8){
					GetComponent<Renderer>().materials[1].mainTexture = item_c_08;
				}
				if (Shop.player_object_06_item_c == 9){
					GetComponent<Renderer>().materials[1].mainTexture = item_c_09;
				}
				if (Shop.player_object_06_item_c == 10){
					GetComponent<Renderer>().materials[1].mainTexture = item_c_10;
				}
			}
		}
	}
	
	/// <summary>
	/// Runs every frame on every instance, challenger or not, but acts only in the scene with build
	/// index 5. It reads the Shop statics directly, so in that scene a challenger is also given the
	/// saved texture, replacing its random one from the next frame on.
	/// </summary>
	public virtual void  Update (){
		// Application.loadedLevel is the build index of the loaded scene. In scene 5 the texture
		// follows the Shop statics each frame, so setting Shop.player_object or an item_c index
		// there changes it on the next frame.
		if (Application.loadedLevel == 5){
			// Same object-by-index mapping as in Start, repeated here without the PlayerPrefs load
			// or the 0-to-1 fallback, so an index of 0 in the statics leaves the texture
			// unchanged.
			if (Shop.player_object == 1){
				if (Shop.player_object_01_item_c == 1){
					GetComponent<Renderer>().materials[1].mainTexture = item_c_01;
				}
				if (Shop.player_object_01_item_c == 2){
					GetComponent<Renderer>().materials[1].mainTexture = item_c_02;
				}
				if (Shop.player_object_01_item_c == 3){
					GetComponent<Renderer>().materials[1].mainTexture = item_c_03;
				}
				if (Shop.player_object_01_item_c == 4){
					GetComponent<Renderer>().materials[1].mainTexture = item_c_04;
				}
				if (Shop.player_object_01_item_c == 5){
					GetComponent<Renderer>().materials[1].mainTexture = item_c_05;
				}
				if (Shop.player_object_01_item_c == 6){
					GetComponent<Renderer>().materials[1].mainTexture = item_c_06;
				}
				if (Shop.player_object_01_item_c == 7){
					GetComponent<Renderer>().materials[1].mainTexture = item_c_07;
				}
				if (Shop.player_object_01_item_c == 8){
					GetComponent<Renderer>().materials[1].mainTexture = item_c_08;
				}
				if (Shop.player_object_01_item_c == 9){
					GetComponent<Renderer>().materials[1].mainTexture = item_c_09;
				}
				if (Shop.player_object_01_item_c == 10){
					GetComponent<Renderer>().materials[1].mainTexture = item_c_10;
				}
			}
			
			// Second object. Example: player_object 2 with player_object_02_item_c 3 sets
			// item_c_03 on every frame while those values hold.
			if (Shop.player_object == 2){
				if (Shop.player_object_02_item_c == 1){
					GetComponent<Renderer>().materials[1].mainTexture = item_c_01;
				}
				if (Shop.player_object_02_item_c == 2){
					GetComponent<Renderer>().materials[1].mainTexture = item_c_02;
				}
				if (Shop.player_object_02_item_c == 3){
					GetComponent<Renderer>().materials[1].mainTexture = item_c_03;
				}
				if (Shop.player_object_02_item_c == 4){
					GetComponent<Renderer>().materials[1].mainTexture = item_c_04;
				}
				if (Shop.player_object_02_item_c == 5){
					GetComponent<Renderer>().materials[1].mainTexture = item_c_05;
				}
				if (Shop.player_object_02_item_c == 6){
					GetComponent<Renderer>().materials[1].mainTexture = item_c_06;
				}
				if (Shop.player_object_02_item_c == 7){
					GetComponent<Renderer>().materials[1].mainTexture = item_c_07;
				}
				if (Shop.player_object_02_item_c == 8){
					GetComponent<Renderer>().materials[1].mainTexture = item_c_08;
				}
				if (Shop.player_object_02_item_c == 9){
					GetComponent<Renderer>().materials[1].mainTexture = item_c_09;
				}
				if (Shop.player_object_02_item_c == 10){
					GetComponent<Renderer>().materials[1].mainTexture = item_c_10;
				}
			}
			
			// Third object's current index, mapped as in Start.
			if (Shop.player_object == 3){
				if (Shop.player_object_03_item_c == 1){
					GetComponent<Renderer>().materials[1].mainTexture = item_c_01;
				}
				if (Shop.player_object_03_item_c == 2){
					GetComponent<Renderer>().materials[1].mainTexture = item_c_02;
				}
				if (Shop.player_object_03_item_c == 3){
					GetComponent<Renderer>().materials[1].mainTexture = item_c_03;
				}
				if (Shop.player_object_03_item_c == 4){
					GetComponent<Renderer>().materials[1].mainTexture = item_c_04;
				}
				if (Shop.player_object_03_item_c == 5){
					GetComponent<Renderer>().materials[1].mainTexture = item_c_05;
				}
				if (Shop.player_object_03_item_c == 6){
					GetComponent<Renderer>().materials[1].mainTexture = item_c_06;
				}
				if (Shop.player_object_03_item_c == 7){
					GetComponent<Renderer>().materials[1].mainTexture = item_c_07;
				}
				if (Shop.player_object_03_item_c == 8){
					GetComponent<Renderer>().materials[1].mainTexture = item_c_08;
				}
				if (Shop.player_object_03_item_c == 9){
					GetComponent<Renderer>().materials[1].mainTexture = item_c_09;
				}
				if (Shop.player_object_03_item_c == 10){
					GetComponent<Renderer>().materials[1].mainTexture = item_c_10;
				}
			}
			
			// Fourth object's current index; values above 10 set nothing.
			if (Shop.player_object == 4){
				if (Shop.player_object_04_item_c == 1){
					GetComponent<Renderer>().materials[1].mainTexture = item_c_01;
				}
				if (Shop.player_object_04_item_c == 2){
					GetComponent<Renderer>().materials[1].mainTexture = item_c_02;
				}
				if (Shop.player_object_04_item_c == 3){
					GetComponent<Renderer>().materials[1].mainTexture = item_c_03;
				}
				if (Shop.player_object_04_item_c == 4){
					GetComponent<Renderer>().materials[1].mainTexture = item_c_04;
				}
				if (Shop.player_object_04_item_c == 5){
					GetComponent<Renderer>().materials[1].mainTexture = item_c_05;
				}
				if (Shop.player_object_04_item_c == 6){
					GetComponent<Renderer>().materials[1].mainTexture = item_c_06;
				}
				if (Shop.player_object_04_item_c == 7){
					GetComponent<Renderer>().materials[1].mainTexture = item_c_07;
				}
				if (Shop.player_object_04_item_c == 8){
					GetComponent<Renderer>().materials[1].mainTexture = item_c_08;
				}
				if (Shop.player_object_04_item_c == 9){
					GetComponent<Renderer>().materials[1].mainTexture = item_c_09;
				}
				if (Shop.player_object_04_item_c == 10){
					GetComponent<Renderer>().materials[1].mainTexture = item_c_10;
				}
			}
			
			// Fifth object's current index, mapped one-to-one onto the ten textures.
			if (Shop.player_object == 5){
				if (Shop.player_object_05_item_c == 1){
					// Example: player_object 5 with player_object_05_item_c 1 sets item_c_01 each
					// frame.
					GetComponent<Renderer>().materials[1].mainTexture = item_c_01;
				}
				if (Shop.player_object_05_item_c == 2){
					GetComponent<Renderer>().materials[1].mainTexture = item_c_02;
				}
				if (Shop.player_object_05_item_c == 3){
					GetComponent<Renderer>().materials[1].mainTexture = item_c_03;
				}
				if (Shop.player_object_05_item_c == 4){
					GetComponent<Renderer>().materials[1].mainTexture = item_c_04;
				}
				if (Shop.player_object_05_item_c == 5){
					GetComponent<Renderer>().materials[1].mainTexture = item_c_05;
				}
				if (Shop.player_object_05_item_c == 6){
					GetComponent<Renderer>().materials[1].mainTexture = item_c_06;
				}
				if (Shop.player_object_05_item_c == 7){
					GetComponent<Renderer>().materials[1].mainTexture = item_c_07;
				}
				if (Shop.player_object_05_item_c == 8){
					GetComponent<Renderer>().materials[1].mainTexture = item_c_08;
				}
				if (Shop.player_object_05_item_c == 9){
					GetComponent<Renderer>().materials[1].mainTexture = item_c_09;
				}
				if (Shop.player_object_05_item_c == 10){
					GetComponent<Renderer>().materials[1].mainTexture = item_c_10;
				}
			}
			
			// Sixth object. GetComponent and the materials getter run again on each frame that
			// reaches this branch.
			if (Shop.player_object == 6){
				if (Shop.player_object_06_item_c == 1){
					GetComponent<Renderer>().materials[1].mainTexture = item_c_01;
				}
				if (Shop.player_object_06_item_c == 2){
					GetComponent<Renderer>().materials[1].mainTexture = item_c_02;
				}
				if (Shop.player_object_06_item_c == 3){
					GetComponent<Renderer>().materials[1].mainTexture = item_c_03;
				}
				if (Shop.player_object_06_item_c == 4){
					GetComponent<Renderer>().materials[1].mainTexture = item_c_04;
				}
				if (Shop.player_object_06_item_c == 5){
					GetComponent<Renderer>().materials[1].mainTexture = item_c_05;
				}
				if (Shop.player_object_06_item_c == 6){
					GetComponent<Renderer>().materials[1].mainTexture = item_c_06;
				}
				if (Shop.player_object_06_item_c == 7){
					GetComponent<Renderer>().materials[1].mainTexture = item_c_07;
				}
				if (Shop.player_object_06_item_c == 8){
					GetComponent<Renderer>().materials[1].mainTexture = item_c_08;
				}
				if (Shop.player_object_06_item_c == 9){
					GetComponent<Renderer>().materials[1].mainTexture = item_c_09;
				}
				if (Shop.player_object_06_item_c == 10){
					GetComponent<Renderer>().materials[1].mainTexture = item_c_10;
				}
			}
		}
	}
}
