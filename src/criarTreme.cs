/*
 * Spawns the treme object once each time GameManager.musicaEscolhida becomes 3. The contador latch
 * rearms whenever the value changes away from 3.
 */
using UnityEngine;

public class CriarTreme : MonoBehaviour {

	public GameObject player;
	public GameObject treme;
    public int contador = 1;

	// Use this for initialization
	void Start () {
		
		player = GameObject.Find("personagem_costas");
	
	}
	
	// Update is called once per frame
	void Update () {
	
		GameManager gameManager  = player.GetComponent<GameManager>();
		
		if(gameManager.musicaEscolhida == 3){
		    
			if(contador == 1){
			
			Instantiate(treme, transform.position, transform.rotation);
			Debug.Log("treme");
			contador++;
			
			}	
		}else{contador = 1;}
	
	}
}
