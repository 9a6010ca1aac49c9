/*
 * Spins obj by the first finger's per-frame drag, about the reference camera's up and right axes,
 * scaled by the sensitivities. Without an assigned camera it uses the main camera, or logs an
 * error and removes itself.
 */
using UnityEngine;

public class Touchnew1 : MonoBehaviour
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
				// The first finger's drag is read only while touching, and both rates are zeroed on
				// release.
				if (Input.touchCount > 0) {
						// deltaPosition is in pixels, so a 3-pixel drag at sensitivity 5 turns obj
						// 15 degrees this frame.
						rotationX = Input.GetTouch (0).deltaPosition.x * sensitivityX;
		
				}
				if (Input.touchCount > 0) {
						rotationY = Input.GetTouch (0).deltaPosition.y * sensitivityY;
		
				}
				if (Input.touchCount == 0) {
						rotationX = 0;
						rotationY = 0;
				}
		
				obj.transform.RotateAroundLocal (referenceCamera.up, -rotationX * Mathf.Deg2Rad);
				obj.transform.RotateAroundLocal (referenceCamera.right, rotationY * Mathf.Deg2Rad);
		
		}
}
