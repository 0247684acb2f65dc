/// <summary>
/// Keeps this object trailing the car each frame: one unit to its left on x, level with it on y,
/// with its own z unchanged.
/// </summary>
[System.Serializable]
public class DymCar : UnityEngine.MonoBehaviour
{
    public UnityEngine.Transform car;
    public UnityEngine.Transform trans;
    public virtual void Start()
    {
        this.trans = this.gameObject.transform;
    }
    public virtual void Update()
    {
        UnityEngine.Vector3 position = this.trans.position;
        position.x = this.car.position.x - 1;
        position.y = this.car.position.y;
        this.trans.position = position;
    }
}
