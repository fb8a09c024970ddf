using UnityEngine;

/// <summary>
/// Reloads "Loading" until the menu level has streamed, then opens the menu once the game level
/// has streamed too.
/// </summary>
public class Loading : MonoBehaviour {

	// Use this for initialization
	void Start () {
        
	}
	
	// Update is called once per frame
	void Update () {
        if (Application.GetStreamProgressForLevel("Menu Principal") != 1.0f)
        {
            Application.LoadLevel("Loading");
        }
        else if (Application.GetStreamProgressForLevel("Universo") == 1.0f)
        {
            Application.LoadLevel("Menu Principal");
        }
	}
}
