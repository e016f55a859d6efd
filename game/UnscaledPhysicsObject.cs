/*
 * Moves an object by its own velocity, acceleration and drag in unscaled time, so it keeps moving
 * whatever Time.timeScale is. It also offers collision tests that do not depend on physics
 * stepping. The object registers with UnscaledPhysicsController on Start or when collisions are
 * re-enabled, and deregisters on destroy or disable. Only a sphere (3D) or circle (2D) on a
 * non-kinematic object searches for contacts: bounding boxes must overlap, then a ray across the
 * sphere finds the point and normal. Results are forwarded as messages that receivers may ignore.
 */
using System.Collections.Generic;
using UnityEngine;

public class UnscaledPhysicsObject : MonoBehaviour {
	
	[SerializeField]
	bool is3D = true;
	
	[SerializeField]
    Vector3 _velocity;
	[SerializeField]
    Vector3 _acceleration;
	[SerializeField]
    float _drag;
	[SerializeField]
    Vector3 _localVelocity;
	[SerializeField]
	public float physicsStep = 0.02f;
	
	/// <summary>
	/// When true, CheckCollision returns an empty list for this object.
	/// </summary>
	bool isKinematic;
	
	public bool Is3D {
		get {
			return is3D;
		}
		set {
			is3D = value;
		}
	}

	public Vector3 velocity { get { return _velocity; } set { _velocity = value; } }
	public Vector3 acceleration { get { return _acceleration; } set { _acceleration = value; } }
	public float drag { get { return _drag; } set { _drag = value; } }
	public Vector3 localVelocity { get { return _localVelocity; } set { _localVelocity = value; } }

	/// <summary>
	/// Velocity, drag and acceleration set in the inspector are reset to zero here; _localVelocity
	/// is not.
	/// </summary>
	void Awake () {
		isKinematic = false;
		_velocity = Vector3.zero;
		_drag = 0;
		_acceleration = Vector3.zero;
	}

	void Start () {
		// With no controller present at Start, the object stays unregistered until
		// SetCollisionDisabled(false).
		if (UnscaledPhysicsController.instance)
			UnscaledPhysicsController.instance.AddPhysicsObject(this);
	}

	void Update () {
		UpdateUnscaledPhysics();
	}
	
	void UpdateUnscaledPhysics() {
		// Velocity is updated before position, so the new velocity moves the object this frame.
		// For example, drag 2 and dt 0.1 remove 20% of the velocity. If drag*dt is 1 the velocity
		// becomes zero, and above 1 it reverses.
		_velocity += acceleration * Time.unscaledDeltaTime;
		_velocity += -_velocity * drag * Time.unscaledDeltaTime;
		
		transform.position += _velocity * Time.unscaledDeltaTime;
	}
	
	void OnDrawGizmos() {
		if(GetComponent<Collider>()) {
			if(GetComponent<Collider>() is SphereCollider) {
				SphereCollider sphereCollider = (GetComponent<Collider>() as SphereCollider);
				// Only the x scale is used, so a non-uniform scale gives a radius that follows x
				// alone.
				float radius = sphereCollider.radius*transform.lossyScale.x;
				
				Gizmos.DrawWireSphere(sphereCollider.transform.TransformPoint(sphereCollider.center), radius);
			}
		}
	}

	public void SetCollisionDisabled(bool value) {
		// The check on this is Unity's destroyed-object test: a destroyed component is removed
		// rather than added.
		if(!value && this) {
			UnscaledPhysicsController.instance.AddPhysicsObject(this);
		} else {
			UnscaledPhysicsController.instance.RemovePhysicsObject(this);
		}
		isKinematic = value;
	}

	void OnDestroy() {
		if(UnscaledPhysicsController.instance) {
			UnscaledPhysicsController.instance.RemovePhysicsObject(this);
		}
	}

