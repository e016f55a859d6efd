using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Keeps the registered UnscaledPhysicsObjects and, each frame, asks each one for its contacts.
/// A new contact is sent as OnUnscaledCollisionEnter, a lasting one as OnUnscaledCollisionStay and
/// one that ended as OnUnscaledCollisionExit, through the object that found it.
/// </summary>
public class UnscaledPhysicsController : MonoBehaviour {
	public static UnscaledPhysicsController instance;

	List<UnscaledPhysicsObject> physicsObjects = new List<UnscaledPhysicsObject>();
	Dictionary<UnscaledPhysicsObject, List<UnscaledCollision>> contacts = new Dictionary<UnscaledPhysicsObject, List<UnscaledCollision>>();

	void Awake () {
		instance = this;
	}

	public void AddPhysicsObject(UnscaledPhysicsObject physicsObject) {
		if (!physicsObjects.Contains(physicsObject))
			physicsObjects.Add(physicsObject);
	}

	public void RemovePhysicsObject(UnscaledPhysicsObject physicsObject) {
		physicsObjects.Remove(physicsObject);
		contacts.Remove(physicsObject);
	}

	void Update () {
		foreach (UnscaledPhysicsObject physicsObject in physicsObjects.ToArray()) {
			List<UnscaledCollision> previous;
			if (!contacts.TryGetValue(physicsObject, out previous))
				previous = new List<UnscaledCollision>();
			List<UnscaledCollision> current = physicsObject.CheckCollision(physicsObjects);
			foreach (UnscaledCollision collision in current) {
				if (previous.Exists(c => c.otherObject == collision.otherObject))
					physicsObject.SendUnscaledCollisionStay(collision);
				else
					physicsObject.SendUnscaledCollisionEnter(collision);
			}
			foreach (UnscaledCollision collision in previous) {
				if (!current.Exists(c => c.otherObject == collision.otherObject))
					physicsObject.SendUnscaledCollisionExit(collision);
			}
			if (physicsObjects.Contains(physicsObject))
				contacts[physicsObject] = current;
		}
	}
}
