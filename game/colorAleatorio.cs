using UnityEngine;
using UnityScript.Lang;

public class colorAleatorio : MonoBehaviour {

	public Color color0;
	public Color color1;
	public Color color2;
	public Color color3;
	public Color color4;
	public Color color5;
	public Color color6;
	public Color color7;
	public Color color8;

	//dejarcolor
	public bool dejarUnColorFijo;
	public int colorFijo;


	public Color colorElegido; 
	public int opcion;

	// Use this for initialization
	public virtual void Start ()
	{ 
		//25-06-2018 cambie por parseInt para que funcione en iOS
		opcion = UnityScript.Lang.UnityBuiltins.parseInt( UnityEngine.Random.Range(0,9) );

		if(dejarUnColorFijo) //marco true para dejar un color fijo
		 {
			// A fixed choice overrides the random one; a value outside 0 to 8 matches no case and
			// leaves colorElegido unchanged.
			opcion = colorFijo;
		 }
			switch (opcion)
			{
			case 0:
				colorElegido = color0;
				break;

			case 1:
				colorElegido = color1;
				break;

			case 2:
				colorElegido = color2;
				break;

			case 3:
				colorElegido = color3;
				break;

			case 4:
				colorElegido = color4;
				break;

			case 5:
				colorElegido = color5;
				break;

			case 6:
				colorElegido = color6;
				break;

			case 7:
				colorElegido = color7;
				break;

			case 8:
				colorElegido = color8;
				break;
			}
		
		// Only the second material slot is recoloured, so the renderer needs at least two
		// materials.
		gameObject.GetComponent<Renderer>().materials[1].color = colorElegido;

	}
	
	// Update is called once per frame
	public virtual void Update ()
	{
		
	}
}
