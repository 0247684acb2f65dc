/// <summary>
/// Drag gestures store the touch point, projected into the world, in poz and share it through
/// Organizer.pozKropki; Update moves the target transform to the stored point every frame.
/// </summary>
[System.Serializable]
public class EasyTouchMoj : UnityEngine.MonoBehaviour
{
    public UnityEngine.Transform obiektCel;
    public UnityEngine.Vector3 poz;
    public virtual void Start()
    {
    }
    public virtual void Update()
    {
        this.obiektCel.position = this.poz;
    }
    public virtual void On_DragStart(Gesture gesture)
    {
        this.poz = gesture.GetTouchToWordlPoint(5, true);
        Organizer.pozKropki = this.poz;
    }
    public virtual void On_Drag(Gesture gesture)
    {
        this.poz = gesture.GetTouchToWordlPoint(5, true);
        Organizer.pozKropki = this.poz;
    }
}
