/*
 * Resets the attached object's world rotation to zero when cleanclosed runs.
 */
using UnityEngine;

public class cleanclose : MonoBehaviour {

	void cleanclosed () {
        transform.eulerAngles = new Vector3(0, 0, 0);
	}
}
