using UnityEngine;

/// <summary>
/// The shake object lives only while GameManager reports music 3, which Passaro sets.
/// </summary>
public class TremeTela : MonoBehaviour 
{
	//cria um player
	public GameObject player;
	// Use this for initialization
	void Start () 
	{
		//pega o nome do objeto do jogo
		player = GameObject.Find("personagem_costas");
	}
	
	// Update is called once per frame
	void Update ()
	{
		//pega o componente do script
		GameManager gm = player.GetComponent<GameManager>();

		if (gm.musicaEscolhida != 3) 
		{
			Destroy(gameObject);
		}
	}
}
