/*
 * Hides this panel on Escape and, on revoke, passes false to saveConsentAccepted; each action
 * raises the static manejadorSonidosCamara.huboSwich flag.
 */
using UnityEngine;

public class gdpr_consent : MonoBehaviour {

	public gdpr_consent() {
	}

	public virtual void Start()
	{
	}

	public virtual void Update()
	{

		if (Input.GetKeyDown(KeyCode.Escape))
		{
			manejadorSonidosCamara.huboSwich = true;
			// Deactivating stops Update, so Escape is only checked while the panel is shown.
			gameObject.SetActive(false);
		}

	}

	public virtual void revokeConsent()
	{
		manejadorSonidosCamara.huboSwich = true;
		global::AlbeTix.IxviRo.IxviRo.GetInstance().saveConsentAccepted(false);

	}

	public virtual void ruidoSwich()
	{
		manejadorSonidosCamara.huboSwich = true;
	}

}
