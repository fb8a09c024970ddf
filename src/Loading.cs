using UnityEngine;

/// <summary>
/// Each frame this reloads "Loading" based on the stream progress of the menu and game levels.
/// </summary>
public class Loading : MonoBehaviour {

	// Use this for initialization
	void Start () {
        
	}
	
	// Update is called once per frame
	void Update () {
        if ((Application.GetStreamProgressForLevel("Menu Principal") != 1.0f))
        {
            Application.LoadLevel("Loading");
        }
        else if ((Application.GetStreamProgressForLevel("Universo") == 1.0f))
        {
            Application.LoadLevel("Loading");
        }
	}
}
