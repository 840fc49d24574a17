/*
 * Turns player input into a steering value between -1 and 1 each frame and writes it to the bike
 * controller's steerAmount. The source is either the mouse, the accelerometer or the left/right
 * touch buttons, whose UI callbacks set flags that Update reads; the accelerate callbacks write
 * accel directly.
 */
using UnityEngine;

public class OperationControl : MonoBehaviour
{
	public bool useMouse;
	public BikeControlEx bikeControl;

	private float _tilt;
	private float _oldTilt;
	private bool _leftButtonPressed;
	private bool _rightButtonPressed;

	private float tiltDamping = 30f;

	public static float sensitivity = .5f;

	void Start ()
	{
		bikeControl = BikeControlEx.instance;
	}

	void Update ()
	{

		if (useMouse) {
			if(GameStateManager.controllerType == ControllerType.GSensor){
				float x = Mathf.Clamp(Input.mousePosition.x,0,Screen.width);
				// Maps the clamped cursor x to -1..1, e.g. x = 0 gives -1, half the screen width
				// gives 0, the full width gives 1.
				_tilt = 2f*(x/Screen.width) - 1f;
			}
		} else {
			switch (GameStateManager.controllerType) {
			case ControllerType.GSensor:
				_tilt = Input.acceleration.x;
				// With the default sensitivity 0.5 the gain is 5, so a tilt of 0.1 becomes 0.5 and
				// anything past 0.2 saturates at 1.
				_tilt = Mathf.Clamp (_tilt * (4f * sensitivity + 3), -1f, 1f);
				break;
			case ControllerType.Touch:
				// Both or neither button held eases the tilt back toward 0 at 6 units per second,
				// so a full tilt of 1 returns to centre in about a sixth of a second.
				if (_leftButtonPressed && _rightButtonPressed || !_leftButtonPressed && !_rightButtonPressed) {
					if (_tilt > 0)
						_tilt = Mathf.Max (0f, _tilt - Time.deltaTime*6);
					else if (_tilt < 0)
						_tilt = Mathf.Min (0f, _tilt + Time.deltaTime*6);
					
				} else if (_leftButtonPressed) {
					_tilt = Mathf.Max (-1, _tilt - Time.deltaTime*6);
				} else if (_rightButtonPressed) {
					_tilt = Mathf.Min (1, _tilt + Time.deltaTime*6);
				}
				break;
				default:
					break;
			}
		}

		// The factor 30 * deltaTime is about 0.5 at 60 fps, halving the gap each frame; Lerp
		// clamps the factor, so at 30 fps or slower the new value is taken as is.
		_tilt = Mathf.Lerp (_oldTilt, _tilt, tiltDamping * Time.deltaTime);
		_oldTilt = _tilt;
		bikeControl.steerAmount = _tilt;
	}

	public void OnLeftButtonPressed ()
	{
		_leftButtonPressed = true;
	}

	public void OnLeftButtonReleased ()
	{
		_leftButtonPressed = false;
	}

	public void OnRightButtonPressed ()
	{
		_rightButtonPressed = true;
	}

	public void OnRightButtonReleased ()
	{
		_rightButtonPressed = false;

	}

	public void BikeAccelForward (float amount)
	{
		// Both accelerate methods write the amount unchanged, so any sign comes from the caller.
		bikeControl.accel = amount;
	}

	public void BikeAccelBack (float amount)
	{
		bikeControl.accel = amount;
	}

	public void BikeSteer (float amount)
	{

	}
}
