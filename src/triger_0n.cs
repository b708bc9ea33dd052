/*
 * Turns on scene objects when another collider enters this object's trigger, choosing the object
 * by that collider's tag; door is a button callback that opens the door. Each tag test is a
 * separate if. Apart from khaba_dami, closedoor and joystick, nothing here turns an object off
 * again, so entering a trigger a second time changes nothing.
 */
using UnityEngine;

public class triger_0n : MonoBehaviour
{	
	public GameObject joystick;
	public GameObject instructiopanel;
	public GameObject stonelevel_s2,stonelevel2,sleep1,sleep;
	public GameObject stonerkkl,stoner,multiplestonee,imagehand;
	public GameObject stone_bs;
	public GameObject khaba_dami,khaba_orignal;
	public GameObject opendoor,closedoor;
	public GameObject stone0,stone1,stone2,stone3,stone4,stone5;
	public GameObject stone6,stone7,stone8,stone9,stone10,stone11,stone12,stone13,stone14,stone15;
	// Use this for initialization
	void Start ()
	{
		
	}
	
	private void OnTriggerEnter(Collider col)
	{
		// Tags a to p map in order to stone0 to stone15, so tag e turns on stone4; upo also turns
		// on stone15.
		if(col.tag == "a")
		{
			stone0.SetActive(true);
		}
		if(col.tag == "b")
		{
			stone1.SetActive(true);
		}
		if(col.tag == "c")
		{
			stone2.SetActive(true);
		}
		if(col.tag == "d")
		{
			stone3.SetActive(true);
		}
		if(col.tag == "e")
		{
			stone4.SetActive(true);
		}
		if(col.tag == "f")
		{
			stone5.SetActive(true);
		}
		if(col.tag == "g")
		{
			stone6.SetActive(true);
		}
		if(col.tag == "h")
		{
			stone7.SetActive(true);
		}
		if(col.tag == "i")
		{
			stone8.SetActive(true);
		}
		if(col.tag == "j")
		{
			stone9.SetActive(true);
		}
		if(col.tag == "k")
		{
			stone10.SetActive(true);
		}
		if(col.tag == "l")
		{
			stone11.SetActive(true);
		}
		if(col.tag == "m")
		{
			stone12.SetActive(true);
		}
		if(col.tag == "n")
		{
			stone13.SetActive(true);
		}
		if(col.tag == "o")
		{
			stone14.SetActive(true);
		}
		if(col.tag == "p")
		{
			stone15.SetActive(true);
		}
		if(col.tag == "upo")
		{
			stone15.SetActive(true);
		}
		if (col.tag == "pfr")
		{
			stoner.SetActive(true);
		}
		if (col.tag == "stoneon")
		{
			stonerkkl.SetActive(true);
		}
		if (col.tag == "khaba")
		{
			khaba_dami.SetActive(false);
			khaba_orignal.SetActive(true);
		}
		if (col.tag == "ka")
		{
			multiplestonee.SetActive(true);
		}
		if (col.tag == "hand")
		{
			imagehand.SetActive(true);
		}		
		if (col.tag == "sleepp")
		{
			sleep.SetActive(true);
		}		
		if (col.tag == "sleepp1")
		{
			sleep1.SetActive(true);
		}		
		if (col.tag == "leve2")
		{
			stonelevel2.SetActive(true);
		}		
		if (col.tag == "leve12")
		{
			stonelevel_s2.SetActive(true);
		}		
		// gameplay.instr reverses this if its instructiopanel and josttick fields point to the
		// same objects.
		if (col.tag == "inst_panel")
		{
			instructiopanel.SetActive(true);
			joystick.SetActive(false);
		}
	}
	/// <summary>
	/// Shows opendoor and hides closedoor, so the door ends up open whatever state it started in.
	/// </summary>
	public void door()
	{
		opendoor.SetActive(true);
		closedoor.SetActive(false);
	}
}
