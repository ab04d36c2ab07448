/*
 * Turns horizontal mouse and touch drags over a screen rect into a carousel position. smoothValue
 * follows the pointer as a fractional index. On release, currentValue picks the whole index to
 * settle on, and while nothing is touched Update eases smoothValue toward it. currentValue and
 * centerValue are static, so every instance and SwipeManager share them. Setup needs partWidth and
 * mouseRect set first, and it runs from Start unless skipAutoSetup is set.
 */
using UnityEngine;
using System.Collections;

public class SwipeControl : MonoBehaviour {

	public bool controlEnabled = true;
	public bool allowInput = true;
	public bool clickEdgeToSwitch = true;
	public bool skipAutoSetup = false;
	public float partWidth;
	private float partFactor = 1;

	public static int currentValue;
	public static int centerValue;
	public static readonly int startValue = 0;
	public int maxValue;

	public Rect mouseRect = new Rect(0, 0, 0, 0);
	private bool mouseRectScaled = false;
	public Rect leftEdgeRectForClickSwitch;
	public Rect rightEdgeRectForClickSwitch;

	bool touched = false;
	int mouseStartArea = 0;

	public float smoothValue;
	private float smoothStartPos;
	private float lastSmoothValue;
	public Matrix4x4 matrix = Matrix4x4.identity;
	private int[] fingerStartArea = new int[5];
	private float smoothDragOffset = 0.2f;
	private float[] prevSmoothValue = new float[5];

	private float realtimeStamp = 0.0f;
	private float xVelocity = 0.0f;

	public int NumberOfLevel;

	Vector2 mStartPos;
	Vector3 pos;
	Vector2 tPos;

	private static SwipeControl _instance;
	public float tempSmoothValue;
	public float tempSpeed;
	public float maxSpeed = 20f;
	public bool debug = false;
	public int tempLevelUnlock = 1;

	/// <summary>
	/// Finds the scene's SwipeControl on first use and caches it; OnEnable and OnDisable clear the
	/// cache, so the next access searches again.
	/// </summary>
	public static SwipeControl SharedInstance {
		get {
			if (_instance == null) {
				_instance = FindObjectOfType(typeof(SwipeControl)) as SwipeControl;
			}
			return _instance;
		}
	}

	IEnumerator Start () {
		if(clickEdgeToSwitch && !allowInput) {
			Debug.LogWarning("You have enabled clickEdgeToSwitch, but it will not work because allowInput is disabled!", this);
		}
		// The 0.2 s wait lets other scripts set skipAutoSetup first; SwipeManager.initManager sets
		// it and calls Setup itself.
		yield return new WaitForSeconds(0.2f);
		if(!skipAutoSetup) {
			Setup();
		}
	}

	public void Setup() {
		
		// partFactor converts pixels of drag into index steps: with partWidth 100, a 100-pixel
		// drag moves smoothValue by 1.
		partFactor = 1 / partWidth;
		// smoothValue takes the old currentValue before currentValue is reset to startValue, so
		// the strip starts where it was and then eases back to the first item.
		smoothValue = float.Parse(currentValue.ToString());
		currentValue = startValue;
		
		// A rect left at zero means no mouse rect was configured; only a set rect not yet scaled is rescaled.
		if(mouseRect != new Rect(0, 0, 0, 0) && !mouseRectScaled) {
			SetMouseRect(mouseRect);
		}
		if(leftEdgeRectForClickSwitch == new Rect(0, 0, 0, 0)) {
			CalculateEdgeRectsFromMouseRect();
		}
		if(matrix == Matrix4x4.zero) {
			matrix = Matrix4x4.identity.inverse;
		}
	}

