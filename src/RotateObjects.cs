/// <summary>
/// Spins this object around one world Euler axis, chosen by the string angle ("X", "Y" or "Z"), at
/// rotationSpeed degrees per second. Any other value leaves it still.
/// </summary>
[System.Serializable]
public class RotateObjects : UnityEngine.MonoBehaviour
{

    public string angle;

    public int rotationSpeed;

    public RotateObjects()
    {
        this.rotationSpeed = 160;
    }

    public virtual void Update()
    {
        float angleX;
        UnityEngine.Vector3 eulerX;
        float angleY;
        UnityEngine.Vector3 eulerY;
        float angleZ;
        UnityEngine.Vector3 eulerZ;
        // Matches are exact and case-sensitive, so "x" rotates nothing.
        if (this.angle == "X")
        {
            // Multiplying by deltaTime keeps the spin independent of frame rate. At 160 and 60
            // fps, each frame adds about 2.67 degrees.
            angleX = this.transform.eulerAngles.x + this.rotationSpeed * UnityEngine.Time.deltaTime;
            // The Euler vector is read whole and one component replaced, because the property
            // returns a copy that can't be edited in place.
            eulerX = this.transform.eulerAngles;
            eulerX.x = angleX;
            this.transform.eulerAngles = eulerX;
        }
        if (this.angle == "Y")
        {
            angleY = this.transform.eulerAngles.y + this.rotationSpeed * UnityEngine.Time.deltaTime;
            eulerY = this.transform.eulerAngles;
            eulerY.y = angleY;
            this.transform.eulerAngles = eulerY;
        }
        if (this.angle == "Z")
        {
            angleZ = this.transform.eulerAngles.z + this.rotationSpeed * UnityEngine.Time.deltaTime;
            eulerZ = this.transform.eulerAngles;
            eulerZ.z = angleZ;
            this.transform.eulerAngles = eulerZ;
        }
    }

    public virtual void Main()
    {
    }
}
