/*
 * Drives an asteroid that spins and drifts at a random velocity, and explodes when it hits
 * something. A hit on the player's layer plays a sound and an explosion animation and, unless the
 * GameManager reports invincibility, vibrates and takes a life. Hits on other layers destroy it at
 * once. The file also declares an empty attribute that takes a Type.
 */
using UnityEngine;
using System;
public sealed class MonoPInvokeCallbackAttribute : Attribute
{
	public MonoPInvokeCallbackAttribute(Type type)
	{
	}
}
public class Asteroide : MonoBehaviour {

	private float randomicoX;
	private float randomicoY;
	
	public AudioClip clip; 
	public float tempoExplosao;
	public bool ativaTempo;
	protected Animator Anim;	
	public GameObject player;
	
	

	/// <summary>
	/// The GameManager is read from the player object found in Start.
	/// </summary>
	void OnCollisionEnter2D(Collision2D collision) {
		
		
		string layer = LayerMask.LayerToName(collision.gameObject.layer);
		GameManager gameManager  = player.GetComponent<GameManager>();
		if(layer == "personagem"){
		
	    // Setting ativaTempo starts the 0.25 second countdown in Update instead of destroying now,
	    // which leaves time for the explosion animation.
	    ativaTempo = true;	
		AudioSource.PlayClipAtPoint(clip, transform.position);
		Anim.Play("Explosao");	
		
		if(!gameManager.invencivel){
		
		Handheld.Vibrate();
		gameManager.vidas--;
		gameManager.Hit();
		}
			
		
		}
		
		// Against these layers the object is destroyed in the same frame, so the countdown never
		// runs.
		if(layer == "passaro" || layer == "planeta" || layer == "lua" || layer == "disco voador"){
		
			ativaTempo = true;	
	        AudioSource.PlayClipAtPoint(clip, transform.position);
		    Anim.Play("Explosao");
            Destroy(this.gameObject);		
		
		
		}
	   
	}

	// Use this for initialization
	void Start () {
		
		// Each velocity component lies between -0.6 and 0.6 units per second.
		randomicoX = UnityEngine.Random.Range(-0.6f, 0.6f);
		randomicoY = UnityEngine.Random.Range(-0.6f, 0.6f);
		player = GameObject.Find("personagem_costas");
		Anim = GetComponent<Animator>();
		
		
	
	}
	
	// Update is called once per frame
	void Update () {
		this.transform.Rotate(0, 0, 7 * Time.deltaTime);
		this.transform.Translate(randomicoX * Time.deltaTime, randomicoY * Time.deltaTime, 0);
		if(ativaTempo){
		
		tempoExplosao += Time.deltaTime;
		if(tempoExplosao > 0.25f){
		
			Destroy(this.gameObject);
			
			}
		
		}
	}
}