	public void SetMouseRect (Rect myRect) {
		// Only width and height are scaled by the screen-to-design ratio, and x and y stay as
		// given. For example, a 1280-pixel screen with a design width of 960 turns a 960-wide rect
		// into one 1280 wide. Marking the rect scaled stops Setup from scaling it twice.
		float ScaleWidth = (float)Screen.width / BRIVETO_MainMenu.SCREEN_WIDTH;
		float ScaleHeight = (float)Screen.height / BRIVETO_MainMenu.SCREEN_HEIGHT;

		myRect = new Rect (myRect.xMin, myRect.yMin,myRect.width * ScaleWidth, myRect.height * ScaleHeight);

		mouseRect = myRect;
		mouseRectScaled = true;
	}
	public void CalculateEdgeRectsFromMouseRect () {
		CalculateEdgeRectsFromMouseRect(mouseRect);
	}
	public void CalculateEdgeRectsFromMouseRect (Rect myRect) {
		// Splits the rect into equal left and right halves: a rect at x 0 that is 800 wide gives a
		// left half from 0 to 400 and a right half from 400 to 800.
		leftEdgeRectForClickSwitch.x = myRect.x;
		leftEdgeRectForClickSwitch.y = myRect.y;
		leftEdgeRectForClickSwitch.width = myRect.width * 0.5f;
		leftEdgeRectForClickSwitch.height = myRect.height;
		
		rightEdgeRectForClickSwitch.x = myRect.x + myRect.width * 0.5f;
		rightEdgeRectForClickSwitch.y = myRect.y;
		rightEdgeRectForClickSwitch.width = myRect.width * 0.5f;
		rightEdgeRectForClickSwitch.height = myRect.height;
	}

	public void SetEdgeRects (Rect leftRect, Rect rightRect) {
		leftEdgeRectForClickSwitch = leftRect;
		rightEdgeRectForClickSwitch = rightRect;
	}

	private float GetAvgValue (float[] arr) {
		float sum = 0;
		for(int i = 0 ; i < arr.Length ; i++) {
			sum = sum + arr[i];
		}
		return sum / ((float)arr.Length);
	}

	private void FillArrayWithValue (float[] arr, float val) {
		for(int i = 0 ; i < arr.Length ; i++) {
			arr[i] = val;
		}
	}

