/*
 * Fire button that reacts to touch on Android and to the mouse elsewhere, casting rays from the
 * HUD camera each frame while active. A press that begins on this object's collider swaps to the
 * pressed sprite and shrinks the object with an iTween bounce. Releasing it restores scale and
 * sprite, calls Shoot on the gun handler and turns off fire_b's collider, unless the button is
 * disabled. A release that lands back on the object also raises TouchDown_Click_Event and may play
 * a sound.
 */
using UnityEngine;
public class firetchbtn : MonoBehaviour {
/// <summary>
/// Gun handler whose Shoot is called on each enabled release of a press that began on this button.
/// </summary>
public GunHanddle fire;
public Sprite texture1;
public Sprite texture2;
/// <summary>
/// Object whose collider is switched off right after each shot fired from this button.
/// </summary>
public GameObject fire_b;
private bool isTouchDown;
public bool hasTexture;
private bool disabled;
private SpriteRenderer render;
public Camera cam;
/// <summary>
/// Set to this transform on press and cleared on release; hold and release handling run only while
/// it is set.
/// </summary>
private Transform selected;
/// <summary>
/// Rest scale, read in Start after any multiresolution resize, so the press shrink and the release
/// restore both work from the adjusted size.
/// </summary>
private float px, py;
public int Tagging;
public AudioClip buttonSound;
public bool shoot;
	// Use this for initialization
	void Start () {
		if(cam == null) {
        cam = GameObject.FindGameObjectWithTag("HUDCamera").GetComponent<Camera>();
    }
    
    // Check which multiresolution scaling is required.
    if(MultiresScale && MultiresPosition) {
        // The field flags are passed as arguments, and the method reads those parameters, which
        // share the fields' names; with both flags false no resize happens.
        makeMultiresolution(true, true);
    } else if(MultiresPosition) {
        makeMultiresolution(false, true);
    } else if(MultiresScale) {
        makeMultiresolution(true, false);
    }
    
		// Must follow the resize above, or release would restore the pre-resize scale.
		px = transform.localScale.x;
    py = transform.localScale.y;
	render = gameObject.GetComponent<SpriteRenderer>();
	}
// Optional events declaration for input sent to any registered listeners.
    public event System.Action<GameObject> TouchDown_Click_Event;
    	/// <summary>
    	/// Unlike GameObject.SetActive, this flag only gates Update; when false the button ignores
    	/// all input but stays visible.
    	/// </summary>
    	private bool isActive = true;
	public void SetActive(bool s)
	{
		isActive = s;
	}
	public bool GetActive()
	{
		return isActive;
	}
	/// <summary>
	/// Disabling keeps press tracking and the click event but skips the sprite swap, the scale
	/// tween and the shot.
	/// </summary>
	public void SetDisable(bool s)
	{
		disabled = s;
	}
	public bool isDisabled()
	{
		return disabled;
	}
	public void Normal()
	{
	if(hasTexture){
	render.sprite = texture1;
	}
	}
	
