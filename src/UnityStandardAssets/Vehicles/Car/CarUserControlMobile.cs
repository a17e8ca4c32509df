using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityStandardAssets.CrossPlatformInput;

namespace UnityStandardAssets.Vehicles.Car
{
    //Control panel for the car.
    //What this does is that it calls on the acceleration and the brake value in a smooth manner to maximize the car's smoothness.
    //The acceleration value increases step by step from 0.1 to 0.2 to 0.3 to 0.4 to 0.5 etc. up to a maximum of 1.
    //When no button is held, the t value (t += Time.deltaTime) eases the acceleration back to 0.
    

    [RequireComponent(typeof (CarController))]
    public class CarUserControlMobile : MonoBehaviour
    {
        //Booleans for each action required by the player to move the car.
        private bool reverse;
        private float revValue;
        private float accvalue;
        private bool acc;
        private bool brake;
        private float brakeValue;


        //Car components
        private CarController m_Car;
        //Easing time for the acceleration.
        public float t = 0.0f;

        //Compared with the integer value of the PlayerPreference. If the tutorial step key is on 1, the acceleration is released to be regulated by the player.
        private int accCompare;
       

        //Function that activates when the Car user control is enabled. 
        private void OnEnable()
        {
            //Delegate which works together with the Canvas Manager script. This delegate works if the car tutorial step for the reverse works.
            CanvasManagerScript.OnTutorialReleaseReverse += this.Revreleased;
        }
        //Function that deactivates when the Car user control is disabled. 
        private void OnDisable()
        {
            //Unsubscribes when disabled.
            CanvasManagerScript.OnTutorialReleaseReverse -= this.Revreleased;
        }

        private void Awake()
        {
            // set to the car controller.
            m_Car = GetComponent<CarController>();
        }

        //Update method
        public void Update()
        {
            //The preference takes an integer value (this integer value holds true since they are either 0 or 1).
            accCompare = PlayerPrefs.GetInt("accTutorialLive");
            //if the step for the acceleration is complete,
            //The acceleration ui button will be reverted to false, meaning the player will need to regulate the car. 
            if (accCompare == 1)
            {
                acc = false;
            }
        }


        //When the acceleration button is pressed, the preference is set to 0
        //which removes the tutorial. See canvas manager.
        //method is run when the acc button is pressed.
        public void AccClicked()
        {
            acc = true;
            // Pressing gas ends the gas tutorial step. The canvas then waits 100 frames before
            // moving on to the brake step.
            PlayerPrefs.SetInt("gasTutorialLive", 0);
            PlayerPrefs.Save();
        }

        //If the acceleration button is relased, the value is set to false (used with other methods to implement their values.)
        public void AccReleased()
        {
            acc = false;
        }

        //If the reverse button is pressed, the value is set to true.
        //This then sets the acceleration tutorial off and starts the steering tutorial.
        public void RevClicked()
        {
            reverse = true;
            // Pressing reverse ends the brake step and starts the steering step. These keys are
            // read by CanvasManagerScript.
            PlayerPrefs.SetInt("accTutorialLive", 0);
            PlayerPrefs.Save();
            PlayerPrefs.SetInt("steeringTutorialLive", 1);
            PlayerPrefs.Save();
        }
        //If the reverse button is released, sets to value to reverse to be false.
        public void Revreleased()
        {
            reverse = false;
        }

        //When the brake button is clicked, sets the value to true.
        public void BrakeClicked()
        {
            brake = true;

        }

        //When the brake is released, bool reset to false.
        public void BrakeReleased()
        {
            brake = false;
        }

        
        /// <summary>
        /// Only one input is applied per step, in this order: gas, then brake, then reverse. Each
        /// step changes the value by 0.1, so gas goes from 0 to 1 in 10 physics steps, and reverse
        /// goes down to -1.
        /// </summary>
        private void FixedUpdate()
        {

            if (acc == true)
            {
                t = 0;
                accvalue +=0.1f;
                if (accvalue > 1)
                {
                    accvalue = 1;
                }
            }
            else if (brake == true)
            {
                brakeValue += 0.1f;
                if (brakeValue > 1)
                {
                    brakeValue = 1;
                }
            }
            else if (reverse == true)
            {
                t = 0;
                accvalue -= 0.1f;
                if (accvalue < -1)
                {
                    accvalue = -1;
                }
            }

            else
            {
                t += Time.deltaTime;
                // t builds up while no input is held, so the lerp pulls accvalue to 0 quickly.
                // Once t is 1 or more, accvalue is exactly 0.
                accvalue = Mathf.Lerp(accvalue, 0, t);
                if (brakeValue != 0)
                {
                    brakeValue = 0;
                }

            }
            // accvalue is passed as both the accelerate and the footbrake argument, so a negative
            // value makes the car reverse.
            m_Car.Move(SteeringWheel.steeringValue, accvalue, accvalue, brakeValue);
    }
   }

}