	void Update () {
		if(controlEnabled) {
			touched = false;
			if (allowInput) {
				if(Input.GetMouseButton(0) || Input.GetMouseButtonUp(0)) {
					// Mouse y counts from the bottom of the screen and GUI rects count from the
					// top, hence the flip; the inverse matrix then maps the point into mouseRect's
					// space.
					pos = new Vector3(Input.mousePosition[0],  Screen.height - Input.mousePosition[1], 0) ;
					tPos = matrix.inverse.MultiplyPoint3x4(pos);
					if(Input.GetMouseButtonDown(0) && mouseRect.Contains(tPos)) {
						mouseStartArea = 1;
					}
					if(mouseStartArea == 1) {
						touched = true;
						if( Input.GetMouseButtonDown(0)) {
							mStartPos = tPos;
							// smoothStartPos is chosen so that the formula below gives back the
							// current smoothValue at the press point, so the strip doesn't jump
							// when a drag starts. Moving left raises smoothValue, and dragging may
							// overshoot either end by tempSmoothValue.
							smoothStartPos = smoothValue + tPos.x * partFactor;
							FillArrayWithValue(prevSmoothValue, smoothValue);
						}
						smoothValue = smoothStartPos - tPos.x * partFactor;
						
						if(smoothValue < -tempSmoothValue) {
							smoothValue = -tempSmoothValue;
						} else if(smoothValue > maxValue + tempSmoothValue) {
							smoothValue = maxValue + tempSmoothValue;
						}
						
						if(Input.GetMouseButtonUp(0)) {
							// Moving less than 5 pixels counts as a click. With clickEdgeToSwitch
							// on, a click in the left half steps back one item and a click in the
							// right half steps forward, held within startValue and maxValue.
							if((tPos - mStartPos).sqrMagnitude < 5*5) {
								if(clickEdgeToSwitch) {
									if(leftEdgeRectForClickSwitch.Contains(tPos)) { 
										currentValue--;
										if(currentValue < startValue) {
											currentValue = startValue;
										}
									} else if(rightEdgeRectForClickSwitch.Contains(tPos)) {
										currentValue++;
										if(currentValue > maxValue) {
											currentValue = maxValue;
										}
									}
								}
							} else {
								// The release point is extrapolated from the last motion:
								// smoothValue plus its difference from the average of
								// prevSmoothValue. For example, currentValue 2, smoothValue 2.5
								// and an average of 2.3 give 2.7, which is more than 0.2 away, so
								// currentValue becomes 3 and xVelocity 0.2 seeds the damping.
								if(currentValue - (smoothValue + (smoothValue - GetAvgValue(prevSmoothValue))) > smoothDragOffset ||
									currentValue - (smoothValue + (smoothValue - GetAvgValue(prevSmoothValue))) < -smoothDragOffset) {
									currentValue = (int)Mathf.Round(smoothValue + (smoothValue - GetAvgValue(prevSmoothValue)));
									xVelocity = smoothValue - GetAvgValue(prevSmoothValue);
									
									if(currentValue > maxValue) {
										currentValue = maxValue;
									} else if(currentValue < startValue) {
										currentValue = startValue;
									}
								}
							}
							mouseStartArea = 0;
						}
						for(int i = 1 ; i < prevSmoothValue.Length ; i++) {
							prevSmoothValue[i] = prevSmoothValue[i-1];
						}
						prevSmoothValue[0] = smoothValue;
					}
				}
				// Each finger is tracked by its fingerId and handled like the mouse, except that a
				// short tap does not switch items.
				foreach (Touch myT in Input.touches) {
					pos = new Vector3(myT.position.x,  Screen.height - myT.position.y, 0) ;
					tPos = matrix.inverse.MultiplyPoint3x4( pos );
						if((myT.phase == TouchPhase.Began) && mouseRect.Contains(tPos)) {
								fingerStartArea[myT.fingerId] = 1;
						}
					if(fingerStartArea[myT.fingerId] == 1) {
						touched = true;

						if (myT.phase == TouchPhase.Began) {
							smoothStartPos = smoothValue + tPos.x * partFactor;
							FillArrayWithValue(prevSmoothValue, smoothValue);
						}
						smoothValue = smoothStartPos - tPos.x * partFactor;
						
						if(smoothValue < -tempSmoothValue) {
							smoothValue = -tempSmoothValue;
						} else if(smoothValue > maxValue + tempSmoothValue) {
							smoothValue = maxValue + tempSmoothValue;
						}
						
						if (myT.phase == TouchPhase.Ended) {
							if(currentValue - (smoothValue + (smoothValue - GetAvgValue(prevSmoothValue))) > smoothDragOffset ||
								currentValue - (smoothValue + (smoothValue - GetAvgValue(prevSmoothValue))) < -smoothDragOffset) {
								currentValue = (int)Mathf.Round(smoothValue + (smoothValue - GetAvgValue(prevSmoothValue)));
								xVelocity = smoothValue - GetAvgValue(prevSmoothValue);
								
								if(currentValue > maxValue) {
									currentValue = maxValue;
								} else if(currentValue < startValue) {
									currentValue = startValue;
								}
							}	
						}
						
						for(int i = 1 ; i < prevSmoothValue.Length ; i++) {
							prevSmoothValue[i] = prevSmoothValue[i-1];
						}
						prevSmoothValue[0] = smoothValue;
					}
					if(myT.phase == TouchPhase.Ended || myT.phase == TouchPhase.Canceled) {
							fingerStartArea[myT.fingerId] = 0;
					}
				}
			}
			if(!touched) {
				// Elapsed real time is used, so the easing keeps running while Time.timeScale is
				// zero.
				smoothValue = Mathf.SmoothDamp(smoothValue, (float)currentValue, ref xVelocity, tempSpeed, maxSpeed, (Time.realtimeSinceStartup - realtimeStamp));
			}

			realtimeStamp = Time.realtimeSinceStartup;
		}
	}

	public void OnEnable () {
		_instance = null;
		currentValue = startValue;
		smoothValue = 0;
		controlEnabled = true;
		mouseStartArea = 0;
	}

	public void OnDisable () {
		_instance = null;
		currentValue = startValue;
		smoothValue = 0;
		controlEnabled = false;
		mouseStartArea = 0;
	}
}
