/*
 * Rotates the camera with one-finger drags and lets other scripts switch its Camera component off
 * or on through two one-shot static flags. Start sizes a strip along the right edge of the screen,
 * based on screen width, where drags are ignored. Update turns drag deltas into pitch and yaw,
 * turning faster while BOTONERACAMARA.estado is "apuntando". An optional OnGUI overlay shows the
 * last touch position and where the strip starts.
 */
using System;
using UnityEngine;

[Serializable]
public class manejadorCamaraConTouch : MonoBehaviour
{
	public GUISkin menuSkin;

	public float velocidadRocacion;

	public float pitch;

	public float yaw;

	public float comienzoZonaMuertaH;

	public float posicionTouchX;

	public float posicionTouchY;

	public float AnchoPantalla;

	public float speed;

	public float posX;

	public float posY;

	public bool activoDebug;

	[NonSerialized]
	public static bool apagarCamaraGeneral;

	[NonSerialized]
	public static bool prenderCamaraGeneral;

	public manejadorCamaraConTouch()
	{
		speed = 0.1f;
	}

	 void Start()
	{
		prenderCamaraGeneral = false;
		apagarCamaraGeneral = false;
		AnchoPantalla = Screen.width;
		// Sample widths: 2400 puts the strip's start at 2100, 1920 at 1720, 1000 at 860 and 800 at
		// 750. A width of exactly 900 passes both the 900–1300 test and the last test, and the
		// last one wins with 850.
		if (!(AnchoPantalla < 2200f))
		{
			comienzoZonaMuertaH = AnchoPantalla - 300f;
		}
		if (!(AnchoPantalla < 1300f) && !(AnchoPantalla >= 2200f))
		{
			comienzoZonaMuertaH = AnchoPantalla - 200f;
		}
		if (!(AnchoPantalla < 900f) && !(AnchoPantalla >= 1300f))
		{
			comienzoZonaMuertaH = AnchoPantalla - 140f;
		}
		if (!(AnchoPantalla < 900f) && !(AnchoPantalla >= 1300f))
		{
			comienzoZonaMuertaH = AnchoPantalla - 140f;
		}
		if (!(AnchoPantalla > 900f))
		{
			comienzoZonaMuertaH = AnchoPantalla - 50f;
		}
		velocidadRocacion = 5f;
		pitch = 0f;
		yaw = 0f;
		posX = 0f;
		posY = 0f;
	}

	 void Update()
	{
		if (apagarCamaraGeneral)
		{
			apagarCamaraGeneral = false;
			base.GetComponent<Camera>().enabled = false;
		}
		if (prenderCamaraGeneral)
		{
			prenderCamaraGeneral = false;
			base.GetComponent<Camera>().enabled = true;
		}
		// Only the first touch is read, and only in its Moved phase.
		if (Input.touchCount > 0 && Input.GetTouch(0).phase == TouchPhase.Moved)
		{
			Vector2 deltaPosition = Input.GetTouch(0).deltaPosition;
			Vector2 position = Input.GetTouch(0).position;
			posX = position.x;
			posY = position.y;
			if (position.x <= comienzoZonaMuertaH)
			{
				if (BOTONERACAMARA.estado == "apuntando")
				{
					// A 10-pixel horizontal drag at 60 fps gives 10 × 0.1 × (1/60) × 80 ≈ 1.33
					// degrees of yaw, or about 1.53 while aiming. The y delta is negated, so an
					// upward drag tilts the view up.
					base.transform.Rotate(-deltaPosition.y * speed * Time.deltaTime * 80f * 1.15f, deltaPosition.x * speed * Time.deltaTime * 80f * 1.15f, 0f);
				}
				else
				{
					base.transform.Rotate(-deltaPosition.y * speed * Time.deltaTime * 80f, deltaPosition.x * speed * Time.deltaTime * 80f, 0f);
				}
			}
		}
	}

	public virtual void TocaYseMueve()
	{
	}

	 void OnGUI()
	{
		if (activoDebug)
		{
			GUI.skin = menuSkin;
			GUI.Label(new Rect(50f, 2f, 1200f, 100f), "Debug en Touch script camara");
			GUI.Label(new Rect(50f, 50f, 199f, 100f), "x: " + posX);
			GUI.Label(new Rect(50f, 80f, 199f, 100f), "y: " + posY);
			GUI.Label(new Rect(50f, 120f, 1200f, 100f), "Ancho Pantalla: " + AnchoPantalla.ToString("f1"));
			GUI.Label(new Rect(50f, 180f, 1200f, 100f), "ComienzoZonaMuerta: " + comienzoZonaMuertaH.ToString("f1"));
		}
	}
}
