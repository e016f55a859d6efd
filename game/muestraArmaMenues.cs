/// <summary>
/// Shows one weapon model in a menu scene, chosen by the string saved under the PlayerPrefs key
/// "armaSeleccionada". Start reads that key once per branch and compares it with seven fixed names,
/// one for each GameObject field. A match turns that object and all its children on, and turns the
/// other six off. Because the names are distinct, at most one branch runs. A stored value that
/// matches none of the seven leaves every object as the scene set it. All seven fields must be
/// assigned in the Inspector, since the matching branch calls SetActiveRecursively on each of them.
/// Update does nothing.
/// </summary>
[System.Serializable]
public class muestraArmaMenues : UnityEngine.MonoBehaviour
{
	public UnityEngine.GameObject sniper;
	public UnityEngine.GameObject sniper2;
	public UnityEngine.GameObject sniper3;
	public UnityEngine.GameObject sniper4;
	public UnityEngine.GameObject ametralladoraConMira;
	public UnityEngine.GameObject carabina;
	public UnityEngine.GameObject rifle;
	public virtual void Start()
	{
		// SetActiveRecursively also switches every child, so parts nested under a weapon object
		// follow its state.
		if (UnityEngine.PlayerPrefs.GetString("armaSeleccionada") == "sniper")
		{
			sniper.SetActiveRecursively(true);
			sniper2.SetActiveRecursively(false);
			sniper3.SetActiveRecursively(false);
			sniper4.SetActiveRecursively(false);
			ametralladoraConMira.SetActiveRecursively(false);
			carabina.SetActiveRecursively(false);
			rifle.SetActiveRecursively(false);
		}
		if (UnityEngine.PlayerPrefs.GetString("armaSeleccionada") == "sniper2")
		{
			sniper.SetActiveRecursively(false);
			sniper2.SetActiveRecursively(true);
			sniper3.SetActiveRecursively(false);
			sniper4.SetActiveRecursively(false);
			ametralladoraConMira.SetActiveRecursively(false);
			carabina.SetActiveRecursively(false);
			rifle.SetActiveRecursively(false);
		}
		if (UnityEngine.PlayerPrefs.GetString("armaSeleccionada") == "sniper3")
		{
			sniper.SetActiveRecursively(false);
			sniper2.SetActiveRecursively(false);
			sniper3.SetActiveRecursively(true);
			sniper4.SetActiveRecursively(false);
			ametralladoraConMira.SetActiveRecursively(false);
			carabina.SetActiveRecursively(false);
			rifle.SetActiveRecursively(false);
		}
		if (UnityEngine.PlayerPrefs.GetString("armaSeleccionada") == "sniper4")
		{
			sniper.SetActiveRecursively(false);
			sniper2.SetActiveRecursively(false);
			sniper3.SetActiveRecursively(false);
			sniper4.SetActiveRecursively(true);
			ametralladoraConMira.SetActiveRecursively(false);
			carabina.SetActiveRecursively(false);
			rifle.SetActiveRecursively(false);
		}
		if (UnityEngine.PlayerPrefs.GetString("armaSeleccionada") == "ametralladoraConMira")
		{
			sniper.SetActiveRecursively(false);
			sniper2.SetActiveRecursively(false);
			sniper3.SetActiveRecursively(false);
			sniper4.SetActiveRecursively(false);
			ametralladoraConMira.SetActiveRecursively(true);
			carabina.SetActiveRecursively(false);
			rifle.SetActiveRecursively(false);
		}
		if (UnityEngine.PlayerPrefs.GetString("armaSeleccionada") == "carabina")
		{
			sniper.SetActiveRecursively(false);
			sniper2.SetActiveRecursively(false);
			sniper3.SetActiveRecursively(false);
			sniper4.SetActiveRecursively(false);
			ametralladoraConMira.SetActiveRecursively(false);
			carabina.SetActiveRecursively(true);
			rifle.SetActiveRecursively(false);
		}
		if (UnityEngine.PlayerPrefs.GetString("armaSeleccionada") == "rifle")
		{
			sniper.SetActiveRecursively(false);
			sniper2.SetActiveRecursively(false);
			sniper3.SetActiveRecursively(false);
			sniper4.SetActiveRecursively(false);
			ametralladoraConMira.SetActiveRecursively(false);
			carabina.SetActiveRecursively(false);
			rifle.SetActiveRecursively(true);
		}
	}
	/// <summary>
	/// The selection is applied only at Start, so a change to the saved key during the scene has no
	/// effect until the object starts again.
	/// </summary>
	public virtual void Update()
	{
	}
}
