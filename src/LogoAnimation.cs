/*
 * Plays a logo intro. Half a second after start, the logo's position tween is enabled; a later
 * call to Show_41 then runs a chain of Invoke-scheduled steps that squash and stretch the logo's
 * local scale before settling it at 1. Each step sets one scale and schedules the next by method
 * name, so renaming a step silently breaks the chain. The last step activates the button and
 * starts its tween, and Show_Youke later reveals Youke and enables the colliders. ShowMusic, run
 * in Start, loads GlobalVariable's music and sound flags from PlayerPrefs, and Show_41 reads the
 * sound flag.
 */
using UnityEngine;

public class LogoAnimation : MonoBehaviour {
	public GameObject camera;
	public GameObject Button;
	public GameObject Youke;
	// Use this for initialization
	void Start () {
		// Only the slide-in waits half a second; ShowMusic below runs immediately in the same
		// frame.
		Invoke ("Show_1",0.5f);

		ShowMusic ();
	}
	
	// Update is called once per frame
	void Update () {
	}

	void ShowMusic()
	{
		// Both flags are read if either key exists. GetInt returns 0 for a missing key, so with
		// only isMusicOn saved as 1, music is on and sound is turned off. With neither key saved,
		// GlobalVariable keeps its current values.
		if(PlayerPrefs.HasKey ("isMusicOn") || PlayerPrefs.HasKey ("isSoundOn")) 
		{
			if(PlayerPrefs.GetInt ("isMusicOn") == 1)
			{
				GlobalVariable.isMusicOn = true;
			}
			else
			{
				GlobalVariable.isMusicOn = false;	
			}

			if(PlayerPrefs.GetInt ("isSoundOn") == 1)
			{
				GlobalVariable.isSoundOn = true;
			}
			else
			{
				GlobalVariable.isSoundOn = false;	
			}
		}
		 
		// Music plays from the camera's AudioSource, so disabling that component is what silences
		// it.
		if(GlobalVariable.isMusicOn)
		{
			camera.GetComponent<AudioSource>().enabled = true;
		}
		else 
		{
			camera.GetComponent<AudioSource>().enabled = false;
		}
		

	}

	void Show_1()
	{
		gameObject.GetComponent<TweenPosition>().enabled = true;
	}

	/// <summary>
	/// Entry to the squash-and-stretch chain; nothing in this class calls it, so it is started
	/// from outside, when the slide-in tween finishes.
	/// </summary>
	void Show_41()
	{
		
		// The logo's sound effect follows isSoundOn; ShowMusic gives the music isMusicOn.
		if(GlobalVariable.isSoundOn)
		{
			gameObject.GetComponent<AudioSource>().enabled = true;
		}
		else 
		{
			gameObject.GetComponent<AudioSource>().enabled = false;
		}

		// X grows by 0.04 while Y shrinks by 0.06 per step, up to 1.20 by 0.7 in Show_45, with
		// delays lengthening from 0.002 to 0.02 seconds.
		gameObject.transform.localScale = new Vector3(1.04f,0.94f,1f);
		// A delay shorter than one frame still waits until a later frame, so the animation's pace
		// follows the frame rate.
		Invoke ("Show_42",0.002f);
	}

	void Show_42()
	{
		gameObject.transform.localScale = new Vector3(1.08f,0.88f,1f);
		Invoke ("Show_43",0.006f);
	}

	void Show_43()
	{
		gameObject.transform.localScale = new Vector3(1.12f,0.82f,1f);
		Invoke ("Show_44",0.010f);
	}

	void Show_44()
	{
		gameObject.transform.localScale = new Vector3(1.16f,0.76f,1f);
		Invoke ("Show_45",0.014f);
	}


	void Show_45()
	{
		gameObject.transform.localScale = new Vector3(1.20f,0.7f,1f);
		Invoke ("Show_51",0.02f);
	}

	/// <summary>
	/// Retraces the same scales in reverse with shortening delays, back to 1 by 1 in Show_55.
	/// </summary>
	void Show_51()
	{
		gameObject.transform.localScale = new Vector3(1.16f,0.76f,1f);
		Invoke ("Show_52",0.014f);
	}

	void Show_52()
	{
		gameObject.transform.localScale = new Vector3(1.12f,0.82f,1f);
		Invoke ("Show_53",0.010f);
	}

	void Show_53()
	{
		gameObject.transform.localScale = new Vector3(1.08f,0.88f,1f);
		Invoke ("Show_54",0.006f);
	}

