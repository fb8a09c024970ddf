/*
 * Draws an IMGUI pause toggle in the bottom-right corner once tempoTutorial passes 13 seconds.
 * While paused, it shows continue and quit buttons, and Update holds Time.timeScale at 0.
 */
using UnityEngine;

public class BotaoPause : MonoBehaviour {
#region Public Fields

    public string PublisherId = string.Empty;

    #endregion
	public Texture2D ImagemPause;
    public bool pausou;
	public GUIStyle customStyle;
	public Texture2D ImagemContinuar;
    public Texture2D ImagemSair;
	public float tamanhoPauseScale;
	public float tamanhoBotaoPauseScale;
	public float tempoTutorial;
    public int highScore;
	// Use this for initialization
	void Start () {
		
		// A missing key reads as 0. Players above 5 start at 13 seconds, so the button appears
		// almost at once.
		highScore = PlayerPrefs.GetInt("High Score");
		// Screen.width/100 is integer division: a 1080 pixel wide screen gives 10 * 8 = 80 pixels.
		tamanhoPauseScale = Screen.width/100 * 8;
		tamanhoBotaoPauseScale = Screen.width/100 * 8;
		if(highScore > 5){ 
		tempoTutorial = 13;
		}
		
	}
	
	// Update is called once per frame
	void Update () {
	
		tempoTutorial = tempoTutorial + Time.deltaTime;
		// OnGUI only flips pausou, and this check applies it to timeScale on the next Update.
		if (pausou){
			
			Time.timeScale = 0f;		
			
		}else{
			
			Time.timeScale = 1f;		
		}
	
	}
	
	#region OnGUI
	void OnGUI() {
        
	
	
	if(tempoTutorial > 13){
	
    if(GUI.Button(new Rect(Screen.width - Screen.width/100 * 12, Screen .height - Screen.width/100 * 12, tamanhoBotaoPauseScale, tamanhoBotaoPauseScale),ImagemPause, customStyle))
	    {
		pausou = !pausou;
	    }
	 
	 
	 
	    if(pausou)
	    {
		    if(GUI.Button(new Rect(Screen.width/2 - Screen.width/100 * 40/2, Screen.height/3, Screen.width/100 * 40, Screen.height/100 * 40),ImagemContinuar, customStyle))
		    {
			    pausou = !pausou;
		    }
	    
		    if(GUI.Button(new Rect(Screen.width/2 - Screen.width/100 * 40/2, Screen.height/3 + Screen.height/100 * 25, Screen.width/100 * 40, Screen.width/100 * 40),ImagemSair, customStyle))
		    {
			    Application.Quit();
		    }
	    
	

	
	    }
	 }    
	}
	#endregion
	
}
