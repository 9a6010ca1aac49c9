/*
 * Spins obj while the left mouse button is held, about the reference camera's up and right axes,
 * by mouse movement times the sensitivities. Without an assigned camera it uses the main camera,
 * or logs an error and removes itself.
 */
using UnityEngine;

public class Touchnew : MonoBehaviour
{
		public float rotationX;
		public float rotationY;
		public GameObject obj;
		public Transform referenceCamera;
		public float sensitivityX = 5;
		public float sensitivityY = 5;

		void Start ()
		{
				if (!referenceCamera) {
						if (Camera.main) {
								referenceCamera = Camera.main.transform;
						} else {
								Debug.LogError ("No Camera with 'Main Camera' as its tag was found. Please either assign a Camera to this script, or change a Camera's tag to 'Main Camera'.");
								Destroy (this);
						}
				}
		}

		void Update ()
		{
				// The rates are zeroed on release, so obj stops turning when the button is let go.
				if (Input.GetMouseButton (0)) {
						rotationX = Input.GetAxis ("Mouse X") * sensitivityX;
		
						
		
				}
				if (Input.GetMouseButton (0)) {
						rotationY = Input.GetAxis ("Mouse Y") * sensitivityY;
		
				}
				if (!Input.GetMouseButton (0)) {
						rotationX = 0;
						rotationY = 0;
				}
		
				// The rates are in degrees and are converted to radians, so 2 units of Mouse X at
				// sensitivity 5 turns obj 10 degrees.
				obj.transform.RotateAroundLocal (referenceCamera.up, -rotationX * Mathf.Deg2Rad);
				obj.transform.RotateAroundLocal (referenceCamera.right, rotationY * Mathf.Deg2Rad);
		
		}
}
