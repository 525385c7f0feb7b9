/*
 * Reads touches each frame. A touch start raycasts in 2D from the main camera, remembers the
 * object hit and sends it OnObjectClick. On release, a gesture that is quick and long enough sends
 * OnObjectSwipe with a SwipeDirection to that same object.
 */
using UnityEngine;

public class SwipeCheck : MonoBehaviour {
	public enum SwipeDirection {Up, Down, Right, Left, Click};
	const string MESSAGE_CLICK_NAME = "OnObjectClick";
	const string MESSAGE_SWIPE_NAME = "OnObjectSwipe";
	
	Vector2 lastPosition;
	Vector2 fingerStartPos = Vector2.zero;
	GameObject targetObject;
	
	/// <summary>
	/// Swipe thresholds: the finger must travel more than 50 screen pixels in under 2 seconds.
	/// </summary>
	float minSwipeDist  = 50.0f;
	float maxSwipeTime  =  2.0f;
	float fingerStartTime = 0f;
	
	bool isSwipe = false;


	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {	
		TouchCheck();
	}
	
	void GetClickedObject(Vector3 position){
		
		Ray ray = Camera.main.ScreenPointToRay(position);
		
		RaycastHit2D hit = Physics2D.Raycast(ray.origin,ray.direction);
		
		if(hit){
			targetObject = hit.collider.gameObject;
			Debug.Log("Swipe Check - Click: " + targetObject.name);
			targetObject.SendMessage(MESSAGE_CLICK_NAME,SendMessageOptions.DontRequireReceiver);
		}else{
			// Clearing the target on a miss stops later swipe messages from reaching an object
			// touched earlier.
			targetObject = null;	
		}
	}
	

	
	void ClickCheck(){
		if(Input.GetMouseButtonDown(0)){
			lastPosition = Input.mousePosition;
			GetClickedObject(Input.mousePosition);
		}else if(Input.GetMouseButtonUp(0)){
			SwipeMessage(lastPosition,Input.mousePosition);	
		}
	}
	
	void TouchCheck(){
		foreach(Touch touch in Input.touches){
			
			if(Input.touchCount>0){
				
				switch (touch.phase){
					
				case TouchPhase.Began :
					isSwipe = true;
					fingerStartTime = Time.time;
					fingerStartPos = touch.position;
					GetClickedObject(touch.position);
					break;
					
				case TouchPhase.Canceled :
					isSwipe = false;
					break;
					
				case TouchPhase.Ended :
					
					float gestureTime = Time.time - fingerStartTime;
					float gestureDist = (touch.position - fingerStartPos).magnitude;
					
					// Example: a touch from (100,100) to (180,130) in 0.5 s travels about 85
					// pixels, and |x| 80 beats |y| 30, so Right is sent.
					if(isSwipe && gestureTime < maxSwipeTime && gestureDist > minSwipeDist){						
						
						Vector2 direction = touch.position - fingerStartPos;
						Vector2 swipeType = Vector2.zero;
						
						// The larger axis wins; on a tie the vertical direction is used.
						if(Mathf.Abs(direction.x) > Mathf.Abs(direction.y)){
							swipeType = Vector2.right * Mathf.Sign(direction.x);
						}else{
							swipeType = Vector2.up * Mathf.Sign(direction.y);
						}
						
						if(swipeType.x != 0.0f){
							if(swipeType.x > 0.0f){
								SwipeMessage(SwipeDirection.Right);
							}else{
								SwipeMessage(SwipeDirection.Left);
							}
						}
						if(swipeType.y != 0.0f){
							if(swipeType.y > 0.0f){
								SwipeMessage(SwipeDirection.Up);
							}else{
								SwipeMessage(SwipeDirection.Down);
							}
						}
					}
					
					break;
				}
			}
		}
	}
	
	/// <summary>
	/// Mouse variant: compares the press and release positions with the same larger-axis rule,
	/// without time or distance limits.
	/// </summary>
	void SwipeMessage(Vector2 startPosition,Vector2 endPosition) {
		
		Vector2 direction = endPosition - startPosition;
		
		if(targetObject != null){
			if(Mathf.Abs(direction.x) > Mathf.Abs(direction.y)){
				SwipeMessage((direction.x > 0) ? SwipeDirection.Right : SwipeDirection.Left);
			}else{
				SwipeMessage((direction.y > 0) ? SwipeDirection.Up : SwipeDirection.Down);	
			}
		}
	}
	
	void SwipeMessage(SwipeDirection direction) {
		// Nothing is sent when the gesture began over no collider.
		if(targetObject != null){
			targetObject.SendMessage(MESSAGE_SWIPE_NAME,direction,SendMessageOptions.DontRequireReceiver);
		}
	}
}
