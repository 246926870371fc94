/*
 * Runs the vehicle shop screen. Awake finds the UI objects by name and loads the selected index
 * and ownership flags from PlayerPrefs into static fields, which other scripts read. Right and
 * Left move the selection between 1 and player_object_qty, save it, and send a refresh message.
 * Each frame, Update works out locked from the current item's ownership flag. It then shows either
 * the buy button with the price or the item canvases. Buy spends Controller.money or requests an
 * in-app purchase, and Close returns to a level scene chosen from Controller.level.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

[System.Serializable]
public class Shop : MonoBehaviour
{
	/// <summary>
	/// Upper bound for the selection. Right stops here, and Update hides the right arrow at this
	/// value.
	/// </summary>
	public int player_object_qty;
	[NonSerialized]
	public static int player_object = 1;
	[NonSerialized]
	public static int player_object_01 = 1;
	[NonSerialized]
	public static int player_object_02;
	[NonSerialized]
	public static int player_object_03;
	[NonSerialized]
	public static int player_object_04;
	[NonSerialized]
	public static int player_object_05;
	[NonSerialized]
	public static int player_object_06;
	/// <summary>
	/// Prices in money units. Serialized inspector values replace the constructor defaults.
	/// </summary>
	public int player_object_01_price;
	public int player_object_02_price;
	public int player_object_03_price;
	public int player_object_04_price;
	public int player_object_05_price;
	public int player_object_06_price;
	[NonSerialized]
	public static int player_object_01_item_b = 1;
	[NonSerialized]
	public static int player_object_02_item_b;
	[NonSerialized]
	public static int player_object_03_item_b;
	[NonSerialized]
	public static int player_object_04_item_b;
	[NonSerialized]
	public static int player_object_05_item_b;
	[NonSerialized]
	public static int player_object_06_item_b;
	[NonSerialized]
	public static int player_object_01_item_c = 1;
	[NonSerialized]
	public static int player_object_02_item_c;
	[NonSerialized]
	public static int player_object_03_item_c;
	[NonSerialized]
	public static int player_object_04_item_c;
	[NonSerialized]
	public static int player_object_05_item_c;
	[NonSerialized]
	public static int player_object_06_item_c;
	public GameObject button_next;
	public GameObject button_buy;
	public GameObject price;
	public GameObject canvas_item_b;
	public GameObject canvas_item_c;
	public GameObject button_right;
	public GameObject button_left;
	public bool locked;
	public GameObject canvas_fullversion;
	
	public Shop()
	{
		this.player_object_qty = 5;
		this.player_object_01_price = 40000;
		this.player_object_02_price = 60000;
		this.player_object_03_price = 75000;
		this.player_object_04_price = 90000;
		this.player_object_05_price = 120000;
		this.player_object_06_price = 160000;
	}
	
	[NonSerialized]
	public static bool fullversion = true;
	public virtual void Awake()
	{
		GameObject.Find("Ads").SendMessage("Banner_Hide", SendMessageOptions.DontRequireReceiver);
		price = GameObject.Find("Price");
		button_right = GameObject.Find("button_right");
		button_left = GameObject.Find("button_left");
		canvas_item_b = GameObject.Find("Canvas_item_b");
		canvas_item_c = GameObject.Find("Canvas_item_c");
		// GetInt returns 0 for a missing key, so on a first run the selection becomes item 1.
		player_object = PlayerPrefs.GetInt("player_object");
		if (player_object == 0)
			player_object = 1;

		// player_object_01 is not loaded here and keeps its initializer value of 1.
		player_object_02 = PlayerPrefs.GetInt("player_object_02");
		player_object_03 = PlayerPrefs.GetInt("player_object_03");
		player_object_04 = PlayerPrefs.GetInt("player_object_04");
		player_object_05 = PlayerPrefs.GetInt("player_object_05");
		player_object_06 = PlayerPrefs.GetInt("player_object_06");
	}
	
	public virtual System.Collections.IEnumerator Start()
	{
		// Delayed 0.4 seconds before asking "Ads" to show.
		yield return new WaitForSeconds(0.4f);
		GameObject.Find("Ads").SendMessage("Show", SendMessageOptions.DontRequireReceiver);
	}
	
	public virtual void Close()
	{
		// Falls back to item 1 if the selected item is not owned. The saved "player_object" key
		// keeps the locked index, so Awake restores it next time.
		if (locked == true)
			player_object = 1;

		GameObject.Find("Audio_Controller").SendMessage("Audio_Click", SendMessageOptions.DontRequireReceiver);
		GameObject.Find("Ads").SendMessage("Show", SendMessageOptions.DontRequireReceiver);
		// Same mapping as the score screen: (level - 1) % 4 + 1. Levels outside 1 to 20 stay in
		// the shop.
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
	}
	
	public virtual void Buy()
	{
		// Only indices 2 to 6 have a branch. Each branch first tries money: with 70000 at index 3,
		// priced 75000, it requests purchase "item03" and leaves money unchanged. Ownership is not
		// checked here; Update hides button_buy for owned items.
		if (fullversion == true)
		{
			if (player_object == 2)
				if (Controller.money >= player_object_02_price)
				{
					Controller.money -= player_object_02_price;
					player_object_02 = 1;
					PlayerPrefs.SetInt("player_object_02", 1);
					GameObject.Find("Audio_Controller").SendMessage("Audio_Money", SendMessageOptions.DontRequireReceiver);
				}
				else
					GoogleIAB.Instance().Purchase("item02", null);

			if (player_object == 3)
				if (Controller.money >= player_object_03_price)
				{
					Controller.money -= player_object_03_price;
					player_object_03 = 1;
					PlayerPrefs.SetInt("player_object_03", 1);
					GameObject.Find("Audio_Controller").SendMessage("Audio_Money", SendMessageOptions.DontRequireReceiver);
				}
				else
					GoogleIAB.Instance().Purchase("item03", null);

			if (player_object == 4)
				if (Controller.money >= player_object_04_price)
				{
					Controller.money -= player_object_04_price;
					player_object_04 = 1;
					PlayerPrefs.SetInt("player_object_04", 1);
					GameObject.Find("Audio_Controller").SendMessage("Audio_Money", SendMessageOptions.DontRequireReceiver);
				}
				else
					GoogleIAB.Instance().Purchase("item04", null);

			if (player_object == 5)
				if (Controller.money >= player_object_05_price)
				{
					Controller.money -= player_object_05_price;
					player_object_05 = 1;
					PlayerPrefs.SetInt("player_object_05", 1);
					GameObject.Find("Audio_Controller").SendMessage("Audio_Money", SendMessageOptions.DontRequireReceiver);
				}
				else
					GoogleIAB.Instance().Purchase("item05", null);

			if (player_object == 6)
				if (Controller.money >= player_object_06_price)
				{
					Controller.money -= player_object_06_price;
					player_object_06 = 1;
					PlayerPrefs.SetInt("player_object_06", 1);
					GameObject.Find("Audio_Controller").SendMessage("Audio_Money", SendMessageOptions.DontRequireReceiver);
				}
				else
					GoogleIAB.Instance().Purchase("item06", null);

			// Saved after any branch, including when nothing was bought, and truncated to int.
			PlayerPrefs.SetInt("money", (int)Controller.money);
		}
		else
		{
			// Spawns the full-version prompt and does nothing else.
			GameObject.Instantiate(canvas_fullversion);
			return;
		}

	}
	
	public virtual void Right()
	{
		// Clamped at player_object_qty. The index is saved and the refresh message is sent even
		// when it did not change.
		if (player_object < player_object_qty)
			player_object++;

		PlayerPrefs.SetInt("player_object", player_object);
		GameObject.Find("Player_Object_Update").SendMessage("Player_Object_Update", SendMessageOptions.DontRequireReceiver);
		GameObject.Find("Audio_Controller").SendMessage("Audio_Click", SendMessageOptions.DontRequireReceiver);
	}
	
	public virtual void Left()
	{
		// Clamped at 1, the lowest item index.
		if (player_object > 1)
			player_object--;

		PlayerPrefs.SetInt("player_object", player_object);
		GameObject.Find("Player_Object_Update").SendMessage("Player_Object_Update", SendMessageOptions.DontRequireReceiver);
		GameObject.Find("Audio_Controller").SendMessage("Audio_Click", SendMessageOptions.DontRequireReceiver);
	}
	
	public virtual void Update()
	{
		// For each index, a flag of 1 unlocks the item and a flag of 0 locks it and shows its
		// price. The price text is written only while the item is locked.
		if (player_object == 1 && player_object_01 == 1)
			locked = false;

		if (player_object == 1 && player_object_01 == 0)
			locked = true;

		if (player_object == 1 && player_object_01 == 0)
			price.GetComponent<Text>().text = player_object_01_price.ToString("f0");

		if (player_object == 2 && player_object_02 == 1)
			locked = false;

		if (player_object == 2 && player_object_02 == 0)
			locked = true;

		if (player_object == 2 && player_object_02 == 0)
			price.GetComponent<Text>().text = player_object_02_price.ToString("f0");

		if (player_object == 3 && player_object_03 == 1)
			locked = false;

		if (player_object == 3 && player_object_03 == 0)
			locked = true;

		if (player_object == 3 && player_object_03 == 0)
			price.GetComponent<Text>().text = player_object_03_price.ToString("f0");

		if (player_object == 4 && player_object_04 == 1)
			locked = false;

		if (player_object == 4 && player_object_04 == 0)
			locked = true;

		if (player_object == 4 && player_object_04 == 0)
			price.GetComponent<Text>().text = player_object_04_price.ToString("f0");

		if (player_object == 5 && player_object_05 == 1)
			locked = false;

		if (player_object == 5 && player_object_05 == 0)
			locked = true;

		if (player_object == 5 && player_object_05 == 0)
			price.GetComponent<Text>().text = player_object_05_price.ToString("f0");

		if (player_object == 6 && player_object_06 == 1)
			locked = false;

		if (player_object == 6 && player_object_06 == 0)
			locked = true;

		if (player_object == 6 && player_object_06 == 0)
			price.GetComponent<Text>().text = player_object_06_price.ToString("f0");

		// With qty 5 at index 5 the right arrow is hidden; at index 1 the left arrow is hidden.
		if (player_object < player_object_qty)
			button_right.SetActive(true);

		if (player_object >= player_object_qty)
			button_right.SetActive(false);

		if (player_object > 1)
			button_left.SetActive(true);

		if (player_object <= 1)
			button_left.SetActive(false);

		// An owned item shows its item canvases; a locked one shows only the buy button.
		if (!locked)
		{
			button_buy.SetActive(false);
			canvas_item_b.SetActive(true);
			canvas_item_c.SetActive(true);
		}

		if (locked == true)
		{
			button_buy.SetActive(true);
			canvas_item_b.SetActive(false);
			canvas_item_c.SetActive(false);
		}

		// Escape leaves through Close, like the close button.
		if (Input.GetKeyDown(KeyCode.Escape))
			Close();
	}
}
