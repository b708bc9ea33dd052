using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Splash scene: waits three seconds and then opens the "ui" menu.
/// </summary>
public class load : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		StartCoroutine("LoadingScene");
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	IEnumerator LoadingScene () {
		yield return new WaitForSeconds (3);
		SceneManager.LoadScene("ui");

	}
}
