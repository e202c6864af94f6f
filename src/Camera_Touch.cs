/*
 * Spins the object every frame about the axis named by angle ("X", "Y" or "Z") at rotationSpeed
 * degrees per second. A one-finger drag turns it about world Y instead. The drag takes over only
 * once counter passes 1, and it then pauses the spin, which resumes after can_rotate_count passes
 * 40.
 */
using UnityEngine;
 
[System.Serializable]
public class Camera_Touch : MonoBehaviour {

	public string angle;
	public int rotationSpeed = 160;
	public float counter;
	
	private float h;
	private float v;
	private float horizontalSpeed = 1f;
	
	public bool can_rotate = true;
	public float can_rotate_count;
	
	public void Update () {
		
		if (can_rotate == true) {
		
			// Only "X", "Y" and "Z" are handled; any other value of angle leaves the object
			// without auto-spin.
			if (angle == "X") {
			
				var angleX = transform.eulerAngles.x + rotationSpeed * Time.deltaTime;
				var eulerX = transform.eulerAngles;
				eulerX.x = angleX;
				transform.eulerAngles = eulerX;
			
			}
			
			if (angle == "Y") {
			
				var angleY = transform.eulerAngles.y + rotationSpeed * Time.deltaTime;
				var eulerY = transform.eulerAngles;
				eulerY.y = angleY;
				transform.eulerAngles = eulerY;
			
			}
			
			if (angle == "Z") {
			
				var angleZ = transform.eulerAngles.z + rotationSpeed * Time.deltaTime;
				var eulerZ = transform.eulerAngles;
				eulerZ.z = angleZ;
				transform.eulerAngles = eulerZ;
			
			}
		
		}
		
		
		if (Input.touchCount == 1) {

			Touch touch = Input.GetTouch(0);
			
			if (touch.phase == TouchPhase.Moved) {
			
			// Grows by 10 per second while the touch is moving, so a drag rotates only after about
			// 0.1 s. Any other phase resets the count.
			counter += (10 * Time.deltaTime);
			
			if (counter > 1) {
			
				can_rotate = false;
				can_rotate_count = 0;
			
				h = horizontalSpeed * touch.deltaPosition.x;
				transform.Rotate(0, h, 0, Space.World);
			
			}
			
			} else {
				
				counter = 0;
				
			}
		
		}
		
		if (can_rotate == false) {
		
			can_rotate_count += (10 * Time.deltaTime);
			
			// Each drag frame resets the count to 0 above. At 10 per second, the spin resumes
			// about 4 seconds after the last drag frame.
			if (can_rotate_count > 40) {
			
				can_rotate_count = 0;
				can_rotate = true;
			
			}
		
		}
		
	}
}
