/*
 * Turns on stones, elctercity or botel when a trigger with a matching tag is entered. A collision
 * with a yes-tagged object swaps livemale for deadmale, plays fail and switches to camera_show.
 * Five seconds later load mutes all audio and shows failpanel.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using admob;

public class trigger : MonoBehaviour
{
	public AudioSource fail;
	public GameObject botel,camera_show,camera_fales;
	public AudioSource sound_clock;
	public GameObject stoneee,livemale,deadmale;
   	public GameObject stone, stone1, stone2, stone3,elctercity;
	public GameObject failpanel;
	bool ads, dead;
	
	// Use this for initialization
	void Start ()
	{
		
	}
	private void OnTriggerEnter(Collider col)
	{
		if (col.tag == "j")
		{
			stone.SetActive(true);
			elctercity.SetActive(true);
		}
		if (col.tag == "k")
		{
			stone1.SetActive(true);
		}
		if (col.tag == "l")
		{
			stone2.SetActive(true);
		}
		if (col.tag == "i")
		{
			stoneee.SetActive(true);
		}
		if (col.tag == "s")
		{
			stone3.SetActive(true);
		}
		if (col.tag == "botel")
		{
			botel.SetActive(true);
		}
	}
	
	void OnCollisionEnter(Collision collision) {
		// dead makes the death sequence run once, even when more yes collisions follow.
		if (collision.gameObject.CompareTag("yes") && !dead)
		{
			dead = true;
			livemale.SetActive(false);
			deadmale.SetActive(true);
			fail.Play();
			StartCoroutine("load");
			camera_show.SetActive(true);
			camera_fales.SetActive(false);
		}
	}
	
	IEnumerator load()
    {
        yield return new WaitForSeconds(5);
		// Volume stays at 0 until another script raises it, as gui.Awake does when it sets it back
		// to 1.
		AudioListener.volume=0;
		failpanel.SetActive(true);
		if(!ads){
			ads = true;

			if(Admob.Instance().isInterstitialReady()){
				Admob.Instance().showInterstitial();
				Admob.Instance().loadInterstitial();
			}else{
				Admob.Instance().loadInterstitial();
			}
		}
	}
}
