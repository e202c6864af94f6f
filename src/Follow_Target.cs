/// <summary>
/// Each frame snaps this object to the target's world position and rotation. Scale is not copied.
/// </summary>
[System.Serializable]
public class Follow_Target : UnityEngine.MonoBehaviour
{

    public UnityEngine.GameObject target;

    public Follow_Target()
    {
    }

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
        this.transform.position = this.target.transform.position;
        this.transform.rotation = this.target.transform.rotation;
    }

    public virtual void Main()
    {
    }
}
