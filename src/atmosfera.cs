/*
 * While a collider is inside this trigger, pulls the personagem_costas object toward this object
 * on each axis at gravidade units per second.
 */
using UnityEngine;

public class Atmosfera : MonoBehaviour {

	public bool ativo;
	public GameObject player;
	public float gravidade = 3;
	public float tempoAtivo;
	
	void OnTriggerEnter2D(Collider2D collider){
	
		ativo = true;
	
	}
	
	void OnTriggerExit2D(Collider2D collider){
	
		ativo = false;
	
	}

	// Use this for initialization
	void Start () {
		
		player = GameObject.Find("personagem_costas");
	
	}
	
	// Update is called once per frame
	void Update () {
	
		// tempoAtivo counts from Start whatever the trigger state and is reset about every 3
		// seconds, switching the pull off even while a collider is still inside; only a fresh
		// enter turns it back on.
		tempoAtivo = tempoAtivo + Time.deltaTime;
		if(tempoAtivo > 3){
		
		ativo = false;
		tempoAtivo = 0;		
		}
		
	  if(ativo){
	  
		if (this.transform.position.x < player.transform.position.x){
		
			player.transform.Translate(-gravidade * Time.deltaTime, 0, 0);	
		
		}
		
		if (this.transform.position.x > player.transform.position.x){
		
			player.transform.Translate(gravidade * Time.deltaTime, 0, 0);	
		
		}
		
		if (this.transform.position.y < player.transform.position.y){
		
			player.transform.Translate(0, -gravidade * Time.deltaTime, 0);	
		
		}
		
		if (this.transform.position.y > player.transform.position.y){
		
			player.transform.Translate(0, gravidade * Time.deltaTime, 0);	
		
		}		
		
		
	  }	
	
	}
}
