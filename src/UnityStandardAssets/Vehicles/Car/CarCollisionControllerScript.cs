using UnityEngine;
using UnityEngine.SceneManagement;

namespace UnityStandardAssets.Vehicles.Car
{
	/// <summary>
	/// Raises static events when the car's trigger collider enters or leaves an object tagged
	/// Destination. Any listener must unsubscribe itself, because a static event outlives the
	/// scene.
	/// </summary>
	public class CarCollisionControllerScript : MonoBehaviour
	{
        //When the car triggers the destination trigger, an event is triggered.
        //Destination reached 
        //Destination left
        public delegate void DestinationReached();
        public static event DestinationReached OnDestinationReached;

        public delegate void DestinationLeft();
        public static event DestinationLeft OnDestinationLeft;



        void OnTriggerEnter(Collider other)
        {
            //If the player enters the destination game object, an event is triggered.
            if (other.CompareTag("Destination"))
            {
                if (OnDestinationReached != null)
                {
                    OnDestinationReached();
                }
                Debug.Log("OnTriggerEnter");
            }
        }


        //If the player leaves the destination game object, the event is triggered.
        void OnTriggerExit(Collider other)
        {
            if (other.CompareTag("Destination"))
            {
                Debug.Log("OnTriggerExit");
                if (OnDestinationLeft != null)
                {
                    OnDestinationLeft();
                }

            }
        }

        void OnCollisionEnter(Collision collision)
        {
        }
    }
}
