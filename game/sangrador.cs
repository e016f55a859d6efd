/// <summary>
/// Spawns a copy of the sangre prefab, named "sangre", at this object's position and rotation when
/// a trigger tagged "balaJugador" enters. The trigger only sets a flag, and the next Update clears
/// it and spawns, so several hits before one frame give one copy.
/// </summary>
[System.Serializable]
public class sangrador : UnityEngine.MonoBehaviour
{
	public bool sangrar;
	public UnityEngine.GameObject sangre;
	public virtual void Start()
	{
	}
	public virtual void Update()
	{
		if (sangrar)
		{
			sangrar = false;
			UnityEngine.GameObject clon;
			clon = ((UnityEngine.GameObject)(UnityEngine.Object.Instantiate(sangre,this.transform.position,this.transform.rotation)));
			clon.name = "sangre";
		}
	}
	public virtual void OnTriggerEnter( UnityEngine.Collider collisionInfo )
	{
		if (collisionInfo.gameObject.tag == "balaJugador")
		{
			sangrar = true;
		}
	}
}
