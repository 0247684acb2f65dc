/// <summary>
/// Empty component with no fields or methods of its own.
/// </summary>
[System.Serializable]
public class J_EasyJoystickTemplate : UnityEngine.MonoBehaviour
{
}
