using UnityEngine;

public class target : MonoBehaviour {
	public Transform[] pointer;
	int i;
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		// Aims at the pointer for the current level, so pointer needs one entry per level index.
		transform.LookAt(pointer[PlayerPrefs.GetInt("level_number")]);
	}
}
