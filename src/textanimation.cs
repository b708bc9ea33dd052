/*
 * Types Strings[stringIndex] into TextArea one more character every Speed seconds, starting from
 * an empty string. For "Hi" it shows "", "H" and "Hi"; after that CharIndex passes the length and
 * the text stays.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class textAnimation : MonoBehaviour
{
	// Use this for initialization
	public Text TextArea;
	public string[] Strings;
	public float Speed = 0.1f;
	int stringIndex;
	int CharIndex;
	
	void Start()
	{
		
		StartCoroutine("DisplayTimer");
	}
	
	// Update is called once per frame
	void Update()
	{
		
	}
	
	IEnumerator DisplayTimer()
	{
		while (true)
		{
			yield return new WaitForSeconds(Speed);
			if (CharIndex > Strings[stringIndex].Length) continue;
			TextArea.text = (Strings[stringIndex].Substring(0, CharIndex));
			CharIndex++;
		}
		
	}
	
}
