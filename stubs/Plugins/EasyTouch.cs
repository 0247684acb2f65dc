// Stand-in for the EasyTouch touch plug-in: the host hands it gestures (Send), it passes them to the receiver object.
using UnityEngine;

public class EasyTouch
{
	public enum SwipeType { None, Left, Right, Up, Down, UpLeft, UpRight, DownLeft, DownRight, Other }

	public static GameObject receiver { get; private set; }

	public static void SetOtherReceiverObject(GameObject receiver) { EasyTouch.receiver = receiver; }

	// eventName: On_Swipe, On_SwipeEnd, On_TouchUp, On_DragStart or On_Drag. Nothing happens without a receiver.
	public static void Send(string eventName, Gesture gesture)
	{
		if (receiver != null) receiver.SendMessage(eventName, gesture);
	}
}

public class Gesture
{
	public int fingerIndex;
	public Vector2 position; // screen pixels
	public EasyTouch.SwipeType swipe;
	public Vector2 swipeVector;

	// Degrees, counter-clockwise from screen right.
	public float GetSwipeOrDragAngle() { return Mathf.Atan2(swipeVector.y, swipeVector.x) * Mathf.Rad2Deg; }

	// worldZ: z is a world z (the camera is taken to look along +z), else the distance from Camera.main.
	public Vector3 GetTouchToWordlPoint(float z, bool worldZ)
	{
		Camera cam = Camera.main;
		if (cam == null) return new Vector3(position.x, position.y, z);
		if (worldZ) z -= cam.transform.position.z;
		return cam.ScreenToWorldPoint(new Vector3(position.x, position.y, z));
	}
}
