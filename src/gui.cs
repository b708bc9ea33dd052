/*
 * Main menu: Awake restores volume and time scale, opens level selection directly when
 * Level_complete.isnextclick is set and then clears it, and unlocks level buttons from saved
 * progress. select saves the chosen level and loads the gameplay scene.
 */
using UnityEngine;
using UnityEngine.UI;
using admob;

public class gui : MonoBehaviour {
	public AudioSource sound;
	public GameObject Loding;
	public GameObject mainpanel, levelselection;
	public Button[] Levelbtn;
	bool ads;
	
	// Use this for initialization
	void Awake()
	{
		AudioListener.volume = 1;
		Time.timeScale=1;
		if(Level_complete.isnextclick){
			mainpanel.SetActive(false);
			levelselection.SetActive(true);
			Level_complete.isnextclick = false;
		}
		if(PlayerPrefs.GetInt("levelCount") < PlayerPrefs.GetInt("level_number"))
		{
			PlayerPrefs.SetInt("levelCount",PlayerPrefs.GetInt("level_number"));
		}
		// With levelCount 3, buttons 0 to 3 are unlocked and button 3, the newest, turns yellow.
		for(int a = 0 ; a <= PlayerPrefs.GetInt("levelCount") ; a++)
		{
			Levelbtn[a].interactable=true;
		}
		Levelbtn[PlayerPrefs.GetInt("levelCount")].GetComponent<Image>().color=Color.yellow;
	}
	
	void Update () {
		
	}
	
	public void select(int num)
	{
		PlayerPrefs.SetInt("level_number",num);
		Loding.SetActive(true);
		Application.LoadLevel("gameplay");
		sound.Play();
		
		// ads limits the interstitial to one attempt per instance of this menu.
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
	
	public void play()
	{
		
			mainpanel.SetActive(false);
			levelselection.SetActive(true);
			sound.Play();
	}
	
	public void rateus()
	{
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.PelvaTia.Horror.Escape");
	}
	public void privi()
	{
		Application.OpenURL("https://sites.google.com/view/pelvatia");
	}
	
}
