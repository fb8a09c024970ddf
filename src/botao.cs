/*
 * On a click or tap on this object's collider, plays the clip, waits 0.8 seconds, then loads the
 * Universo scene.
 */
using UnityEngine;
using System.Collections;

public class Botao : MonoBehaviour {

	public AudioClip clip;
	
	void OnMouseDown(){
	
	AudioSource.PlayClipAtPoint(clip, transform.position);
	StartCoroutine (Tocar ()); 	
		
		
		}
	
	public IEnumerator Tocar(){
        yield return new WaitForSeconds(0.8f);        
		Application.LoadLevel("Universo");
        yield break;
	}
	
}
