/*
 * Spins the object about the world up axis at a steady rate; while a mouse press that began on
 * this object is held, horizontal mouse drag turns it instead.
 */
using UnityEngine;

public class Rotator : MonoBehaviour {
	
	public bool _isCurrentTouch;

	bool touchControl;

	Vector3 touchStart;

	float speed  = 10f;

	Quaternion startRotation;

	// Use this for initialization
	void Start () {
		
	}
	void OnMouseDown(){
		_isCurrentTouch = true;
	}
	void OnMouseUp(){
		_isCurrentTouch = false;
	}
	
	// Update is called once per frame
	void Update () {
		if (Input.GetMouseButtonDown (0)) {
			touchControl = true;
			touchStart = Input.mousePosition;
			startRotation = transform.rotation;
		}

		if (Input.GetMouseButtonUp (0)) {
			touchControl = false;
		}

		if (touchControl == true && _isCurrentTouch == true) {
		
			Vector3 offset = Input.mousePosition - touchStart;
			transform.rotation = startRotation;
			// The angle is measured from the rotation at press time rather than added each frame;
			// dragging right by half the screen width gives -250 degrees.
			transform.Rotate (Vector3.up, -500f * offset.x / Screen.width, Space.World);

		} else {

			transform.Rotate (Vector3.up, speed * Time.deltaTime, Space.World);

		}
	}
}
