/*
 * Rotates this object by the first touch's drag when a touch moves over it.
 */
using UnityEngine;

public class Button : MonoBehaviour {

	public Touch theTouch;
	public Touch theTouch1;
    public Touch theTouch2;
    public float rotationRate = 1F;


	void OnTouchDown () {
		
	}

		void OnTouchMove () {
        
        

		theTouch = Input.GetTouch (0);
        
		// Vertical drag turns it about world X, and negated horizontal drag turns it about world
		// Y.
		transform.Rotate (theTouch.deltaPosition.y * rotationRate, -theTouch.deltaPosition.x * rotationRate, 0, Space.World);
        

		
	}

		void OnTouchExit () {
		
	}
	
}
