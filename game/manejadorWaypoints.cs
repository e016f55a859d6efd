/*
 * Switches between two sets of three waypoints based on the static estadoDePresa. In "enEspera"
 * the escape set is active and the waiting set is hidden; in "escapando" it is the reverse. The
 * check runs every frame, so any script can change the string, and any other value leaves the
 * objects as they are.
 */
using UnityEngine;

[System.Serializable]
public class manejadorWaypoints : MonoBehaviour {

public GameObject waypointEspera1;
public GameObject waypointEspera2;
public GameObject waypointEspera3;
public GameObject waypointEscape1;
public GameObject waypointEscape2;
public GameObject waypointEscape3;
	    public static string estadoDePresa;

	// Use this for initialization
	public void Start () {
	estadoDePresa="enEspera";
	}
	
	// Update is called once per frame
	public void Update () {
	
		if (estadoDePresa == "enEspera")
		{		
		waypointEspera1.SetActiveRecursively(false);
		waypointEspera2.SetActiveRecursively(false);
		waypointEspera3.SetActiveRecursively(false);
		waypointEscape1.SetActiveRecursively(true);
		waypointEscape2.SetActiveRecursively(true);
		waypointEscape3.SetActiveRecursively(true);
	}
		
		if (estadoDePresa == "escapando")
		{	waypointEspera1.SetActiveRecursively(true);
			waypointEspera2.SetActiveRecursively(true);
			waypointEspera3.SetActiveRecursively(true);
			waypointEscape1.SetActiveRecursively(false);
			waypointEscape2.SetActiveRecursively(false);
			waypointEscape3.SetActiveRecursively(false);
		}
	}
}
