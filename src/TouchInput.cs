/*
 * Each frame, every touch is raycast from this camera against the masked layers, and the object it
 * hits gets a message named for the touch phase, with the hit point as argument. Objects hit in
 * the last frame but not in this one get OnTouchExit. touchList holds this frame's hits and
 * touchesOld holds the previous frame's.
 */
using UnityEngine;
using System.Collections.Generic;

public class TouchInput : MonoBehaviour {

	public LayerMask touchInputMask;
	private List<GameObject> touchList = new List<GameObject>();
	public float rotationRate = 0.5F;
	private GameObject[] touchesOld;
	private RaycastHit hit;
    public GameObject Obj;
	

	void Update () {

		// It also runs in the first frame with no touches, so objects still listed get their exit.
		if(Input.touchCount > 0 || touchList.Count > 0){
			// Last frame's hits are copied before clearing so the exit check below can compare
			// against them.
			touchesOld = new GameObject[touchList.Count];
			touchList.CopyTo(touchesOld);
			touchList.Clear();

			foreach(Touch touch in Input.touches){
				Ray ray = GetComponent<Camera>().ScreenPointToRay(touch.position);
				
				// A touch that hits nothing in the mask sends no message and adds nothing to the
				// list.
				if(Physics.Raycast(ray, out hit, Mathf.Infinity, touchInputMask)){
					GameObject recipient = hit.transform.gameObject;
					touchList.Add(recipient);
					
					if(touch.phase == TouchPhase.Began){
						recipient.SendMessage("OnTouchDown", hit.point, SendMessageOptions.DontRequireReceiver);
					}

					if(touch.phase == TouchPhase.Ended){
						recipient.SendMessage("OnTouchUp", hit.point, SendMessageOptions.DontRequireReceiver);
					}

					if(touch.phase == TouchPhase.Stationary){
						recipient.SendMessage("OnTouchStay", hit.point, SendMessageOptions.DontRequireReceiver);
					}

					if(touch.phase == TouchPhase.Moved){
						recipient.SendMessage("OnTouchMove", hit.point, SendMessageOptions.DontRequireReceiver);
					}
					
					if(touch.phase == TouchPhase.Canceled){
						recipient.SendMessage("OnTouchExit", hit.point, SendMessageOptions.DontRequireReceiver);
					}
				}
			}

			foreach (GameObject g in touchesOld) {
				if(!touchList.Contains(g)){
					// hit.point comes from the latest successful raycast, which may be from an
					// earlier frame.
					g.SendMessage("OnTouchExit", hit.point, SendMessageOptions.DontRequireReceiver);
				}
			}
		}
	}
}
