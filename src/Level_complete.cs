using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Completion screen: "next" moves on to the following level and opens the menu on level selection.
/// </summary>
public class Level_complete : MonoBehaviour
{
	public static bool isnextclick;
	
	public void next()
	{
		PlayerPrefs.SetInt("level_number", PlayerPrefs.GetInt("level_number") + 1);
		isnextclick = true;
		SceneManager.LoadScene("ui");
	}
}
