using UnityEngine;
/// <summary>
/// Tutorial shown only to players whose best score is below 5.
/// </summary>
public class Tutorial : MonoBehaviour 
{
	//variaveis para movimentacao
	private float tempo;
	public float tempoEscolhido;
	//variavel que controla o texto do tutorial
	private int highScore;
	//variavel para ajustar o texto de aumento atingido
	private int ajuste;
	
	void Start()
	{
		highScore = PlayerPrefs.GetInt ("High Score");
	}
	// Update is called once per frame
	void Update () 
	{
		// The best score is read once in Start, so a new best score reached during play does not
		// change this check.
		if(highScore < 5)
		{
			//contagem do tempo para aparecer o tutorial
			tempo = tempo + Time.deltaTime;	
			if (tempo > tempoEscolhido)
			{
				// Removed after tempoEscolhido seconds.
				Destroy (gameObject);
			}
		}
		else
		{
			Destroy(gameObject);
		}
	}
}
