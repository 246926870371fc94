/*
 * Activates the one vehicle object of four that matches Shop.player_object, deactivates the
 * others, and renames the active one "Player_Car". Start does this except in build index 5, then
 * calls Player_Object_Update, which repeats the same choice in every scene. Player_Object_Update
 * is also the message name the shop sends when its selection changes. Indices outside 1 to 4
 * change nothing.
 */
using UnityEngine;

[System.Serializable]
public class av : MonoBehaviour
{
	public GameObject player_01;
	public GameObject player_02;
	public GameObject player_03;
	public GameObject player_04;
	public virtual void Start()
	{
		// The skip for scene index 5 does not change the result, because the call below runs the
		// same selection unconditionally.
		if (Application.loadedLevel != 5)
		{
			if (Shop.player_object == 1)
			{
				player_01.SetActive(true);
				player_02.SetActive(false);
				player_03.SetActive(false);
				player_04.SetActive(false);
				// The name is not reverted when another vehicle is chosen later. An earlier pick
				// keeps "Player_Car" while inactive, and GameObject.Find only returns active
				// objects.
				player_01.name = "Player_Car";
			}
			
			if (Shop.player_object == 2)
			{
				player_01.SetActive(false);
				player_02.SetActive(true);
				player_03.SetActive(false);
				player_04.SetActive(false);
				player_02.name = "Player_Car";
			}
			
			if (Shop.player_object == 3)
			{
				player_01.SetActive(false);
				player_02.SetActive(false);
				player_03.SetActive(true);
				player_04.SetActive(false);
				player_03.name = "Player_Car";
			}
			
			if (Shop.player_object == 4)
			{
				player_01.SetActive(false);
				player_02.SetActive(false);
				player_03.SetActive(false);
				player_04.SetActive(true);
				player_04.name = "Player_Car";
			}
		}
		
		Player_Object_Update();
	}
	
	/// <summary>
	/// Each branch sets all four objects explicitly, so the outcome does not depend on which object
	/// was active before.
	/// </summary>
	public virtual void Player_Object_Update()
	{
		if (Shop.player_object == 1)
		{
			player_01.SetActive(true);
			player_02.SetActive(false);
			player_03.SetActive(false);
			player_04.SetActive(false);
			player_01.name = "Player_Car";
		}

		if (Shop.player_object == 2)
		{
			player_01.SetActive(false);
			player_02.SetActive(true);
			player_03.SetActive(false);
			player_04.SetActive(false);
			player_02.name = "Player_Car";
		}

		if (Shop.player_object == 3)
		{
			player_01.SetActive(false);
			player_02.SetActive(false);
			player_03.SetActive(true);
			player_04.SetActive(false);
			player_03.name = "Player_Car";
		}

		if (Shop.player_object == 4)
		{
			player_01.SetActive(false);
			player_02.SetActive(false);
			player_03.SetActive(false);
			player_04.SetActive(true);
			player_04.name = "Player_Car";
		}
	}
}
