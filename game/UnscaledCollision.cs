using UnityEngine;

/// <summary>
/// A contact found by UnscaledPhysicsObject.CheckCollision: where it touched, the contact normal,
/// the object touched and the object that found it.
/// </summary>
public class UnscaledCollision {
	public Vector3 point;
	public Vector3 normal;
	public UnscaledPhysicsObject otherObject;
	public UnscaledPhysicsObject thisObject;

	public UnscaledCollision(Vector3 point, Vector3 normal, UnscaledPhysicsObject otherObject, UnscaledPhysicsObject thisObject) {
		this.point = point;
		this.normal = normal;
		this.otherObject = otherObject;
		this.thisObject = thisObject;
	}
}
