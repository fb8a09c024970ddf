/*
 * Draws the current score and the high score, each followed by a star icon, with immediate-mode
 * GUI in the lower right of the screen. Start reads both scores from PlayerPrefs once and logs the
 * screen to analytics. OnGUI then redraws them on every GUI call, choosing one of four fixed
 * layouts by screen height. Each layout sets the shared font size and places the labels at fixed
 * pixel offsets from the right edge and at a percentage of height from the bottom. It moves the
 * star according to how many digits the score has.
 */
using UnityEngine;
using UnityEngine.UI;

public class MenuPrincipal : MonoBehaviour
{

	/// <summary>
	/// Filled from the "High Score" PlayerPrefs key in Start; OnGUI only reads it.
	/// </summary>
	public int highScore;
	/// <summary>
	/// Filled from "Score Atual" in Start; OnGUI only displays it and never writes it back.
	/// </summary>
	public int scoreAtual;
	public string highScoreHUD;
	public string scoreAtualHUD;
	/// <summary>
	/// Style for both score labels; OnGUI overwrites its fontSize on every call, so a size set in
	/// the Inspector does not survive.
	/// </summary>
	public GUIStyle fonteGrande;
	private GUIText fonte;
	public Texture2D estrela;
	public string PublisherId = string.Empty;


