/// <summary>
/// Spawns a copy of sangre, named "sangre", at this object's pose while a trigger tagged "oso"
/// stays in contact, at most one copy per 0.3 seconds of timed frames.
/// </summary>
[System.Serializable]
public class sangradorJugador : UnityEngine.MonoBehaviour
{
	public bool sangrar;
	public UnityEngine.GameObject sangre;
	public float contFloat;
	public virtual void Start()
	{
	}
	public virtual void Update()
	{
		if (sangrar)
		{
			sangrar = false;
			// Time is added only on frames where the flag was set. The counter keeps its value
			// when contact ends, so the next contact can spawn sooner.
			contFloat += UnityEngine.Time.deltaTime;
			if (contFloat > 0.3f)
			{
				contFloat = 0;
				UnityEngine.GameObject clon;
				clon = ((UnityEngine.GameObject)(UnityEngine.Object.Instantiate(sangre,this.transform.position,this.transform.rotation)));
				clon.name = "sangre";
			}
		}
	}
	public virtual void OnTriggerStay( UnityEngine.Collider collisionInfo )
	{
		if (collisionInfo.gameObject.tag == "oso")
		{
			sangrar = true;
		}
	}
}
