/*
 * Runs one parking level: it places the player car, activates the destinations one at a time, and
 * decides pass or fail. Car collision events advance the sequence or cancel a pending finish.
 * After the last destination a two-second check ends the level unless the car leaves first, and a
 * canvas time-over event ends it directly. Ending writes unlock flags to PlayerPrefs on a pass,
 * raises OnCallGameOver, then shows an interstitial through the ADS-tagged AdManagerScript and
 * freezes time.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityStandardAssets.Vehicles.Car;

public class SceneManagerScript : MonoBehaviour
{
	public GameObject[] players;
	public GameObject player;
	/// <summary>
	/// Nothing in this class assigns it, so it keeps its default 0 and the first entry of players
	/// is used.
	/// </summary>
	int playerNumber;

	public GameObject[] destinations;
	public GameObject destination;
	/// <summary>
	/// Index of the active destination; it keeps counting past the last element, so any value at or
	/// above destinations.Length means every destination was reached.
	/// </summary>
	int destinationNumber = 0;
	/// <summary>
	/// Spawn point used when showTutorial is nonzero; StartingRotationY applies to both spawn
	/// branches.
	/// </summary>
	public Vector3 StartingPosition;
	public float StartingRotationY;
	/// <summary>
	/// Handle to the pending CheckForGameOver run, kept so that OnDestinationLeft or OnGameOver can
	/// stop it.
	/// </summary>
	IEnumerator coroutine;

	/// <summary>
	/// Set when a final check starts and cleared only when the car leaves, so repeated reach events
	/// cannot start a second check.
	/// </summary>
	bool coroutineCalled = false;

	public GameObject levelFailed;
	public GameObject levelPassed;
	public GameObject Star01;
	public GameObject Star02;
	public GameObject Star03;
	
	AdManagerScript adManager;

	public GameObject animationImage;

	// Unlocks
	bool stopAnim02;
	bool stopAnim03;
	bool stopAnim04;
	bool stopAnim05;
	bool stopAnim06;
	bool stopAnim07;
	bool stopAnim08;
	bool stopAnim09;
	bool stopAnim10;
	bool stopAnim11;
	bool stopAnim12;
	bool stopAnim13;
	bool stopAnim14;
	bool stopAnim15;
	bool stopAnim16;
	bool stopAnim17;
	bool stopAnim18;
	bool stopAnim19;
	bool stopAnim20;

	/// <summary>
	/// Raw PlayerPrefs values read in Start; only the value 1 sets the matching stopAnim flag, and
	/// a missing key reads as 0.
	/// </summary>
	int stop02, stop03, stop04, stop05, stop06, stop07, stop08, stop09, stop10,
	stop11, stop12, stop13, stop14, stop15, stop16, stop17, stop18, stop19, stop20; 

	/// <summary>
	/// OnGameOver treats 0 or less as a failure and anything above 0 as a pass; this class only
	/// reads it.
	/// </summary>
	public float LevelTime = 10f;

	public delegate void CallGameOver();
	/// <summary>
	/// Raised near the end of OnGameOver, after timeScale is reset to 1, on both pass and fail.
	/// </summary>
	public static event CallGameOver OnCallGameOver;

	void OnEnable()
	{
		CarCollisionControllerScript.OnDestinationReached += OnDestinationReached;
		CarCollisionControllerScript.OnDestinationLeft += OnDestinationLeft;
		CanvasManagerScript.OnTimeOver += OnGameOver;
		// Start is subscribed here, so the tutorial-end event reruns the whole setup: player
		// placement, destination activation and the reload of the stopAnim flags.
		CanvasManagerScript.OnEndOfTutorial +=  Start;
	}

	void OnDisable()
	{
		CarCollisionControllerScript.OnDestinationReached -= OnDestinationReached;
		CarCollisionControllerScript.OnDestinationLeft -= OnDestinationLeft;
		CanvasManagerScript.OnTimeOver -= OnGameOver;
		CanvasManagerScript.OnEndOfTutorial -= Start;
	}

	void Start()
	{
		player = players[playerNumber];

		// GetInt returns 0 for a missing key, so a first run takes the fixed position below, and
		// any nonzero value uses StartingPosition.
		if(PlayerPrefs.GetInt("showTutorial") == 0)
		{
			player.transform.position = new Vector3(61, 0, 44.5f);
			player.transform.eulerAngles = new Vector3(0, StartingRotationY, 0);
		}
		else
		{
			player.transform.position = StartingPosition;
			player.transform.eulerAngles = new Vector3(0, StartingRotationY, 0);
		}

		// On the first Start this is element 0; a rerun from the tutorial event keeps whatever
		// index has already been reached.
		destination = destinations[destinationNumber];
		destination.SetActive(true);

		animationImage.SetActive(false);	

		// Needs an object tagged ADS that carries AdManagerScript; loadInterstitial uses it after
		// the level ends.
		adManager = GameObject.FindWithTag("ADS").GetComponent<AdManagerScript>();

		// Each flag becomes true only when its stored value is exactly 1, and nothing here sets a
		// flag back to false.
		stop02 = PlayerPrefs.GetInt("stopAnim02");
		if(stop02 == 1) 
		{
			stopAnim02 = true;
		}

		stop03 = PlayerPrefs.GetInt("stopAnim03");
		if(stop03 == 1) 
		{
			stopAnim03 = true;
		}

		stop04 = PlayerPrefs.GetInt("stopAnim04");
		if(stop04 == 1) 
		{
			stopAnim04 = true;
		}

		stop05 = PlayerPrefs.GetInt("stopAnim05");
		if(stop05 == 1) 
		{
			stopAnim05 = true;
		}

		stop06 = PlayerPrefs.GetInt("stopAnim06");
		if(stop06 == 1) 
		{
			stopAnim06 = true;
		}

		stop07 = PlayerPrefs.GetInt("stopAnim07");
		if(stop07 == 1) 
		{
			stopAnim07 = true;
		}

		stop08 = PlayerPrefs.GetInt("stopAnim08");
		if(stop08 == 1) 
		{
			stopAnim08 = true;
		}
		
		stop09 = PlayerPrefs.GetInt("stopAnim09");
		if(stop09 == 1) 
		{
			stopAnim09 = true;
		}

		stop10 = PlayerPrefs.GetInt("stopAnim10");
		if(stop10 == 1) 
		{
			stopAnim10 = true;
		}

		stop11 = PlayerPrefs.GetInt("stopAnim11");
		if(stop11 == 1) 
		{
			stopAnim11 = true;
		}

		stop12 = PlayerPrefs.GetInt("stopAnim12");
		if(stop12 == 1) 
		{
			stopAnim12 = true;
		}

		stop13 = PlayerPrefs.GetInt("stopAnim13");
		if(stop13 == 1) 
		{
			stopAnim13 = true;
		}

		stop14 = PlayerPrefs.GetInt("stopAnim14");
		if(stop14 == 1) 
		{
			stopAnim14 = true;
		}

		stop15 = PlayerPrefs.GetInt("stopAnim15");
		if(stop15 == 1) 
		{
			stopAnim15 = true;
		}

		stop16 = PlayerPrefs.GetInt("stopAnim16");
		if(stop16 == 1) 
		{
			stopAnim16 = true;
		}

		stop17 = PlayerPrefs.GetInt("stopAnim17");
		if(stop17 == 1) 
		{
			stopAnim17 = true;
		}

		stop18 = PlayerPrefs.GetInt("stopAnim18");
		if(stop18 == 1) 
		{
			stopAnim18 = true;
		}

		stop19 = PlayerPrefs.GetInt("stopAnim19");
		if(stop19 == 1) 
		{
			stopAnim19 = true;
		}

		stop20 = PlayerPrefs.GetInt("stopAnim20");
		if(stop20 == 1) 
		{
			stopAnim20 = true;
		}
	}

	/// <summary>
	/// Gives the same pose as the nonzero-showTutorial branch of Start, without touching
	/// destinations or prefs.
	/// </summary>
	void endTutorial()
	{
		player.transform.position = StartingPosition;
		player.transform.eulerAngles = new Vector3(0, StartingRotationY, 0);
	}

	/// <summary>
	/// With three destinations, the first two reaches move the index to 1 and then 2, swapping
	/// which object is active. The third makes it 3, which equals Length, so the two-second check
	/// and the animation start, and the last destination stays active.
	/// </summary>
	public void OnDestinationReached()
	{
		destinationNumber++;
		
		if(destinationNumber >= destinations.Length)
		{
			// After OnDestinationLeft clears the flag, a new reach pushes the index further (4,
			// 5…), which still lands here and starts a fresh check.
			if(coroutineCalled == false)
			{
				coroutine = CheckForGameOver();
				StartCoroutine(coroutine);
				coroutineCalled = true;

				StartCoroutine(GameOverAnimation());
			}
		}
		else
		{
			destination.SetActive(false);
			destination = destinations[destinationNumber];
			destination.SetActive(true);
		}
	}

	/// <summary>
	/// The level therefore ends only if the car stays for the full two seconds; the animation
	/// coroutine keeps running.
	/// </summary>
	public void OnDestinationLeft()
	{
		if(coroutineCalled == true)
		{
			coroutineCalled = false;
			StopCoroutine(coroutine);
		}
	}

	/// <summary>
	/// Moves the index and target without changing which objects are active, unlike
	/// OnDestinationReached.
	/// </summary>
	void ReachedDestination()
	{
		if (destinationNumber < destinations.Length)
		{
			destination = destinations[++destinationNumber];
		}
	}

	public GameObject getDestination()
	{
		// Null once every destination is reached, so the pointer hides itself.
		return destinationNumber < destinations.Length ? destination : null;
	}


	/// <summary>
	/// Pass or fail depends only on LevelTime, not on the caller, so the delayed check and the
	/// time-over event share this path.
	/// </summary>
	void OnGameOver()
	{
		if(LevelTime <= 0)
		{
			// Time ran out while the result was pending, so the pending check must not end the level again.
			if(coroutineCalled == true)
			{
				StopCoroutine(coroutine);
			}
			levelFailed.SetActive(true);
			levelPassed.SetActive(false);	
		}	
		else
		{
			levelFailed.SetActive(false);
			levelPassed.SetActive(true);
			
			// Unlocks
			if(SceneManager.GetActiveScene().name == "parking_lot_level01")
			{
				PlayerPrefs.SetInt("level02", 1);
				PlayerPrefs.Save();

				if(stopAnim02 == false)
				{
					PlayerPrefs.SetInt("anim02", 1);
					PlayerPrefs.Save();  
					PlayerPrefs.SetInt("stopAnim02", 1);
					PlayerPrefs.Save();    
				}
			}
			else if(SceneManager.GetActiveScene().name == "parking_lot_level02")
			{
				PlayerPrefs.SetInt("level03", 1);
				PlayerPrefs.Save();

				if(stopAnim03 == false)
				{
					PlayerPrefs.SetInt("anim03", 1);
					PlayerPrefs.Save(); 
					PlayerPrefs.SetInt("stopAnim03", 1);
					PlayerPrefs.Save();    
				}
			}
			else if(SceneManager.GetActiveScene().name == "parking_lot_level03")
			{
				PlayerPrefs.SetInt("level04", 1);
				PlayerPrefs.Save();

				if(stopAnim04 == false)
				{
					PlayerPrefs.SetInt("anim04", 1);
					PlayerPrefs.Save();    
					PlayerPrefs.SetInt("stopAnim04", 1);
					PlayerPrefs.Save();       
				}
			}
			else if(SceneManager.GetActiveScene().name == "parking_lot_level04")
			{
				PlayerPrefs.SetInt("level05", 1);
				PlayerPrefs.Save();    

				if(stopAnim05 == false)
				{
					PlayerPrefs.SetInt("anim05", 1);
					PlayerPrefs.Save();    
					PlayerPrefs.SetInt("stopAnim05", 1);
					PlayerPrefs.Save();     
				}
			}
			else if(SceneManager.GetActiveScene().name == "parking_lot_level05")
			{
				PlayerPrefs.SetInt("level06", 1);
				PlayerPrefs.Save();   

				if(stopAnim06 == false)
				{
					PlayerPrefs.SetInt("anim06", 1);
					PlayerPrefs.Save();  
					PlayerPrefs.SetInt("stopAnim06", 1);
					PlayerPrefs.Save();   
				}  
			}
			else if(SceneManager.GetActiveScene().name == "parking_lot_level06")
			{
				PlayerPrefs.SetInt("level07", 1);
				PlayerPrefs.Save();   

				if(stopAnim07 == false)
				{
					PlayerPrefs.SetInt("anim07", 1);
					PlayerPrefs.Save();   
					PlayerPrefs.SetInt("stopAnim07", 1);
					PlayerPrefs.Save();   
				}  
			} 
			else if(SceneManager.GetActiveScene().name == "parking_lot_level07")
			{
				PlayerPrefs.SetInt("level08", 1);
				PlayerPrefs.Save();  

				if(stopAnim08 == false)
				{
					PlayerPrefs.SetInt("anim08", 1);
					PlayerPrefs.Save();    
					PlayerPrefs.SetInt("stopAnim08", 1);
					PlayerPrefs.Save();   
				}   
			} 
			else if(SceneManager.GetActiveScene().name == "parking_lot_level08")
			{
				PlayerPrefs.SetInt("level09", 1);
				PlayerPrefs.Save();  

				if(stopAnim09 == false)
				{
					PlayerPrefs.SetInt("anim09", 1);
					PlayerPrefs.Save();   
					PlayerPrefs.SetInt("stopAnim09", 1);
					PlayerPrefs.Save();      
				}
			} 
			else if(SceneManager.GetActiveScene().name == "parking_lot_level09")
			{
				PlayerPrefs.SetInt("level10", 1);
				PlayerPrefs.Save();   

				if(stopAnim10 == false)
				{
					PlayerPrefs.SetInt("anim10", 1);
					PlayerPrefs.Save();    
					PlayerPrefs.SetInt("stopAnim10", 1);
					PlayerPrefs.Save();   
				} 
			} 
			else if(SceneManager.GetActiveScene().name == "parking_lot_level10")
			{
				PlayerPrefs.SetInt("level11", 1);
				PlayerPrefs.Save();   

				if(stopAnim11 == false)
				{
					PlayerPrefs.SetInt("anim11", 1);
					PlayerPrefs.Save();    
					PlayerPrefs.SetInt("stopAnim11", 1);
					PlayerPrefs.Save();   
				}
			} 
			else if(SceneManager.GetActiveScene().name == "parking_lot_level11")
			{
				PlayerPrefs.SetInt("level12", 1);
				PlayerPrefs.Save();   

				if(stopAnim12 == false)
				{
					PlayerPrefs.SetInt("anim12", 1);
					PlayerPrefs.Save();    
					PlayerPrefs.SetInt("stopAnim12", 1);
					PlayerPrefs.Save();    
				}
			} 
			else if(SceneManager.GetActiveScene().name == "parking_lot_level12")
			{
				PlayerPrefs.SetInt("level13", 1);
				PlayerPrefs.Save();   

				if(stopAnim13 == false)
				{
					PlayerPrefs.SetInt("anim13", 1);
					PlayerPrefs.Save();    
					PlayerPrefs.SetInt("stopAnim13", 1);
					PlayerPrefs.Save();    
				}
			} 
			else if(SceneManager.GetActiveScene().name == "parking_lot_level13")
			{
				PlayerPrefs.SetInt("level14", 1);
				PlayerPrefs.Save();    

				if(stopAnim14 == false)
				{
					PlayerPrefs.SetInt("anim14", 1);
					PlayerPrefs.Save();    
					PlayerPrefs.SetInt("stopAnim14", 1);
					PlayerPrefs.Save();    
				}
			} 
			else if(SceneManager.GetActiveScene().name == "parking_lot_level14")
			{
				PlayerPrefs.SetInt("level15", 1);
				PlayerPrefs.Save();    

				if(stopAnim15 == false)
				{
					PlayerPrefs.SetInt("anim15", 1);
					PlayerPrefs.Save();   
					PlayerPrefs.SetInt("stopAnim15", 1);
					PlayerPrefs.Save();      
				} 
			} 
			else if(SceneManager.GetActiveScene().name == "parking_lot_level15")
			{
				PlayerPrefs.SetInt("level16", 1);
				PlayerPrefs.Save();    

				if(stopAnim16 == false)
				{
					PlayerPrefs.SetInt("anim16", 1);
					PlayerPrefs.Save();   
					PlayerPrefs.SetInt("stopAnim16", 1);
					PlayerPrefs.Save();   
				}
			} 
			else if(SceneManager.GetActiveScene().name == "parking_lot_level16")
			{
				PlayerPrefs.SetInt("level17", 1);
				PlayerPrefs.Save();   

				if(stopAnim17 == false)
				{
					PlayerPrefs.SetInt("anim17", 1);
					PlayerPrefs.Save();   
					PlayerPrefs.SetInt("stopAnim17", 1);
					PlayerPrefs.Save();      
				}
			} 
			else if(SceneManager.GetActiveScene().name == "parking_lot_level17")
			{
				PlayerPrefs.SetInt("level18", 1);
				PlayerPrefs.Save();    

				if(stopAnim18 == false)
				{
					PlayerPrefs.SetInt("anim18", 1);
					PlayerPrefs.Save();    
					PlayerPrefs.SetInt("stopAnim18", 1);
					PlayerPrefs.Save();     
				} 
			} 
			else if(SceneManager.GetActiveScene().name == "parking_lot_level18")
			{
				PlayerPrefs.SetInt("level19", 1);
				PlayerPrefs.Save();    

				if(stopAnim19 == false)
				{
					PlayerPrefs.SetInt("anim19", 1);
					PlayerPrefs.Save();  
					PlayerPrefs.SetInt("stopAnim19", 1);
					PlayerPrefs.Save();      
				} 
			} 
			else if(SceneManager.GetActiveScene().name == "parking_lot_level19")
			{
				PlayerPrefs.SetInt("level20", 1);
				PlayerPrefs.Save();   

				if(stopAnim20 == false)
				{
					PlayerPrefs.SetInt("anim20", 1);
					PlayerPrefs.Save();    
					PlayerPrefs.SetInt("stopAnim20", 1);
					PlayerPrefs.Save();           
				}
			} 
		}

		// WaitForSeconds runs on scaled time, so time is unfrozen before listeners run and before
		// the ad coroutine waits.
		Time.timeScale = 1;

		if(OnCallGameOver != null)
		{	
			OnCallGameOver();
		}

		StartCoroutine(loadInterstitial());
	}

	/// <summary>
	/// OnDestinationLeft can cancel this two-second delay; if the delay completes, the level ends
	/// through OnGameOver.
	/// </summary>
	IEnumerator CheckForGameOver()
	{
		yield return new WaitForSeconds(2f);

		OnGameOver();
	}

	IEnumerator loadInterstitial()
	{
		Time.timeScale = 1;
		yield return new WaitForSeconds(4f);
		adManager.ShowInterstitial();
		yield return new WaitForSeconds(1f);
		// Pauses the scene one second after the interstitial is requested, so it stays frozen on
		// the result screen.
		Time.timeScale = 0;
	}

	/// <summary>
	/// Shows animationImage from 0.5 s to 2.5 s after the final destination is reached.
	/// </summary>
	IEnumerator GameOverAnimation()
	{
		yield return new WaitForSeconds(0.5f);
		animationImage.SetActive(true);
		yield return new WaitForSeconds(2f);
		animationImage.SetActive(false);
	}
}
