// Stand-in for an asset-store class, WaypointMover: nine animal scripts keep a field of it and never
// call it, so it is an empty component.
using UnityEngine;

public class WaypointMover : MonoBehaviour { }
