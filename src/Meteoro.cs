using UnityEngine;
/// <summary>
/// Meteor that explodes on hitting the ship or other space objects and costs a life unless the ship
/// is invincible.
/// </summary>
public class Meteoro : MonoBehaviour 
{
	Vector2 forca;
	float tempoDecorrido;
	public GameObject player;
	float velocidade;
	public AudioClip clip;
	protected Animator Anim;
	public float tempoExplosao;
	public bool ativaTempo;
	//controla as colisoes
	void OnCollisionEnter2D(Collision2D collision)
	{
		//pega a collisao no objeto que esta sendo colididido
		string nomeObjeto = LayerMask.LayerToName(collision.gameObject.layer); 

		//pega o componente do script
		GameManager gm = player.GetComponent<GameManager>();

		//verifica se a collisao eh com o player
		if (nomeObjeto == "personagem")
		{
			// Starts the explosion timer so the object lives for about 0.25 s while the animation
			// plays.
			ativaTempo = true;
			AudioSource.PlayClipAtPoint(clip, transform.position);
			Anim.Play("Explosao");
			// While invincible the meteor still explodes, but no life is lost and Hit is not
			// called.
			if (gm.invencivel == false)
			{
//-----------------------------------------------------------------------------------------------vibra quando bate no meteoro-----------------------
				Handheld.Vibrate();
				gm.vidas -= 1;
				//altera a posicao do personagem na fase
				gm.Hit();
			}
		}

		//verifica se a collisao eh com a barreira	
		else if(nomeObjeto == "barreira" || nomeObjeto == "passaro" || nomeObjeto == "planeta" || nomeObjeto == "lua" || nomeObjeto == "asteroides" || nomeObjeto == "estrela" || nomeObjeto == "disco voador")
		{
			ativaTempo = true;
			AudioSource.PlayClipAtPoint(clip, transform.position);
			Anim.Play("Explosao");
		}

	}
	// Use this for initialization
	void Start () 
	{
		Anim = GetComponent<Animator> ();
		// The integer overload of Random.Range is used, so the speed is a whole number from -200
		// to -61; the upper bound is excluded.
		velocidade = Random.Range(-200, -60);
		//calculo da forca
		forca.Set(velocidade * Time.deltaTime,velocidade * Time.deltaTime);

		//Pega o nome do objeto do jogo
		player = GameObject.Find("personagem_costas");
		
	}
	
	// Update is called once per frame
	void Update ()
	{
		if (ativaTempo == true)
		{
			tempoExplosao += Time.deltaTime;
			// Destroy runs on each frame after 0.25 s until the object is gone, which Unity
			// tolerates.
			if(tempoExplosao > 0.25f)
			{
				Destroy (gameObject);
			}
		}
		//verifica a posicao y antes de destruir
		if (transform.position.y < player.transform.position.y - 20)
		{
			//destroi o gameobjetc
			Destroy (gameObject);
			// The rest of Update still runs this frame, since Destroy takes effect at the end of
			// the frame.
			tempoDecorrido = 0;
		}
		//incrementa o tempo decorrido
		tempoDecorrido = tempoDecorrido + Time.deltaTime;

//-------------------------------------------------------------------------fisica move a nave do meteoro-----------------
		GetComponent<Rigidbody2D>().AddForce(forca);
		
		
	}
}
