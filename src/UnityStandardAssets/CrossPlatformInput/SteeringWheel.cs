using UnityEngine;
using UnityEngine.EventSystems;

namespace UnityStandardAssets.CrossPlatformInput
{
	/// <summary>
	/// The on-screen steering wheel. Dragging the pointer round the wheel's centre turns it, up to
	/// maximumSteeringAngle either way; released, it turns back to the centre. steeringValue is the
	/// angle over the maximum, -1 (left) to 1 (right), and is read by CarUserControlMobile.
	/// </summary>
	public class SteeringWheel : MonoBehaviour, IPointerDownHandler, IDragHandler, IPointerUpHandler
	{
		public static float steeringValue;

		public float maximumSteeringAngle = 180f;
		// Degrees a second the released wheel turns back.
		public float wheelReleasedSpeed = 360f;

		private float wheelAngle;
		private float wheelPrevAngle;
		private bool wheelBeingHeld;

		public void OnPointerDown(PointerEventData eventData)
		{
			wheelBeingHeld = true;
			wheelPrevAngle = PointerAngle (eventData);
			// Pressing the wheel ends the steering step of the tutorial. See canvas manager.
			PlayerPrefs.SetInt("steeringTutorialLive", 0);
			PlayerPrefs.Save();
		}

		public void OnDrag(PointerEventData eventData)
		{
			float angle = PointerAngle (eventData);
			wheelAngle = Mathf.Clamp (wheelAngle + Mathf.DeltaAngle (wheelPrevAngle, angle), -maximumSteeringAngle, maximumSteeringAngle);
			wheelPrevAngle = angle;
		}

		public void OnPointerUp(PointerEventData eventData)
		{
			OnDrag (eventData);
			wheelBeingHeld = false;
		}

		void Update()
		{
			if (!wheelBeingHeld) {
				wheelAngle = Mathf.MoveTowards (wheelAngle, 0, wheelReleasedSpeed * Time.deltaTime);
			}
			// Clockwise on screen is a negative z rotation.
			transform.eulerAngles = new Vector3 (0, 0, -wheelAngle);
			steeringValue = wheelAngle / maximumSteeringAngle;
		}

		// The pointer's angle round the centre, clockwise from straight up.
		private float PointerAngle(PointerEventData eventData)
		{
			Vector2 d = eventData.position - new Vector2 (transform.position.x, transform.position.y);
			return Mathf.Atan2 (d.x, d.y) * Mathf.Rad2Deg;
		}
	}
}
