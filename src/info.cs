/*
 * Button that resumes gameplay from the objective screen shown when the level starts. Start first
 * calls pause1, which hides the gun, fire, zoom and pause objects, disables the controller, input,
 * gun and countdown components, shows the objective menu and sets pauser.pause. Update tracks a
 * press begun on this collider by touch on Android or by mouse elsewhere. Its release calls
 * unpause, which reverses each of those changes, then restores sprite and scale. A release landing
 * back on the object also raises TouchDown_Click_Event and may play a sound.
 */
using UnityEngine;
public class info : MonoBehaviour {
public Sprite texture1;
public Sprite texture2;
public GameObject player_gun;
public FPSController p1;
public FPSInputController p2;
public GunHanddle p3;
 public bool pause;
public GameObject fire;
public GameObject zoom1; 
public GameObject objective_menu; 
public GameObject pause12; 
/// <summary>
/// pause1 sets its pause flag to true and unpause sets it back to false.
/// </summary>
public pausebtn pauser;
public NavMeshAgent nav1;
public NavMeshAgent nav2;
public count_down count; 
private bool isTouchDown;
public bool hasTexture;
private bool disabled;
private SpriteRenderer render;
public Camera cam;
private Transform selected;
private float px, py;
public int Tagging;
public AudioClip buttonSound;

private TouchScreenVal touchz;
	// Use this for initialization
	void Start () {
	
	// Pausing runs before the camera lookup and resize, so the level opens halted on the objective
	// menu; pause1 dereferences every referenced object, so all must be assigned.
	pause1();
	pause=false;
		if(cam == null) {
        cam = GameObject.FindGameObjectWithTag("HUDCamera").GetComponent<Camera>();
    }
    
    // Check which multiresolution scaling is required.
    if(MultiresScale && MultiresPosition) {
        // The method reads its parameters, which share the fields' names; with both fields false
        // nothing is resized.
        makeMultiresolution(true, true);
    } else if(MultiresPosition) {
        makeMultiresolution(false, true);
    } else if(MultiresScale) {
        makeMultiresolution(true, false);
    }
    
		px = transform.localScale.x;
    py = transform.localScale.y;
	render = gameObject.GetComponent<SpriteRenderer>();
	}
// Optional events declaration for input sent to any registered listeners.
    public event System.Action<GameObject> TouchDown_Click_Event;



	
	private bool isActive = true;
	public void SetActive(bool s)
	{
		isActive = s;
	}
	public bool GetActive()
	{
		return isActive;
	}

	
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
		// When inactive no input is read, so play resumes only if something calls unpause
		// directly.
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
                    // A press counts only for a touch that begins with its ray hitting this
                    // collider within 100 units.
                    selected = transform;
                    isTouchDown = true;
              if(!disabled) {
	          
	          	if(hasTexture){
	          	render.sprite = texture2;
	          	}
			// Shrinks to rest scale minus offsetX and offsetY over 0.4 seconds; rest x 1 with
			// offset 0.1 gives 0.9.
			iTween.ScaleTo(transform.gameObject, iTween.Hash("x", px-offsetX, "y", py-offsetY, "time", 0.4f, "easetype",iTween.EaseType.easeOutBounce));
              }
	   
                }
                
                // Code for OnTouchStay()
                if(touch.phase == TouchPhase.Moved && selected != null && !disabled) {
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
                    // Any touch ending while a selection exists completes the press, not only the
                    // touch that began it.
                    if(isTouchDown) {
                        isTouchDown = false;
                        // unpause runs before the disabled check, so a disabled button still
                        // resumes play and only the sprite and scale restore are skipped.
                        unpause();
                        if(!disabled){
                 iTween.ScaleTo(transform.gameObject, iTween.Hash("x", px, "y", py, "time", 0.4f, "easetype",iTween.EaseType.easeOutBounce));
                
                if(hasTexture){
                render.sprite = texture1;
                }
            }
                    }
                    // The event and its sound need a listener and a release ray landing back on
                    // the selected object; releasing elsewhere still unpauses.
                    if (Physics.Raycast(ray, out hit, 100) && TouchDown_Click_Event != null && selected == hit.collider.transform) {
				TouchDown_Click_Event(transform.gameObject);
				// GetInt returns 0 for a missing key, so the sound plays until a nonzero sound
				// value is stored.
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
                    unpause();
                    if(!disabled){
                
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
		/// Multiplies scale and local x by the current aspect over the
		/// DefaultScreenHeight/DefaultScreenWidth aspect; 1024x768 leaves them unchanged, and scale
		/// 1 on 1920x1080 becomes 0.75*1920/1080, about 1.33.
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
            // Only x moves: a button at x 2 goes to about 2.67 on 1920x1080.
            float newXOffset =  transform.localPosition.x * DefaultScreenHeight / DefaultScreenWidth * screenW / screenH;
            transform.localPosition = new Vector3(newXOffset, transform.localPosition.y, transform.localPosition.z);
        }
     
    }
    /// <summary>
    /// Each toggle here has its opposite in unpause, so the two lists have to stay matched.
    /// </summary>
    private void pause1()
	{
	player_gun.SetActive(false);
	p1.enabled=false;
	p2.enabled=false;
	p3.enabled=false;
			count.enabled=false;
	fire.SetActive(false); 
	pause12.gameObject.SetActive(false); 
	zoom1.SetActive(false); 
	objective_menu.SetActive(true); 
	

	pauser.pause=true;
	}
	/// <summary>
	/// Public and callable without a press; it clears pauser.pause before re-enabling the objects
	/// and hiding the objective menu.
	/// </summary>
	public void unpause()
	{
	pauser.pause=false;
	player_gun.SetActive(true);
	p1.enabled=true;
	p2.enabled=true;
	p3.enabled=true;
	count.enabled=true;

	fire.SetActive(true); 
	pause12.gameObject.SetActive(true); 
	zoom1.SetActive(true); 
	objective_menu.SetActive(false); 
	}
	
	 public float offsetX = 0.1f;
     public float offsetY = 0.1f;

     public bool MultiresPosition = true;
     public bool MultiresScale = true;
     public bool maintainAspectRation = true;
     public int DefaultScreenWidth = 1024;
     public int DefaultScreenHeight = 768;
     }
