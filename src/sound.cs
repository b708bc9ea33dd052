/*
 * Each switching call flips soundct; it starts false, so the first call pauses all audio and shows
 * soundon, and the next call resumes audio and shows soundoff.
 */
using UnityEngine;

public class sound : MonoBehaviour
{
	public GameObject soundoff, soundon;
	bool soundct;
	
	// Use this for initialization
	void Start ()
	{
		
	}
	
	public void switching()
	{
		
		soundct = !soundct;
		if (soundct)
		{	          //true
			AudioListener.pause = true;
			soundon.SetActive(true);
			soundoff.SetActive(false);
			print("On");
			
		}
		else
		{           //false
			AudioListener.pause = false;
			soundon.SetActive(false);
			soundoff.SetActive(true);
			print("Off");
		
		}
	}
}
