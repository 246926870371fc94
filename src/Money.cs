/*
 * Shows Controller.money each frame as a whole number, because the "f0" format rounds away any
 * fraction.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class Money : MonoBehaviour
{
	public virtual void Update()
	{
		GetComponent<Text>().text = Controller.money.ToString("f0");
	}
}
