using UnityEngine;

/// <summary>
/// Splash screen that logs its view and goes to the main menu after 3 s.
/// </summary>
public class GaltaRex : MonoBehaviour {

    public float tempo;

	// Use this for initialization
	void Start () {
        if (GoogleAnalytics.instance)
        {
            GoogleAnalytics.instance.LogScreen("Galtarex");
        }
	}
	
	// Update is called once per frame
	void Update () {

        tempo += Time.deltaTime;
        if (tempo > 3)
        {
            Application.LoadLevel("Menu Principal");
        }
	}
}