	/// <summary>
	/// Every call recomputes all rects from the current Screen size, so a change in resolution
	/// shows up on the next call.
	/// </summary>
	void OnGUI()
	{
//-----------------------------------------------------------jogo em portatil pequeno--------------------------------------------------------------------------
		if(Screen.height < 400)
		{
			// Height under 400 selects the smallest layout; the else-if chain gives each height
			// exactly one branch, e.g. 599 takes the 25-point layout.
			fonteGrande.fontSize = 15;
			//score atual
			scoreAtualHUD = scoreAtual.ToString ();
			// Screen.height/100 is integer division and truncates first: at height 350 this gives
			// 3*25 = 75 and y = 275, not 262.5.
			GUI.Label (new Rect (Screen.width - 180, Screen.height - ((Screen.height/100)*25), 100, 100), "PLACAR ATUAL: " + scoreAtual, fonteGrande);
			
			// The star's offset from the right edge shrinks as the score gains digits (50, 30, 25
			// pixels), so the star sits past the longer number; negative scores take this first
			// case.
			if (scoreAtual<10)
				GUI.Label(new Rect(Screen.width - 50, Screen.height - 
				((Screen.height/100)*29), 30, 30), estrela);
			
			if (scoreAtual>=10 && scoreAtual<100)
				GUI.Label(new Rect(Screen.width - 30, Screen.height - 
				           ((Screen.height/100)*29), 30, 30), estrela);
			
			if (scoreAtual>=100)
				GUI.Label(new Rect(Screen.width - 25, Screen.height - 
				           ((Screen.height/100)*29), 30, 30), estrela);
			
			//high score

			highScoreHUD = highScore.ToString ();
			// The high score row sits lower, at 18% of the truncated height instead of 25%, and
			// its star is at 22%.
			GUI.Label (new Rect (Screen.width - 180, Screen.height - ((Screen.height/100)*18), 100, 100), "MAIOR PLACAR: " + highScore, fonteGrande);

			if (highScore<10)
				GUI.Label(new Rect(Screen.width - 55, Screen.height - 
				((Screen.height/100)*22), 30, 30), estrela);
			
			if (highScore>=10 && highScore<100)
				GUI.Label(new Rect(Screen.width - 35, Screen.height - 
				((Screen.height/100)*22), 30, 30), estrela);
			
			if (highScore>=100)
				GUI.Label(new Rect(Screen.width - 30, Screen.height - 
				((Screen.height/100)*22), 30, 30), estrela);
		}

//-----------------------------------------------------------jogo em portatil medio--------------------------------------------------------------------------		
		else if (Screen.height < 600)
		{
			// Heights 400 to 599: at 480, 480/100 = 4, so the current score is at y = 480 - 112 =
			// 368 and its star at y = 480 - 128 = 352.
			fonteGrande.fontSize = 25;
			//score atual
			scoreAtualHUD = scoreAtual.ToString ();
			GUI.Label (new Rect (Screen.width - 310, Screen.height - ((Screen.height/100)*28), 100, 100), "PLACAR ATUAL: " + scoreAtual, fonteGrande);
			
			if (scoreAtual<10)
				GUI.Label(new Rect(Screen.width - 60, Screen.height - 
				           ((Screen.height/100)*32), 50, 50), estrela);
			
			if (scoreAtual>=10 && scoreAtual<100)
				GUI.Label(new Rect(Screen.width - 50, Screen.height - 
				           ((Screen.height/100)*32), 50, 50), estrela);
			
			if (scoreAtual>=100)
				GUI.Label(new Rect(Screen.width - 45, Screen.height - 
				           ((Screen.height/100)*32), 50, 50), estrela);
			
			//high score
			highScoreHUD = highScore.ToString ();
			GUI.Label (new Rect (Screen.width - 310, Screen.height - ((Screen.height/100)*20), 100, 100), "MAIOR PLACAR: " + highScore, fonteGrande);

			if (highScore<10)
				GUI.Label(new Rect(Screen.width - 70, Screen.height - 
				           ((Screen.height/100)*24), 50, 50), estrela);
			
			if (highScore>=10 && highScore<100)
				GUI.Label(new Rect(Screen.width - 50, Screen.height - 
				           ((Screen.height/100)*24), 50, 50), estrela);
			
			if (highScore>=100)
				GUI.Label(new Rect(Screen.width - 45, Screen.height - 
				           ((Screen.height/100)*24), 50, 50), estrela);

		}

//-----------------------------------------------------------jogo em uma tablet 7p--------------------------------------------------------------------------		
		else if (Screen.height < 800)
		{
			// Heights 600 to 799: at 720, 7*24 = 168 puts the current score at y = 552, and 7*17 =
			// 119 puts the high score at y = 601.
			fonteGrande.fontSize = 30;
			//score atual
			scoreAtualHUD = scoreAtual.ToString ();
			GUI.Label (new Rect (Screen.width - 360, Screen.height - ((Screen.height/100)*24), 100, 100), "PLACAR ATUAL: " + scoreAtual, fonteGrande);
			
			if (scoreAtual<10)
				GUI.Label(new Rect(Screen.width - 90, Screen.height - 
				           ((Screen.height/100)*27), 50, 50), estrela);
			
			if (scoreAtual>=10 && scoreAtual<100)
				GUI.Label(new Rect(Screen.width - 70, Screen.height - 
				           ((Screen.height/100)*27), 50, 50), estrela);
			
			if (scoreAtual>=100)
				GUI.Label(new Rect(Screen.width - 65, Screen.height - 
				           ((Screen.height/100)*27), 50, 50), estrela);

			//high score
			highScoreHUD = highScore.ToString ();
			GUI.Label (new Rect (Screen.width - 360, Screen.height - ((Screen.height/100)*17), 100, 100), "MAIOR PLACAR: " + highScore, fonteGrande);

			if (highScore<10)
				GUI.Label(new Rect(Screen.width - 90, Screen.height - 
				           ((Screen.height/100)*20), 50, 50), estrela);
			
			if (highScore>=10 && highScore<100)
				GUI.Label(new Rect(Screen.width - 70, Screen.height - 
				           ((Screen.height/100)*20), 50, 50), estrela);
			
			if (highScore>=100)
				GUI.Label(new Rect(Screen.width - 65, Screen.height - 
				           ((Screen.height/100)*20), 50, 50), estrela);
		}

//-----------------------------------------------------------jogo em uma tablet 10p--------------------------------------------------------------------------
		else
		{
			// Every height of 800 or more shares this layout, so very tall screens get the same
			// pixel offsets and 35-point font.
			fonteGrande.fontSize = 35;
			//score atual
			scoreAtualHUD = scoreAtual.ToString ();
			GUI.Label (new Rect (Screen.width - 470, Screen.height - ((Screen.height/100)*24), 100, 100), "PLACAR ATUAL: " + scoreAtual, fonteGrande);
			
			if (scoreAtual<10)
				GUI.Label(new Rect(Screen.width - 170, Screen.height - 
				           ((Screen.height/100)*26), 50, 50), estrela);
			
			if (scoreAtual>=10 && scoreAtual<100)
				GUI.Label(new Rect(Screen.width - 150, Screen.height - 
				           ((Screen.height/100)*26), 50, 50), estrela);
			
			if (scoreAtual>=100)
				GUI.Label(new Rect(Screen.width - 145, Screen.height - 
				           ((Screen.height/100)*26), 50, 50), estrela);
			
			//high score
			highScoreHUD = highScore.ToString ();
			GUI.Label (new Rect (Screen.width - 470, Screen.height - ((Screen.height/100)*17), 100, 100), "MAIOR PLACAR: " + highScore, fonteGrande);
			
			if (highScore<10)
				GUI.Label(new Rect(Screen.width - 170, Screen.height - 
				           ((Screen.height/100)*19), 50, 50), estrela);
			
			if (highScore>=10 && highScore<100)
				GUI.Label(new Rect(Screen.width - 150, Screen.height - 
				           ((Screen.height/100)*19), 50, 50), estrela);
			
			if (highScore>=100)
				GUI.Label(new Rect(Screen.width - 145, Screen.height - 
				           ((Screen.height/100)*19), 50, 50), estrela);
		}

		
	}

	// Use this for initialization
	void Start ()
	{
		// PlayerPrefs.GetInt returns 0 for a missing key, so a first run shows zero for both
		// scores.
		highScore = PlayerPrefs.GetInt ("High Score");
		scoreAtual = PlayerPrefs.GetInt ("Score Atual");
//-----------------------------------------------------------analytics de google--------------------------------------------------------------------
		if (GoogleAnalytics.instance) 
		{
			// The guard skips logging when GoogleAnalytics.instance is unset.
			GoogleAnalytics.instance.LogScreen("Menu Principal");
		}

	}


	// Update is called once per frame
	void Update ()
	{

	}
}
