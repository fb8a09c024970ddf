using UnityEngine;

//controla a vida
public class Vida : MonoBehaviour 
{
	//cria um player
	public GameObject player;
	//cria um controler
	GameManager controller;
	//escolhe um som
	public AudioClip clip;

	//controle das colisoes
	void OnCollisionEnter2D(Collision2D collision)
	{
		//pega a collisao no objeto que esta sendo colididido
		string nomeObjeto = LayerMask.LayerToName(collision.gameObject.layer); 
		
		//verifica se a collisao eh com o player ou com o agente
		//o agente desaparece e aumenta a vida da nave
		if (nomeObjeto == "personagem" || nomeObjeto == "disco voador" ) 
		{
			//pega o componente do script
			GameManager gm = player.GetComponent<GameManager>();
			//aumenta a vida
			gm.vidas += 1;
			//destroi o agente
			Destroy(gameObject);
		}

		//verifica se as estrelas interagem com o firstAid
		if ( nomeObjeto == "meteoro" || nomeObjeto == "asteroides" || nomeObjeto == "estrela" || nomeObjeto == "planeta" || nomeObjeto == "lua" )
		{
			// This check is separate from the one above, so a pickup may be destroyed by either
			// one on a hit.
			Destroy(gameObject);
		}
	}


	/// <summary>
	/// player must be found here before any collision, or GetComponent fails on null.
	/// </summary>
	void Start()
	{
		//pega o nome do objeto do jogo
		player = GameObject.Find("personagem_costas");
		
	}
	// Update is called once per frame
	void Update () 
	{
		
	}
}