	public void Selected()
	{
	if(hasTexture){
	render.sprite = texture2;
	}
	}
    // Update is called once per frame
    void Update () {
		if (isActive) {
		
		// Code for OnMouseClick
    Ray ray = cam.ScreenPointToRay(Input.mousePosition);
    RaycastHit hit;
        if(Application.platform == RuntimePlatform.Android) {                       // For Android Platform.
            for(int f = 0; f < Input.touchCount; f++) {
                Touch touch = Input.GetTouch(f); 
                ray = cam.ScreenPointToRay(touch.position);
                
                // Code for OnTouchDown()
                if(touch.phase == TouchPhase.Began && Physics.Raycast(ray, out hit, 100) && hit.collider.transform == transform) {
                    // A press counts only when a touch begins with its ray hitting this object's
                    // collider within 100 units.
                    selected = transform;
                    isTouchDown = true;
              if(!disabled) {
	          
	          	if(hasTexture){
	          	render.sprite = texture2;
	          	}
			// Shrinks to rest scale minus the offsets over 0.4 seconds; with px 1 and offsetX 0.1
			// the target x is 0.9.
			iTween.ScaleTo(transform.gameObject, iTween.Hash("x", px-offsetX, "y", py-offsetY, "time", 0.4f, "easetype",iTween.EaseType.easeOutBounce));
              }
	   
                }
                
                // Code for OnTouchStay()
                if(touch.phase == TouchPhase.Moved && selected != null && !disabled) {
                    // While the finger moves and still hits the selected object the pressed look
                    // is reapplied; sliding off leaves the scale as it is.
                    if(Physics.Raycast(ray, out hit, 100) && selected == hit.collider.transform &&!disabled) {
                        
                        if(isTouchDown) {
                           if(hasTexture){
	          	render.sprite = texture2;
	          	}
                            iTween.ScaleTo(transform.gameObject, iTween.Hash("x", px-offsetX, "y", py-offsetY, "time", 0.4f, "easetype",iTween.EaseType.easeOutBounce));
                        } else {
                            iTween.ScaleTo(transform.gameObject, iTween.Hash("x", px, "y", py, "time", 0.4f, "easetype",iTween.EaseType.easeOutBounce));
                        }
                    }
                } 
                
                // Code for OnTouchUp()
                else if (touch.phase == TouchPhase.Ended && selected != null) {
                    // Any touch that ends while a selection exists completes the press, not only
                    // the touch that started it.
                    if(isTouchDown) {
                        isTouchDown = false;
                if(!disabled){
                shoot=true;
                fire.Shoot();
             
			  fire_b.transform.collider.enabled=false;
                 iTween.ScaleTo(transform.gameObject, iTween.Hash("x", px, "y", py, "time", 0.4f, "easetype",iTween.EaseType.easeOutBounce));
                 if(hasTexture){
                 render.sprite = texture1;
                 }
            } 
                    }
                    // The click event and its sound need both a listener and a release ray that
                    // lands back on the selected object, so releasing off the button fires the gun
                    // but raises no event.
                    if (Physics.Raycast(ray, out hit, 100) && TouchDown_Click_Event != null && selected == hit.collider.transform) {
				TouchDown_Click_Event(transform.gameObject);
				// PlayerPrefs.GetInt returns 0 for a missing key, so the sound plays until a
				// nonzero sound setting is stored.
				if(PlayerPrefs.GetInt("sound")==0){
		      audio.PlayOneShot(buttonSound);
		      }	   
		     	}
			   selected = null;			
                }
            } 
        } else {                                                                // For other platforms. 
            if(Input.GetMouseButtonDown(0) && Physics.Raycast(ray, out hit, 100) && hit.collider.transform == transform) {
                selected = transform;
                isTouchDown = true;
              if(!disabled) {
			  if(hasTexture){
	          	render.sprite = texture2;
	          	}
			iTween.ScaleTo(transform.gameObject, iTween.Hash("x", px-offsetX, "y", py-offsetY, "time", 0.4f, "easetype",iTween.EaseType.easeOutBounce));
              }
            }
            // hold the media button 
            if(Input.GetMouseButton(0) && selected != null && !disabled) {
                if(Physics.Raycast(ray, out hit, 100) && selected == hit.collider.transform) {
                    if(isTouchDown) {
                        if(hasTexture){
	          	render.sprite = texture2;
	          	}
                        iTween.ScaleTo(transform.gameObject, iTween.Hash("x", px-offsetX, "y", py-offsetY, "time", 0.4f, "easetype",iTween.EaseType.easeOutBounce));
                    } else {
                        iTween.ScaleTo(transform.gameObject, iTween.Hash("x", px, "y", py, "time", 0.4f, "easetype",iTween.EaseType.easeOutBounce));
                    }
                }
            } 
            // release the media button 
            else if (Input.GetMouseButtonUp(0) && selected != null){ 
                if(isTouchDown) {
                    isTouchDown = false;
                    if(!disabled){
                    shoot=true;
                fire.Shoot();
             
			  fire_b.transform.collider.enabled=false;
			  
                 iTween.ScaleTo(transform.gameObject, iTween.Hash("x", px, "y", py, "time", 0.4f, "easetype",iTween.EaseType.easeOutBounce));
                
                if(hasTexture){
                render.sprite = texture1;
                }
            }
                }
                if (Physics.Raycast(ray, out hit, 100) && TouchDown_Click_Event != null && selected == hit.collider.transform) {
				TouchDown_Click_Event(transform.gameObject);
		      if(PlayerPrefs.GetInt("sound")==0){
		      audio.PlayOneShot(buttonSound);}
		       
		}
		   selected = null;			
	}
            }
        }
		
}
		
		
		
		
		
		
		
		
		
		
		/// <summary>
		/// Multiplies by the current aspect over the DefaultScreenHeight/DefaultScreenWidth aspect,
		/// so 1024x768 leaves values unchanged; scale 1 on 1920x1080 becomes 0.75*1920/1080, about
		/// 1.33.
		/// </summary>
		public void makeMultiresolution(bool MultiresScale, bool MultiresPosition) {
        // Get the current screen resolution.
        float screenW = Screen.width;
        float screenH = Screen.height;
        
        // Get the current scale.
        float currentScaleX = transform.localScale.x;
        float currentScaleY = transform.localScale.y;
        
        // Calculate the new scale.
        float newScaleX = (currentScaleX*DefaultScreenHeight/DefaultScreenWidth)*screenW/screenH;
        float newScaleY = (currentScaleY*DefaultScreenHeight/DefaultScreenWidth)*screenW/screenH;
        // Landscape mode:
        if(MultiresScale) {
            if(!maintainAspectRation) {
                transform.localScale = new Vector3(newScaleX, transform.localScale.y, transform.localScale.z);
            } else {
                transform.localScale = new Vector3(newScaleX, newScaleY, transform.localScale.z);
            }
        }
        if(MultiresPosition) {
            // Only x moves, by the same factor: a button at x 2 goes to about 2.67 on 1920x1080.
            float newXOffset =  transform.localPosition.x * DefaultScreenHeight / DefaultScreenWidth * screenW / screenH;
            transform.localPosition = new Vector3(newXOffset, transform.localPosition.y, transform.localPosition.z);
        }
     
    }
	
	 public float offsetX = 0.1f;
     public float offsetY = 0.1f;

     public bool MultiresPosition = true;
     public bool MultiresScale = true;
     public bool maintainAspectRation = true;
     public int DefaultScreenWidth = 1024;
     public int DefaultScreenHeight = 768;
     }
