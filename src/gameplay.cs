/*
 * Sets up the gameplay scene for the level number saved in PlayerPrefs, then runs its timed intro
 * and finish steps. Start clears timerstart and calls level, which turns on the matching entry of
 * levels, places the player and, for most levels, zoombi, and starts the load coroutine that ends
 * the intro eight seconds later. The instr button callback closes the instruction panel, a
 * run-tagged trigger shows levelcomplete three seconds later, and home returns to the ui scene.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.AI;
using UnityEngine.SceneManagement;
using UnityEngine.SocialPlatforms;
using UnityEngine.UI;

public class gameplay : MonoBehaviour
{
	/// <summary>
	/// instr hides all of these blockers at once; each must be assigned in the inspector, or instr
	/// throws at the first missing one and skips the rest.
	/// </summary>
	public GameObject cuub1, cuub2, cuub3, cuub4, cuub5, cuub6, cuub7, cuub8, cuub9, cuub10;
	public GameObject cuub11, cuub12, cuub13, cuub14, cuub15;
	public GameObject sstone, stone2, stone1;
	public GameObject stone, cube, zoombi, stone_move;
	public GameObject instructiopanel, rain, show_rain, josttick;
	public AudioSource levesound;
	public GameObject car1, girl_invistigator,player;
	public GameObject[] levels;
	public GameObject levelcomplete;
	/// <summary>
	/// Set false by Start and true by instr; nothing in this class reads it.
	/// </summary>
	public bool timerstart;
	public GameObject runing,dami;
	/// <summary>
	/// Intro cameras; load switches all fifteen off when the intro ends, whatever the level.
	/// </summary>
	public GameObject camera1, camera2, camera3, camera4, camera5, camera6, camera7, camera8, camera9, camera10, camera11, camera12, camera13, camera14, camera15;
	public GameObject girl_l_two,close_door,open_door;
	public GameObject invorment;
	// Use this for initialization
	void Start()
	{
		timerstart = false;
		level();
	}
	/// <summary>
	/// Each branch tests one value, so at most one runs and their order does not matter. A missing
	/// key reads as 0 and loads level 0, while any value outside 0 to 14 matches nothing, so no
	/// level is shown and load never starts.
	/// </summary>
	void level()
	{
		Time.timeScale = 1;
		if (PlayerPrefs.GetInt("level_number")== 0)
		{
			levels[0].SetActive(true);
			player.transform.position = new Vector3(9, 1, -32);
			player.transform.rotation = Quaternion.Euler(0, 0, 0);
			zoombi.transform.position = new Vector3(16, 0, 173);
			zoombi.transform.rotation = Quaternion.Euler(0, -179, 0);
			invorment.SetActive(true);
			stone.SetActive(false);
			// Started by name, so this string must match the load method exactly, or the intro
			// cameras are never switched off.
			StartCoroutine("load");
			rain.SetActive(true);
		}if (PlayerPrefs.GetInt("level_number")== 9)
		{
			levels[9].SetActive(true);
			player.transform.position = new Vector3(16, 2, -148);
			player.transform.rotation = Quaternion.Euler(0, 0, 0);
			zoombi.transform.position = new Vector3(20, 0, 42);
			// Euler angles wrap every 360 degrees: a yaw of -546 equals -546 + 720 = 174 degrees,
			// and -552 below equals 168 degrees.
			zoombi.transform.rotation = Quaternion.Euler(-3, -546, 1);
			invorment.SetActive(true);
			StartCoroutine("load");
			rain.SetActive(true);
		}
		if (PlayerPrefs.GetInt("level_number")== 2)
		{
			levels[2].SetActive(true);
			player.transform.position = new Vector3(16, 1, -178);
			player.transform.rotation = Quaternion.Euler(0, 0, 0);
			zoombi.transform.position = new Vector3(20, 0, 42);
			zoombi.transform.rotation = Quaternion.Euler(-3, -546, 1);
			stone.SetActive(false);
			StartCoroutine("load");
			rain.SetActive(true);
			stone1.SetActive(false);
			stone2.SetActive(false);
		}
		if (PlayerPrefs.GetInt("level_number")== 3)
		{
			levels[3].SetActive(true);
			player.transform.position = new Vector3(14, 0, -177);
			player.transform.rotation = Quaternion.Euler(0, 0, 0);
			zoombi.transform.position = new Vector3(21, 0, 94);
			zoombi.transform.rotation = Quaternion.Euler(5, -552, -1);
			StartCoroutine("load");
			rain.SetActive(true);
		}
		if (PlayerPrefs.GetInt("level_number")== 4)
		{
			levels[4].SetActive(true);
			player.transform.position = new Vector3(15, 1, -151);
			player.transform.rotation = Quaternion.Euler(0, 0, 0);
			// Levels 4, 7, 10 and 13 leave zoombi where the scene placed it and do not turn on
			// rain.
			StartCoroutine("load");
		}
		if (PlayerPrefs.GetInt("level_number")== 5)
		{
			levels[5].SetActive(true);
			player.transform.position = new Vector3(9, 1, -32);
			player.transform.rotation = Quaternion.Euler(0, 0, 0);
			zoombi.transform.position = new Vector3(5, 1, 269);
            zoombi.transform.rotation = Quaternion.Euler(4, -552, -1);
			StartCoroutine("load");
		}
		if (PlayerPrefs.GetInt("level_number")== 6)
		{
			levels[6].SetActive(true);
			player.transform.position = new Vector3(5, 1, -171);
			player.transform.rotation = Quaternion.Euler(0, 0, 0);
			zoombi.transform.position = new Vector3(54, 1, 131);
			zoombi.transform.rotation  = Quaternion.Euler(4, -552, -1);
			StartCoroutine("load");
			rain.SetActive(true);
		}
		if (PlayerPrefs.GetInt("level_number")== 7)
		{
			levels[7].SetActive(true);
			player.transform.position = new Vector3(5, 1, -171);
			player.transform.rotation = Quaternion.Euler(0, 0, 0);
            StartCoroutine("load");
		}
		if (PlayerPrefs.GetInt("level_number")== 8)
		{
			levels[8].SetActive(true);
			player.transform.position = new Vector3(5, 1, -171);
			player.transform.rotation = Quaternion.Euler(0, 0, 0);
			zoombi.transform.position = new Vector3(19, 0, 27);
			zoombi.transform.rotation = Quaternion.Euler(4, -552, -1);
            StartCoroutine("load");
		}
		if (PlayerPrefs.GetInt("level_number")== 1)
		{
			levels[1].SetActive(true);
			player.transform.position = new Vector3(8, 0, -2);
			player.transform.rotation = Quaternion.Euler(0, 0, 0);
			invorment.SetActive(true);
			sstone.SetActive(false);
			StartCoroutine("load");
		}
		if (PlayerPrefs.GetInt("level_number")== 10)
		{
			levels[10].SetActive(true);
			player.transform.position = new Vector3(5, 1, -171);
			player.transform.rotation = Quaternion.Euler(0, 0, 0);
			StartCoroutine("load");
		}
		if (PlayerPrefs.GetInt("level_number")== 11)
		{
			levels[11].SetActive(true);
			player.transform.position = new Vector3(5, 1, -171);
			player.transform.rotation = Quaternion.Euler(0, 0, 0);
			zoombi.transform.position = new Vector3(4, 0, 88);
			zoombi.transform.rotation = Quaternion.Euler(4, -552, -1);
			StartCoroutine("load");
			rain.SetActive(true);
		}
		if (PlayerPrefs.GetInt("level_number")== 12)
		{
			levels[12].SetActive(true);
			player.transform.position = new Vector3(5, 1, -171);
			player.transform.rotation = Quaternion.Euler(0, 0, 0);
			zoombi.transform.position = new Vector3(93, 0, 20);
			zoombi.transform.rotation = Quaternion.Euler(4, -552, -1);
			StartCoroutine("load");
		}
		if (PlayerPrefs.GetInt("level_number")== 13)
		{
			levels[13].SetActive(true);
			player.transform.position = new Vector3(5, 1, -171);
			player.transform.rotation = Quaternion.Euler(0, 0, 0);
			StartCoroutine("load");
		}
		if (PlayerPrefs.GetInt("level_number")== 14)
		{
			levels[14].SetActive(true);
			player.transform.position = new Vector3(-1, 1, -20);
			player.transform.rotation = Quaternion.Euler(0, 0, 0);
			zoombi.transform.position = new Vector3(1, 0, 39);
			zoombi.transform.rotation = Quaternion.Euler(4, -552, -1);
			StartCoroutine("load");
			rain.SetActive(true);
		}
	}
	/// <summary>
	/// WaitForSeconds counts scaled time, which level has just set to 1. When the wait ends, this
	/// stops levesound, hides show_rain and the intro cameras, and turns on car1, stone_move and
	/// girl_invistigator.
	/// </summary>
	IEnumerator load()
	{
		yield return new WaitForSeconds(8f);
		levesound.Stop();
		stone_move.SetActive(true);
		show_rain.SetActive(false);
		girl_invistigator.SetActive(true);
		camera1.SetActive(false);
		camera2.SetActive(false);
		camera3.SetActive(false);
		camera4.SetActive(false);
		camera5.SetActive(false);
		camera6.SetActive(false);
		camera7.SetActive(false);
		camera8.SetActive(false);
		camera9.SetActive(false);
		camera10.SetActive(false);
		camera11.SetActive(false);
		camera12.SetActive(false);
		camera13.SetActive(false);
		camera14.SetActive(false);
		camera15.SetActive(false);
		car1.SetActive(true);
	}
	/// <summary>
	/// A collider tagged run swaps dami for runing, shows girl_l_two and replaces the closed door
	/// with the open one at once; entering again starts runh again.
	/// </summary>
	private void OnTriggerEnter(Collider col)
	{
		if(col.tag == "run")
		{
			StartCoroutine("runh");
			runing.SetActive(true);
			dami.SetActive(false);
			girl_l_two.SetActive(true);
			close_door.SetActive(false);
			open_door.SetActive(true);
		}
	}
	/// <summary>
	/// Shows levelcomplete three scaled seconds after the run trigger.
	/// </summary>
	IEnumerator runh()
	{
		yield return new WaitForSeconds(3);
		levelcomplete.SetActive(true);
	}
	public void home()
	{
		SceneManager.LoadScene("ui");
	}
	/// <summary>
	/// Button callback: restores time scale 1, swaps the panel for the joystick, sets timerstart
	/// and hides cube and the fifteen cuub blockers. Repeated calls leave the same state.
	/// </summary>
	public void instr()
	{	
		Time.timeScale = 1;
		instructiopanel.SetActive(false);
		josttick.SetActive(true);
		timerstart = true;
		cube.SetActive(false);
		cuub1.SetActive(false);
		cuub2.SetActive(false);
		cuub3.SetActive(false);
		cuub4.SetActive(false);
		cuub5.SetActive(false);
		cuub6.SetActive(false);
		cuub7.SetActive(false);
		cuub8.SetActive(false);
		cuub9.SetActive(false);
		cuub10.SetActive(false);
		cuub11.SetActive(false);
		cuub12.SetActive(false);
		cuub13.SetActive(false);
		cuub14.SetActive(false);
		cuub15.SetActive(false);
	}
}
