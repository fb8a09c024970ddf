/*
 * At Start, makes 50 attempts to place a randomly chosen planet or asteroid prefab at a random
 * point, moving this spawner there first. Attempts within 6 units of the origin on both axes are
 * skipped. Update does nothing.
 */
using UnityEngine;

public class CriarPlanetas : MonoBehaviour {
    private int escolhaDePlaneta;
	public GameObject planeta1;
	public GameObject planeta2;
	public GameObject planeta3;
	public GameObject asteroid;
	public GameObject planeta4;
	public GameObject planeta5;
	public GameObject planeta6;
	public GameObject planeta7;
	public GameObject planeta8;
	private Vector3 posicaoRandomica;
	private float tempoDecorrido = 2f;
	public float intervaloDeTempo = 2f;
	public int posicaoRandomicaMin = -55;
	public int posicaoRandomicaMax = 50;

	// Use this for initialization
	void Start () {
		
		for(int i = 0; i < 50; i++){
		   
		     // Values run from 0 to 10, but only 1 to 9 match a case. A roll of 0 or 10 places
		     // nothing, so about 9 in 11 attempts produce an object.
		     escolhaDePlaneta = Random.Range(0,11);
		    // Coordinates run from -55 to 49, because the integer maximum is excluded.
		    posicaoRandomica.Set(Random.Range(posicaoRandomicaMin, posicaoRandomicaMax), Random.Range(posicaoRandomicaMin, posicaoRandomicaMax), 0f);
		    this.transform.position = posicaoRandomica;
			
	        // A point such as (3, -2) is skipped, while (3, 10) is kept; skipped attempts are not
	        // retried.
	        if(this.transform.position.y < 6 && this.transform.position.y > -6 && this.transform.position.x < 6 && this.transform.position.x > -6){
			 
			 Debug.Log("posiçao proibida");
			 continue;
			 }
			
				switch (escolhaDePlaneta)
		        {	
			       case 1 : Instantiate(planeta1, this.transform.position, this.transform.rotation);
			           break;
			        
			         case 2 : Instantiate(planeta2, this.transform.position, this.transform.rotation);
			           break;
					 
					 case 3 : Instantiate(planeta3, this.transform.position, this.transform.rotation);
			           break;
					 
					 // Case 4 places the asteroid prefab, so planeta4 to planeta8 sit on cases 5
					 // to 9.
					 case 4 : Instantiate(asteroid, this.transform.position, this.transform.rotation);
			           break;
			       
			         case 5 : Instantiate(planeta4, this.transform.position, this.transform.rotation);
			           break; 
			           
			         case 6 : Instantiate(planeta5, this.transform.position, this.transform.rotation);
			           break;
			           
			         case 7 : Instantiate(planeta6, this.transform.position, this.transform.rotation);
			           break;
			         
			         case 8 : Instantiate(planeta7, this.transform.position, this.transform.rotation);
			           break;
			         
			         case 9 : Instantiate(planeta8, this.transform.position, this.transform.rotation);
			           break;
		        }
		}
	}
	
	// Update is called once per frame
	void Update () {
	
		
	}
}
