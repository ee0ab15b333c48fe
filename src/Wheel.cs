/*
 * Places a wheel mesh at its WheelCollider's contact point and turns it to match the steering and
 * the spin.
 */
using UnityEngine;

public class Wheel : MonoBehaviour {

public WheelCollider wCollider;
private float wheelRotation;

void Awake () {
wheelRotation = 0;
}

void Update () {
	RaycastHit hit;
	Vector3 wheelAdjust;
	
	// The ray reaches radius plus suspension travel. A hit puts the wheel centre one radius above
	// the ground; a miss uses full suspension extension.
	if(Physics.Raycast(wCollider.transform.position, -wCollider.transform.up, out hit, (wCollider.radius+wCollider.suspensionDistance)))
		wheelAdjust = hit.point + wCollider.transform.up * wCollider.radius;
		else
		wheelAdjust = wCollider.transform.position - wCollider.transform.up * wCollider.suspensionDistance;

	transform.position = wheelAdjust;
	transform.rotation = wCollider.transform.rotation * Quaternion.Euler(wheelRotation,wCollider.steerAngle, 0);
	// rpm times 6 gives degrees per second; for example, 100 rpm spins the wheel 600 degrees per
	// second.
	wheelRotation += wCollider.rpm * 6 * Time.deltaTime;
}
}
