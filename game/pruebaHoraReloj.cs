/// <summary>
/// Keeps its object alive across scene loads and records the local time, day of month and second,
/// once, when it starts.
/// </summary>
[System.Serializable]
public class pruebaHoraReloj : UnityEngine.MonoBehaviour
{
	public string theTime;
	public int dia;
	public int segundos;
	public virtual void Start()
	{
		UnityEngine.Object.DontDestroyOnLoad(this.transform.gameObject);
		// These are three separate reads of the clock, so the text and the two numbers can fall on
		// either side of a second boundary.
		theTime = System.DateTime.Now.ToString();
		dia = System.DateTime.Now.Day;
		segundos = System.DateTime.Now.Second;
	}
	public virtual void Update()
	{
	}
}
