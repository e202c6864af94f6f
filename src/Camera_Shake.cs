/// <summary>
/// While Player.accelerating is true, sets local z to a random value between 0.700 and 0.706 each
/// frame. Otherwise the last value stays.
/// </summary>
[System.Serializable]
public class Camera_Shake : UnityEngine.MonoBehaviour
{

    public Camera_Shake()
    {
    }

    public virtual void Update()
    {
        if (Player.accelerating == true)
        {
            float shakeZ = UnityEngine.Random.Range(0.700f, 0.706f);
            UnityEngine.Vector3 position = this.transform.localPosition;
            position.z = shakeZ;
            this.transform.localPosition = position;
        }
    }

    public virtual void Main()
    {
    }
}
