/*
 * Sets the x scale of the speed and power bars each frame from Shop.player_object. Vehicles 1 to 4
 * each get fixed bar lengths. For any other index both bars keep their previous scale.
 */
using UnityEngine;

[System.Serializable]
public class Statistic : MonoBehaviour
{
	public GameObject speed;
	public GameObject power;
	public virtual void Update()
	{
		if (Shop.player_object == 1)
		{
			// Vector3 is a struct, so the scale is copied, edited and assigned back. Assigning
			// localScale.x directly does not compile.
			Vector3 scale = speed.transform.localScale;
			scale.x = 0.5f;
			speed.transform.localScale = scale;
		}

		if (Shop.player_object == 1)
		{
			Vector3 scale = power.transform.localScale;
			scale.x = 0.30f;
			power.transform.localScale = scale;
		}

		if (Shop.player_object == 2)
		{
			Vector3 scale = speed.transform.localScale;
			scale.x = 0.52f;
			speed.transform.localScale = scale;
		}

		if (Shop.player_object == 2)
		{
			Vector3 scale = power.transform.localScale;
			scale.x = 0.34f;
			power.transform.localScale = scale;
		}

		if (Shop.player_object == 3)
		{
			Vector3 scale = speed.transform.localScale;
			scale.x = 0.56f;
			speed.transform.localScale = scale;
		}

		if (Shop.player_object == 3)
		{
			Vector3 scale = power.transform.localScale;
			scale.x = 0.55f;
			power.transform.localScale = scale;
		}

		if (Shop.player_object == 4)
		{
			Vector3 scale = speed.transform.localScale;
			scale.x = 0.64f;
			speed.transform.localScale = scale;
		}

		if (Shop.player_object == 4)
		{
			Vector3 scale = power.transform.localScale;
			scale.x = 0.7f;
			power.transform.localScale = scale;
		}

	}
}