	public List<UnscaledCollision> CheckCollision3D(List<UnscaledPhysicsObject> allPhysicsObjects) {
		List<UnscaledCollision> collisions = new List<UnscaledCollision>();
		// Any other collider type, or a kinematic object, yields an empty list.
		if(GetComponent<Collider>() is SphereCollider && !isKinematic) {
			SphereCollider sphereCollider = (GetComponent<Collider>() as SphereCollider);
			Vector3 correctedCenter = sphereCollider.transform.TransformPoint(sphereCollider.center);
			float radius = sphereCollider.radius*transform.lossyScale.x;
			
			foreach (UnscaledPhysicsObject physicsObject in allPhysicsObjects) {
				Collider physicsCollider = physicsObject.GetComponent<Collider>();
				
				// Skips this object itself by comparing colliders.
				if(physicsCollider != GetComponent<Collider>()) {					
					// Bounds overlap is only a coarse test; the ray below confirms actual contact.
					if(sphereCollider.bounds.Intersects(physicsCollider.bounds)) {
						UnscaledPhysicsObject secondUnscaledPhysicsObject = physicsCollider.GetComponent<UnscaledPhysicsObject>();
						if(secondUnscaledPhysicsObject) {
							if(physicsCollider is SphereCollider) {
								RaycastHit hit;
								// The direction runs between transform positions, not collider
								// centers.
								Vector3 collisionDirection = physicsCollider.transform.position - transform.position;
								collisionDirection = collisionDirection.normalized;
								
								// The ray starts on the far edge of this sphere and is 2 radii
								// long, so it crosses the whole sphere toward the other. For
								// radius 1 at the origin with the other along +x, it runs from
								// (-1,0,0) to (1,0,0).
								Ray ray = new Ray(correctedCenter-collisionDirection*radius, collisionDirection);
								
								// Coinciding positions normalize to zero, and then no collision is
								// reported.
								if(ray.direction != Vector3.zero && physicsCollider.Raycast(ray, out hit, radius*2)) {
									collisions.Add(new UnscaledCollision(hit.point, hit.normal, secondUnscaledPhysicsObject, this));
								}
							} else if (physicsCollider is BoxCollider) {
								// The direction points from the sphere center to the nearest point
								// of the box bounds.
								Vector3 collisionPoint = physicsCollider.ClosestPointOnBounds(correctedCenter);
								Vector3 collisionDirection = (collisionPoint - correctedCenter).normalized;
								Ray ray = new Ray(correctedCenter-collisionDirection*radius, collisionDirection);
								if (ray.direction != Vector3.zero) {
									RaycastHit hit;
									if (physicsCollider.Raycast(ray, out hit, radius * 2)) {
										collisions.Add(new UnscaledCollision(hit.point, hit.normal, secondUnscaledPhysicsObject, this));
									}
								} else {
									// A zero direction means the center lies inside the box
									// bounds. Contact is then reported at the center, with a
									// normal from the box position toward it.
									collisions.Add(new UnscaledCollision(collisionPoint, collisionPoint - physicsCollider.transform.position, secondUnscaledPhysicsObject, this));
								}
							} else {
								//Every other collider except the mentioned in this method has nothing to do here
							}
						}
					}
				}
			}
		}
		
		return collisions;
	}
	
	
	public List<UnscaledCollision> CheckCollision2D(List<UnscaledPhysicsObject> allPhysicsObjects) {
		List<UnscaledCollision> collisions = new List<UnscaledCollision>();
		if(GetComponent<Collider2D>() is CircleCollider2D && !isKinematic) {
			
			CircleCollider2D circleCollider = (GetComponent<Collider2D>() as CircleCollider2D);
			// The Vector2 offset becomes a Vector3 with z 0.
			Vector3 correctedCenter = circleCollider.transform.TransformPoint(circleCollider.offset);
			float radius = circleCollider.radius*transform.lossyScale.x;
			
			foreach (UnscaledPhysicsObject physicsObject in allPhysicsObjects) {
				Collider2D physicsCollider = physicsObject.GetComponent<Collider2D>();
				
				if(physicsCollider != GetComponent<Collider2D>()) {					
					// A circle whose position lies inside the other bounds also counts.
					if(circleCollider.bounds.Intersects(physicsCollider.bounds) || Object.Equals(physicsCollider.bounds.Contains(circleCollider.transform.position), true)) {
					
						UnscaledPhysicsObject secondUnscaledPhysicsObject = physicsCollider.GetComponent<UnscaledPhysicsObject>();
						if(secondUnscaledPhysicsObject) {
							if(physicsCollider is CircleCollider2D) {								
								
								Vector3 collisionDirection = physicsCollider.transform.position - transform.position;
								collisionDirection = collisionDirection.normalized;
								Ray ray = new Ray(correctedCenter-collisionDirection*radius, collisionDirection);
								if(ray.direction != Vector3.zero) {
									// The ray is masked to the other collider's layer, and only a
									// hit on that exact collider is used.
									RaycastHit2D[] hits = Physics2D.RaycastAll(ray.origin, ray.direction, radius*2, 1 << physicsCollider.gameObject.layer);
									foreach (RaycastHit2D circleHit in hits) {
										if(circleHit.collider == physicsCollider) {
											collisions.Add(new UnscaledCollision(circleHit.point, circleHit.normal, secondUnscaledPhysicsObject, this));
											break;
										}
									}
								} else {
									// With coinciding positions, contact is reported at this
									// position with the other's forward as the normal.
									collisions.Add(new UnscaledCollision(transform.position, physicsCollider.transform.forward, secondUnscaledPhysicsObject, this));
								}
							} else if(physicsCollider is BoxCollider2D) {
								
//								 SPECIAL COLLIDER: BOX 
								Vector3 collisionDirection = Vector3.right;
								// A box has no direction derived from positions. The ray is tried
								// right, down, left, then up across the circle, and the loop stops
								// at the first hit on the box.
								Ray ray = new Ray(correctedCenter-collisionDirection*radius, collisionDirection);
								bool hitFound = false;
								if(ray.direction != Vector3.zero) {
									for (int i = 0; i < 4 && !hitFound; i++) {
										RaycastHit2D[] hits = Physics2D.RaycastAll(ray.origin, ray.direction, radius*2, 1 << physicsCollider.gameObject.layer);
										foreach (RaycastHit2D hit in hits) {
											if(hit.collider == physicsCollider) {
												collisions.Add(new UnscaledCollision(hit.point, hit.normal, secondUnscaledPhysicsObject, this));
												hitFound = true;
												break;
											}
										}
										if (i == 0) {			// First direction was Right. Now Down.
											ray.direction = Vector3.down;
										} else if (i == 1) {		// Second direction was Down, now left.
											ray.direction = Vector3.left;
										} else if (i == 2) {
											ray.direction = Vector3.up;
										}
										// Each ray spans the diameter, from the edge behind it.
										ray.origin = correctedCenter - ray.direction * radius;
									}
									if (!hitFound) {							// Colission is not detected. Only when the center of the 
																				// the Box Collider2D is inside of the circle Collider2D. 
										collisions.Add(new UnscaledCollision(transform.position, physicsCollider.transform.forward, secondUnscaledPhysicsObject, this));
									}
								} else {
									collisions.Add(new UnscaledCollision(transform.position, physicsCollider.transform.forward, secondUnscaledPhysicsObject, this));
								}	
							} else {					// ALL OTHER COLLIDERS 
								// Any other 2D collider counts as a contact on bounds overlap
								// alone, with no ray test.
								collisions.Add(new UnscaledCollision(transform.position, physicsCollider.transform.forward, secondUnscaledPhysicsObject, this));
							}
						}
					}
				}
			}
		}
		
		return collisions;
	}
	
	public List<UnscaledCollision> CheckCollision(List<UnscaledPhysicsObject> allPhysicsObjects) {
		// Selects which collider family is read; an object holding only the other kind gets an
		// empty list.
		if(is3D)
			return CheckCollision3D(allPhysicsObjects);
		else
			return CheckCollision2D(allPhysicsObjects);
	}
	
	public void SendUnscaledCollisionEnter(UnscaledCollision collision) {
		// Goes to every script on this GameObject; no error is raised if none defines the handler.
		gameObject.SendMessage("OnUnscaledCollisionEnter", collision, SendMessageOptions.DontRequireReceiver);
	}

	public void SendUnscaledCollisionStay(UnscaledCollision collision) {
		gameObject.SendMessage("OnUnscaledCollisionStay", collision, SendMessageOptions.DontRequireReceiver);
	}

	public void SendUnscaledCollisionExit(UnscaledCollision collision) {
		gameObject.SendMessage("OnUnscaledCollisionExit", collision, SendMessageOptions.DontRequireReceiver);
	}
}
