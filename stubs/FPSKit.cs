// Replacement for the FPS kit's gun, controllers and action camera (own code, written from the
// project's calls). GunHanddle.Shoot fires one bullet along the gun's forward; the controllers
// and TouchScreenVal are empty, as the project only switches them on and off.
using UnityEngine;

public class GunHanddle : MonoBehaviour {
	public bool fire_touch;
	public AS_ActionCamera action_camera;

	// The first collider on the line of fire gets OnCollisionEnter from a bullet tagged "Bullet";
	// an "Enemy" hit sets the action camera's target_hit.
	public void Shoot()
	{
		fire_touch = true;
		RaycastHit hit;
		if (Physics.Raycast(new Ray(transform.position, transform.forward), out hit, 1000)) {
			GameObject bullet = new GameObject("Bullet");
			bullet.tag = "Bullet";
			hit.collider.gameObject.SendMessage("OnCollisionEnter", new Collision { gameObject = bullet });
			Destroy(bullet);
			if (hit.collider.tag == "Enemy")
				action_camera.target_hit = true;
		}
	}
}

public class AS_ActionCamera : MonoBehaviour {
	public bool target_hit;
}

public class FPSController : MonoBehaviour {
}

public class FPSInputController : MonoBehaviour {
}

public class TouchScreenVal {
}
