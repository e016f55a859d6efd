/*
 * Gives a prop a health pool that player bullets wear down and, at zero or below, swaps the prop
 * for an explosion and optional fires. Each hit's damage comes from PlayerPrefs: the saved
 * armaSeleccionada name picks which saved bullet value to subtract and by what factor, so those
 * keys must be written before a hit counts. On death it may set
 * manejadorSonidosCamara.huboExplosion and increment vidasYpuntos.cantPresasAtrapadas, both static
 * members, then spawns the effects and destroys itself.
 */
using UnityEngine;
using UnityScript;

/// <summary>
/// Prop with a health value that explodes once bullet damage brings it to zero or below.
/// </summary>
[System.Serializable]
public class objetosExplosivos : MonoBehaviour
{
    public GameObject explosion;
    public GameObject incendio;
    public GameObject incendioPerdura;
    public bool dejarIncendio;
    public bool dejarIncedioPerdurable;
    public AudioClip exploSound;
    public bool sumarPresaAlExplotar;
    [TooltipAttribute("cantidad de energia hasta que explote recordad que las balas basicas quitan de a 10, luego 20 la carabina y varias y luego eso x2")]
    public int cantVida;

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
    }

    public virtual void OnTriggerEnter(Collider collisionInfo)
    {
        // Only colliders tagged balaJugador do damage, and the tag must match exactly. The weapon
        // checks below are separate ifs, but the names differ, so at most one matches. An unknown
        // name subtracts nothing, and a bullet key that was never saved reads as 0, so such hits
        // never destroy the prop.
        if (collisionInfo.gameObject.tag == "balaJugador")
        {

            // Damage depends on the saved weapon; most reuse the carbine value, with multipliers
            // of 2, 3 or 4, e.g. a carbine value of 20 makes rifleModerno1 deal 80.
            if (PlayerPrefs.GetString("armaSeleccionada") == "sniper")
                cantVida -= PlayerPrefs.GetInt("valorBalaSniper");

            if (PlayerPrefs.GetString("armaSeleccionada") == "carabina")
                cantVida -= PlayerPrefs.GetInt("valorBalaCarabina");

            if (PlayerPrefs.GetString("armaSeleccionada") == "rifle")
                cantVida -= PlayerPrefs.GetInt("valorBalaRifle");

            // sniper4 reuses the carbine value with no multiplier, while sniper and rifle read
            // keys of their own.
            if (PlayerPrefs.GetString("armaSeleccionada") == "sniper4")
                cantVida -= PlayerPrefs.GetInt("valorBalaCarabina");

            if (PlayerPrefs.GetString("armaSeleccionada") == "ametralladoraConMira")
                cantVida -= PlayerPrefs.GetInt("valorBalaCarabina") * 2;

            if (PlayerPrefs.GetString("armaSeleccionada") == "sniper2")
                cantVida -= PlayerPrefs.GetInt("valorBalaCarabina") * 2;

            if (PlayerPrefs.GetString("armaSeleccionada") == "sniper3")
                cantVida -= PlayerPrefs.GetInt("valorBalaCarabina") * 2;

            if (PlayerPrefs.GetString("armaSeleccionada") == "sniper5")
                cantVida -= PlayerPrefs.GetInt("valorBalaCarabina") * 2;

            if (PlayerPrefs.GetString("armaSeleccionada") == "sniper6")
                cantVida -= PlayerPrefs.GetInt("valorBalaCarabina") * 2;


            // Triples the carbine value: with 20 it deals 60, so a cantVida of 50 drops to -10 in
            // one hit and explodes.
            if (PlayerPrefs.GetString("armaSeleccionada") == "rifleCalsico1")
                cantVida -= PlayerPrefs.GetInt("valorBalaCarabina") * 3;

            if (PlayerPrefs.GetString("armaSeleccionada") == "rifleModerno1")
                cantVida -= PlayerPrefs.GetInt("valorBalaCarabina") * 4;



            // Values already below zero also trigger, and the object is destroyed, so it explodes
            // once.
            if (cantVida <= 0)
            {
                // The explosion sound flag is set only when effects sound is on.
                if (PlayerPrefs.GetString("fxSound") == "SI")
                    manejadorSonidosCamara.huboExplosion = true;

                if (this.sumarPresaAlExplotar)
                    vidasYpuntos.cantPresasAtrapadas++;

                GameObject newExplosion;

                newExplosion = (GameObject)Instantiate(this.explosion, this.transform.position, this.transform.rotation);
                // Instantiate names the copy with a (Clone) suffix, and renaming gives it a fixed
                // name.
                newExplosion.name = "explosionOndaExpansiva";

                // The two fire flags are independent, so both fires may spawn. Each prefab field
                // must be assigned when its flag is on, or Instantiate fails.
                if (this.dejarIncendio)
                {
                    GameObject newIncendio;

                    newIncendio = (GameObject)Instantiate(this.incendio, this.transform.position, this.transform.rotation);
                    newIncendio.name = "incendioDespExplosion";
                }

                if (dejarIncedioPerdurable)
                {
                    GameObject newIncendio;

                    newIncendio = (GameObject)Instantiate(this.incendioPerdura, this.transform.position, this.transform.rotation);
                    newIncendio.name = "incendioPerdura";
                }

                
                // Only the prop is removed; the explosion and fires are separate scene objects and
                // stay, and the bullet is not touched here.
                UnityEngine.Object.Destroy(this.gameObject);
            }



        }

    }

    void  Main()
    {
    }
}
