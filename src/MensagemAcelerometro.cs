using UnityEngine;

/// <summary>
/// Accelerometer message screen that logs its view and goes to "Galtarex" after 3 s.
/// </summary>
public class MensagemAcelerometro : MonoBehaviour {

    public float tempo;

	// Use this for initialization
	void Start () {
        if (GoogleAnalytics.instance)
        {
            GoogleAnalytics.instance.LogScreen("Mensagem");
        }
	}
	
	// Update is called once per frame
	void Update () {

        tempo += Time.deltaTime;
        if (tempo > 3)
        {
            Application.LoadLevel("Galtarex");
        }
	}
}
