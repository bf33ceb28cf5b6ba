/*
 * On start, switches to fullscreen at the current screen width and height.
 */
using UnityEngine;

public class CameraScript : MonoBehaviour {

	// Use this for initialization
	void Start () {
		Screen.SetResolution (Screen.width, Screen.height, true);
	}

	// Update is called once per frame
	void Update () {
	
	}
}
