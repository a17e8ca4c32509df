// Stand-in for the Standard Assets CarController: no wheel physics, only a heading and a signed
// speed that Move changes each fixed step and turns into the transform's position and heading.
using UnityEngine;

namespace UnityStandardAssets.Vehicles.Car
{
	public class CarController : MonoBehaviour
	{
		public float topSpeed = 10f;      // units a second, forward or back
		public float acceleration = 5f;   // units a second, each second, at full pedal
		public float steerAngle = 30f;    // degrees of the front wheels at full lock

		const float rollingDrag = 2f, brakeForce = 15f, wheelBase = 2.5f;
		float speed;

		/// <summary>
		/// accel (0..1) drives forward, a negative footbrake (-1..0) drives backward, handbrake (0..1)
		/// brakes toward standstill, steering (-1..1) turns the heading in proportion to the speed.
		/// </summary>
		public void Move(float steering, float accel, float footbrake, float handbrake)
		{
			float dt = Time.deltaTime;
			float drive = Mathf.Clamp01(accel) + Mathf.Clamp(footbrake, -1, 0);
			speed = drive != 0
				? Mathf.Clamp(speed + drive * acceleration * dt, -topSpeed, topSpeed)
				: Mathf.MoveTowards(speed, 0, rollingDrag * dt);
			speed = Mathf.MoveTowards(speed, 0, Mathf.Clamp01(handbrake) * brakeForce * dt);

			Vector3 angles = transform.eulerAngles;
			float heading = angles.y + speed * dt * Mathf.Tan(Mathf.Clamp(steering, -1, 1) * steerAngle * Mathf.Deg2Rad) / wheelBase * Mathf.Rad2Deg;
			transform.eulerAngles = new Vector3(angles.x, heading, angles.z);
			float rad = heading * Mathf.Deg2Rad;
			transform.position = transform.position + new Vector3(Mathf.Sin(rad), 0, Mathf.Cos(rad)) * (speed * dt);
		}
	}
}
