/*
 * Plays a glass sound, a man's sound and the glass sound again, spaced 0.2 and 0.35 seconds apart,
 * from this object's AudioSource once it starts.
 */
using UnityEngine;
using System.Collections;
using UnityScript;

[System.Serializable]
public class sonidoRecibeBala : MonoBehaviour
{

    public AudioClip sonidoVidrio;
    public AudioClip sonidoHombre;

    public virtual void Start()
    {
        this.StartCoroutine(this.secuenciaSonido());
    }

    public virtual void Update()
    {

    }

    public virtual IEnumerator secuenciaSonido()
    {

        // The volume scale of 10 for glass against 1 for the man's sound makes the glass much
        // louder from the same source.
        this.GetComponent<AudioSource>().PlayOneShot(this.sonidoVidrio, 10f);
        yield return new WaitForSeconds(0.2f);

        this.GetComponent<AudioSource>().PlayOneShot(this.sonidoHombre, 1f);
        yield return new WaitForSeconds(0.35f);

        this.GetComponent<AudioSource>().PlayOneShot(this.sonidoVidrio, 10f);

    }

    public virtual void sonarHombre()
    {

    }

    void  Main()
    {
    }
}
