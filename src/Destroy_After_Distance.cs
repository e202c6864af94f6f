/// <summary>
/// Destroys this object once it is more than distance_to_destroy (800 by default) from the object
/// named Player.
/// </summary>
[System.Serializable]
public class Destroy_After_Distance : UnityEngine.MonoBehaviour
{

    public float distance;

    public float distance_to_destroy;

    public UnityEngine.GameObject object_01;

    public UnityEngine.GameObject object_02;

    public Destroy_After_Distance()
    {
        this.distance_to_destroy = 800f;
    }

    public virtual void Start()
    {
        this.object_01 = this.gameObject;
        this.object_02 = UnityEngine.GameObject.Find("Player");
    }

    public virtual void Update()
    {
        // Uses the distance measured on the previous frame, so removal lags one frame. On the
        // first frame distance is 0 and the object survives. For example, 800 is kept and 800.1 is
        // destroyed.
        if (!(this.distance <= this.distance_to_destroy))
            UnityEngine.Object.Destroy(this.gameObject);
        this.distance = UnityEngine.Vector3.Distance(this.object_01.transform.position, this.object_02.transform.position);
    }

    public virtual void Main()
    {
    }
}
