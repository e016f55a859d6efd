/// <summary>
/// Spins its object for a menu view and lets a one-finger drag turn it. The spin speed deltax
/// starts at 3 and is replaced by the horizontal drag delta, clamped to ±7. When there is no touch,
/// a speed beyond ±3 eases back toward ±3 at 2 units per second. Start sets the limit of the
/// right-hand strip of the screen where drags are ignored. OnGUI shows the touch values only when
/// activoDebug is on.
/// </summary>
[System.Serializable]
public class rotador : UnityEngine.MonoBehaviour
{
	public float velocidad;
	public UnityEngine.GUISkin menuSkin;
	public float velocidadRocacion;
	public float pitch;
	public float yaw;
	public float comienzoZonaMuertaH;
	public float posicionTouchX;
	public float posicionTouchY;
	public float AnchoPantalla;
	public float speed = 0.1f;
	public float posX;
	public float posY;
	public bool activoDebug;
	public float deltax;
	public float deltay;
	virtual public void Start()
	{
		AnchoPantalla = UnityEngine.Screen.width;
		// The margin shrinks on narrower screens: 1920 pixels gives 1720, and 800 gives 750. A
		// width of exactly 900 first gets 760, then 850 from the last test.
		if (AnchoPantalla >= 2200)
		{
			comienzoZonaMuertaH = AnchoPantalla - 300;
		}
		if ((AnchoPantalla < 2200) && (AnchoPantalla >= 1300))
		{
			comienzoZonaMuertaH = AnchoPantalla - 200;
		}
		if ((AnchoPantalla < 1300) && (AnchoPantalla >= 900))
		{
			comienzoZonaMuertaH = AnchoPantalla - 140;
		}
		if ((AnchoPantalla < 1300) && (AnchoPantalla >= 900))
		{
			comienzoZonaMuertaH = AnchoPantalla - 140;
		}
		if (AnchoPantalla <= 900)
		{
			comienzoZonaMuertaH = AnchoPantalla - 50;
		}
		posX = 0;
		posY = 0;
		deltax = 3;
	}
	virtual public void Update()
	{
		// The turn is -deltax × 10 degrees per second around the local Y axis.
		this.transform.Rotate(0,-deltax * 10 * UnityEngine.Time.deltaTime,0);
		// Speeds between -3 and 3 are not decayed, so a slow drag of 1 keeps spinning at that
		// rate. A speed of 7 reaches 3 after 2 seconds.
		if (deltax > 3)
		{
			deltax -= 2 * UnityEngine.Time.deltaTime;
		}
		if (deltax < -3)
		{
			deltax += 2 * UnityEngine.Time.deltaTime;
		}
		if (UnityEngine.Input.touchCount > 0)
		{
			UnityEngine.Vector2 touchDeltaPosition;
			if (UnityEngine.Input.GetTouch(0).phase == UnityEngine.TouchPhase.Moved)
			{
				touchDeltaPosition = UnityEngine.Input.GetTouch(0).deltaPosition;
				UnityEngine.Vector2 touchPosition;
				touchPosition = UnityEngine.Input.GetTouch(0).position;
				deltax = touchDeltaPosition.x;
				deltay = touchDeltaPosition.y;
				// Only the stored spin speed is clamped; the immediate drag rotation below uses
				// the raw deltas.
				if (deltax >= 7)
				{
					deltax = 7;
				}
				if (deltax <= -7)
				{
					deltax = -7;
				}
				posX = touchPosition.x;
				posY = touchPosition.y;
				// Drags that start to the right of comienzoZonaMuertaH still set the spin speed
				// but do not turn the object directly.
				if (touchPosition.x <= comienzoZonaMuertaH)
				{
					this.transform.Rotate(touchDeltaPosition.y * speed * UnityEngine.Time.deltaTime * 80,-touchDeltaPosition.x * speed * UnityEngine.Time.deltaTime * 80,0);
				}
				// Returning skips the second spin below for moving-touch frames.
				return;
			}
		}
		// On frames without a moving touch, this turn is added to the one at the top, so the idle
		// spin is 20 × deltax degrees per second. With deltax at 3 that is 60 degrees per second.
		this.transform.Rotate(0,-deltax * 10 * UnityEngine.Time.deltaTime,0);
	}
	public virtual void TocaYseMueve()
	{
	}
	public virtual void OnGUI()
	{
		if (activoDebug)
		{
			UnityEngine.GUI.skin = menuSkin;
			UnityEngine.GUI.Label(new UnityEngine.Rect(50,2,1200,100),"Debug en Touch script camara");
			UnityEngine.GUI.Label(new UnityEngine.Rect(50,50,199,100),"x: " + posX);
			UnityEngine.GUI.Label(new UnityEngine.Rect(50,80,199,100),"y: " + posY);
			UnityEngine.GUI.Label(new UnityEngine.Rect(50,120,1200,100),"Ancho Pantalla: " + AnchoPantalla.ToString("f1"));
			UnityEngine.GUI.Label(new UnityEngine.Rect(50,180,1200,100),"ComienzoZonaMuerta: " + comienzoZonaMuertaH.ToString("f1"));
			UnityEngine.GUI.Label(new UnityEngine.Rect(50,280,1200,100),"desplaz vert: " + deltay.ToString("f2"));
			UnityEngine.GUI.Label(new UnityEngine.Rect(50,380,1200,100),"desplaz hor: " + deltax.ToString("f2"));
		}
	}
}
