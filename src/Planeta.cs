using UnityEngine;
//controla os planetas
public class Planeta : MonoBehaviour 
{
	//velocidade de rotacao do planeta
	private float velocidadeRotacao;
	/// <summary>
	/// Planets are destroyed on meeting planets, moons or asteroids; "asteroides" is already
	/// handled by the first branch.
	/// </summary>
	void OnCollisionEnter2D(Collision2D collision)
	{
		//pega a layer que esta sendo colidida
		string nomeObjeto = LayerMask.LayerToName(collision.gameObject.layer); 
		
		//verifica se sao os planetas que estao colidindo dentro da layer
		if (nomeObjeto == "planeta" || nomeObjeto == "asteroides" )
		{
			//destroi o gameobjetc
			Destroy (gameObject);
			
		}

		//verifica se sao as luas que estao colidindo dentro da layer
		else if (nomeObjeto == "lua" || nomeObjeto == "asteroides" )
		{
			//destroi o gameobjetc
			Destroy (gameObject);
			
		}
		
	}

	// Use this for initialization
	void Start () 
	{
		//velocidade de rotacao em valores aleatorios
		velocidadeRotacao = Random.Range(1f, 5f);
	}
	
	// Update is called once per frame
	void Update () 
	{
		//rotaciona o planeta, em suas diferentes velocidades
		transform.Rotate(0, 0, velocidadeRotacao * Time.deltaTime);
	}
}
