/*
 * Bends the curved-world view toward slowly drifting target values while the player moves fast.
 * Start launches the Change_Direction coroutine and, after one second, makes the player's
 * transform the pivot of the sibling CurvedWorld_Controller. Update steps two bend values each
 * frame and writes them to that controller. Every three seconds the coroutine re-rolls which way
 * each value drifts, but only once Controller.can_play is set.
 */
using System;
using UnityEngine;
using VacuumShaders.CurvedWorld;
using System.Collections;

[System.Serializable]
public class CurvedWorld : MonoBehaviour
{
	public float vertical_direction;
	public float horizontal_direction;
	public int direction_horizontal;
	public int direction_vertical;
	public float speed;
	public GameObject player;
	public float player_speed;
	
	public CurvedWorld()
	{
		// Both directions start at 1, so both bend values grow until the first re-roll.
		this.direction_horizontal = 1;
		this.direction_vertical = 1;
		this.speed = 0.1f;
		this.player_speed = 0.1f;
	}
	
	public virtual IEnumerator Start()
	{
		StartCoroutine(Change_Direction());
		yield return new WaitForSeconds(1f);
		GetComponent<CurvedWorld_Controller>().pivotPoint = player.transform;
	}
	
	public virtual void Update()
	{
		if (player == null)
			player = GameObject.Find("Player");

		// player_speed holds last frame's speed, because it is refreshed at the end of Update.
		// Each step is speed * deltaTime, for example 0.08 * 0.016 ≈ 0.0013 at 60 fps.
		if (player_speed > 40)
		{
			// A value can overshoot its limit by one step, since the check happens before the add;
			// 0.14 and 1 are the vertical and horizontal limits.
			if (direction_vertical == 1 && vertical_direction <= 0.14f)
				vertical_direction += speed * Time.deltaTime;

			if (direction_vertical == 2 && vertical_direction >= -0.14f)
				vertical_direction -= speed * Time.deltaTime;

			if (direction_horizontal == 1 && horizontal_direction <= 1)
				horizontal_direction += speed * Time.deltaTime;

			if (direction_horizontal == 2 && horizontal_direction >= -1)
				horizontal_direction -= speed * Time.deltaTime;

			GetComponent<CurvedWorld_Controller>()._V_CW_Bend_X = vertical_direction;
			GetComponent<CurvedWorld_Controller>()._V_CW_Bend_Y = horizontal_direction;
		}

		player_speed = player.GetComponent<Rigidbody>().velocity.magnitude;
	}
	
	public virtual IEnumerator Change_Direction()
	{
		while (true)
		{
			if (Controller.can_play == true)
			{
				// The integer Range excludes its maximum, so each direction comes out as 1 or 2.
				direction_horizontal = UnityEngine.Random.Range(1, 3);
				direction_vertical = UnityEngine.Random.Range(1, 3);
				// Equal bounds make speed 0.08 every time, and the wait below is 3 seconds every
				// time.
				speed = UnityEngine.Random.Range(0.08f, 0.08f);
			}

			yield return new WaitForSeconds(UnityEngine.Random.Range(3, 3));
		}
	}
}
