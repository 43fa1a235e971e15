using UnityEngine;
/// <summary>
/// Tappable menu button. A press of mouse button 0 that began on this object's collider and is
/// released on it raises TouchDown_Click_Event with this GameObject; a phone taps through the
/// simulated mouse.
/// </summary>
public class DialogButton : MonoBehaviour {
public Camera cam;
public int Tagging;
private Transform selected;
// Listeners registered by the menus.
public event System.Action<GameObject> TouchDown_Click_Event;
	// Use this for initialization
	void Start () {
		// Falls back to the camera tagged "HUDCamera", as firetchbtn does.
		if(cam == null) {
			cam = GameObject.FindGameObjectWithTag("HUDCamera").GetComponent<Camera>();
		}
	}
	// Update is called once per frame
	void Update () {
		Ray ray = cam.ScreenPointToRay(Input.mousePosition);
		RaycastHit hit;
		if(Input.GetMouseButtonDown(0) && Physics.Raycast(ray, out hit, 100) && hit.collider.transform == transform) {
			selected = transform;
		}
		// release the button
		else if(Input.GetMouseButtonUp(0) && selected != null) {
			if(Physics.Raycast(ray, out hit, 100) && TouchDown_Click_Event != null && selected == hit.collider.transform) {
				TouchDown_Click_Event(transform.gameObject);
			}
			selected = null;
		}
	}
}
