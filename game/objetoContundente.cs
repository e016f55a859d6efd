/*
 * Handles an object that falls when a player bullet hits it. It plays the fall animation, and one
 * second later plays a crash sound and screams once and spawns dust. After 2.5 seconds it marks
 * the level lost if fewer than two prey have been caught. Contact with a "presa"-tagged collider
 * spawns blood prefabs at this object's position.
 */
using UnityEngine;
using System.Collections;
using UnityScript;

[System.Serializable]
public class objetoContundente : MonoBehaviour
{
    private Animator anim;
    public AudioClip sonidoCrash;
    public bool unaVez;
    public GameObject sangre;
    public AudioClip genteGritando;
    public GameObject nubePolvo;

    public virtual void Start()
    {
        // Guards hacerRuido so that repeated hits produce one set of sounds and one dust cloud.
        // Each hit still fires the fall trigger and schedules another loss check.
        this.unaVez = true;
        anim = (Animator)this.GetComponent(typeof(Animator));
    }

    public virtual void Update()
    {
    }

    public virtual void OnTriggerEnter(Collider collisionInfo)
    {
        if (collisionInfo.gameObject.tag == "balaJugador")
        {
            anim.SetTrigger("caer");

            this.StartCoroutine(this.hacerRuido());
            // The loss check waits 2.5 seconds, which gives a prey caught during the fall time to
            // be counted.
            this.StartCoroutine(this.fijarseSiMurio(2.5f));
        }

        if (collisionInfo.gameObject.tag == "presa")
        {
            GameObject newSangre;

            newSangre = (GameObject)Instantiate(this.sangre, transform.position, this.transform.rotation);
            newSangre.name = "sangre";

            newSangre = (GameObject)Instantiate(this.sangre, this.transform.position, this.transform.rotation);
            newSangre.name = "sangre";
        }

    }

    public virtual IEnumerator fijarseSiMurio(float tiempo)
    {
        yield return new WaitForSeconds(tiempo);
        // The count is read when the wait ends. With 1 prey caught the level is lost; with 2 or
        // more nothing happens.
        if (2 > vidasYpuntos.cantPresasAtrapadas)
            vidasYpuntos.perdioNivel = true;
    }

    public virtual IEnumerator hacerRuido()
    {

        yield return new WaitForSeconds(1);

        if (this.unaVez == true)
        {
            this.unaVez = false;
            this.GetComponent<AudioSource>().PlayOneShot(this.sonidoCrash, 1f);
            this.GetComponent<AudioSource>().PlayOneShot(this.genteGritando, 1f);

            GameObject newPolvo;

            newPolvo = (GameObject)Instantiate(this.nubePolvo, this.transform.position, this.transform.rotation);
            newPolvo.name = "polvo";
        }
    }

    void  Main()
    {
    }
}
