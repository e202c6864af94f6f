/// <summary>
/// Every frame, turns this object to face the static target transform that all Arrow instances
/// share.
/// </summary>
[System.Serializable]
public class Arrow : UnityEngine.MonoBehaviour
{

    [System.NonSerialized]
    public static UnityEngine.Transform target;

    public Arrow()
    {
    }

    public virtual void Update()
    {
        this.transform.LookAt(Arrow.target);
    }

    public virtual void Main()
    {
    }
}
