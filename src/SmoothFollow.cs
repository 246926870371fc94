/*
 * Keeps the camera a set distance behind and a set height above a target. Each frame it eases the
 * camera's yaw and height toward the target's, then aims at it. Start finds the target
 * "camera_point" after 0.1 seconds; until then LateUpdate returns early.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
[AddComponentMenu("Camera-Control/Smooth Follow")]
public class SmoothFollow : MonoBehaviour
{
	public Transform target;
	public float distance;
	public float height;
	public float heightDamping;
	public float rotationDamping;
	
	public SmoothFollow()
	{
		distance = 10f;
		height = 5f;
		heightDamping = 2f;
		rotationDamping = 3f;
	}
	
	public virtual IEnumerator Start()
	{
		yield return new WaitForSeconds(0.1f);
		target = GameObject.Find("camera_point").transform;
	}
	
	public virtual void LateUpdate()
	{
		if (!target)
			return;

		var wantedRotationAngle = target.eulerAngles.y;
		var wantedHeight = target.position.y + height;
		var currentRotationAngle = transform.eulerAngles.y;
		var currentHeight = transform.position.y;
		// The lerp factor is damping * deltaTime. At 60 fps, rotationDamping 3 gives 0.05, so
		// about 5% of the gap closes per frame. LerpAngle takes the shorter way around 360
		// degrees.
		currentRotationAngle = Mathf.LerpAngle(currentRotationAngle, wantedRotationAngle, rotationDamping * Time.deltaTime);
		currentHeight = Mathf.Lerp(currentHeight, wantedHeight, heightDamping * Time.deltaTime);
		var currentRotation = Quaternion.Euler(0, currentRotationAngle, 0);
		// Sits on the target, then moves back along the eased yaw. Only y is replaced by the eased
		// height, so horizontal following is immediate.
		transform.position = target.position;
		transform.position -= currentRotation * Vector3.forward * distance;
		Vector3 position = transform.position;
		position.y = currentHeight;
		transform.position = position;
		transform.LookAt(target);
	}
}
