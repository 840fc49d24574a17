/// <summary>
/// Steering input: GSensor takes tilt or the mouse, Touch takes button calls.
/// </summary>
public enum ControllerType {
	GSensor,
	Touch,
}