	void Show_54()
	{
		gameObject.transform.localScale = new Vector3(1.04f,0.94f,1f);
		Invoke ("Show_55",0.002f);
	}

	void Show_55()
	{
		gameObject.transform.localScale = new Vector3(1f,1f,1f);
		Invoke ("Show_61",0.002f);
	}


	void Show_61()
	{
		// The stretch flips to narrow and tall, peaking at 0.85 by 1.225 in Show_75.
		gameObject.transform.localScale = new Vector3(0.975f,1.038f,1f);
		Invoke ("Show_62",0.0012f);
	
	}

	void Show_62()
	{
		gameObject.transform.localScale = new Vector3(0.950f,1.075f,1f);
		Invoke ("Show_71",0.0013f);
	}

	void Show_71()
	{
		gameObject.transform.localScale = new Vector3(0.930f,1.105f,1f);
		Invoke ("Show_72",0.002f);
	}

	void Show_72()
	{
		gameObject.transform.localScale = new Vector3(0.910f,1.135f,1f);
		Invoke ("Show_73",0.006f);
	}

	void Show_73()
	{
		gameObject.transform.localScale = new Vector3(0.890f,1.165f,1f);
		Invoke ("Show_74",0.010f);
	}

	void Show_74()
	{
		gameObject.transform.localScale = new Vector3(0.870f,1.195f,1f);
		Invoke ("Show_75",0.014f);
	}

	void Show_75()
	{
		gameObject.transform.localScale = new Vector3(0.850f,1.225f,1f);
		Invoke ("Show_81",0.02f);
	}

	void Show_81()
	{
		gameObject.transform.localScale = new Vector3(0.870f,1.195f,1f);
		Invoke ("Show_82",0.016f);
	}

	void Show_82()
	{
		gameObject.transform.localScale = new Vector3(0.890f,1.165f,1f);
		Invoke ("Show_83",0.013f);
	}

	void Show_83()
	{
		gameObject.transform.localScale = new Vector3(0.910f,1.135f,1f);
		Invoke ("Show_84",0.010f);
	}

	void Show_84()
	{
		gameObject.transform.localScale = new Vector3(0.930f,1.105f,1f);
		Invoke ("Show_85",0.007f);
	}

	void Show_85()
	{
		gameObject.transform.localScale = new Vector3(0.950f,1.075f,1f);
		Invoke ("Show_91",0.004f);
	}

	void Show_91()
	{
		// Passes through 1 to a smaller wide overshoot of 1.07 by 0.895 in Show_93. Show_101 to
		// Show_105 then step back by 0.014 in X and 0.021 in Y to rest at 1 by 1.
		gameObject.transform.localScale = new Vector3(0.990f,1.015f,1f);
		Invoke ("Show_92",0.009f);
	
	}

	void Show_92()
	{
		gameObject.transform.localScale = new Vector3(1.030f,0.955f,1f);
		Invoke ("Show_93",0.0105f);
	}

	void Show_93()
	{
		gameObject.transform.localScale = new Vector3(1.070f,0.895f,1f);
		Invoke ("Show_101",0.014f);
	}

	void Show_101()
	{
		gameObject.transform.localScale = new Vector3(1.056f,0.916f,1f);
		Invoke ("Show_102",0.0036f);
	}

	void Show_102()
	{
		gameObject.transform.localScale = new Vector3(1.042f,0.937f,1f);
		Invoke ("Show_103",0.0057f);
	}

	void Show_103()
	{
		gameObject.transform.localScale = new Vector3(1.028f,0.958f,1f);
		Invoke ("Show_104",0.0078f);
	}

	void Show_104()
	{
		gameObject.transform.localScale = new Vector3(1.014f,0.979f,1f);
		Invoke ("Show_105",0.0099f);
	}

	void Show_105()
	{
		gameObject.transform.localScale = new Vector3(1f,1f,1f);
		// Holds the settled logo for 0.6 seconds before the button appears.
		Invoke ("DownButton",0.6f);
	}

	void DownButton()
	{
		// The button must be active before its tween is enabled, since components on an inactive
		// object do not run.
		Button.SetActive(true);
		Button.GetComponent<TweenPosition>().enabled = true;

	}

	void Show_Youke()
	{
		Youke.SetActive(true);
		// This class never calls Show_Youke itself; the button's and Youke's parent's colliders
		// are enabled only when Youke is shown.
		Button.GetComponent<BoxCollider>().enabled = true;
		Youke.transform.parent.GetComponent<BoxCollider>().enabled = true;
	}
}
