/*
 * Keeps this object turned toward the current target from the object named SceneManager, and
 * re-reads that target a short delay after Start and after each destination is reached.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityStandardAssets.Vehicles.Car;

public class PointAtScript : MonoBehaviour
{
	private SceneManagerScript sceneManager;
	public GameObject lookAt;
	public float time = 0.2f;

	void OnEnable()
	{
		CarCollisionControllerScript.OnDestinationReached += OnDestinationReached;
	}

	void OnDisable()
	{
		CarCollisionControllerScript.OnDestinationReached -= OnDestinationReached;
	}

	void Start()
	{
		sceneManager = GameObject.Find("SceneManager").GetComponent<SceneManagerScript>();
		StartCoroutine (ExecuteAfterTime (time));
	}

	void Update()
	{
		transform.LookAt (lookAt.transform);
	}

	void OnDestinationReached()
	{
		StartCoroutine (ExecuteAfterTime (time));
	}

	/// <summary>
	/// Reading after `time` seconds lets every handler of the same event run first, including the
	/// scene manager's advance; a null target deactivates this pointer.
	/// </summary>
	IEnumerator ExecuteAfterTime(float time)
	{
		yield return new WaitForSeconds (time);
			lookAt = sceneManager.getDestination ();
		if (lookAt == null) {
			gameObject.SetActive (false);
		}
	}
}
