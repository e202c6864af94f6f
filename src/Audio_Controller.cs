/// <summary>
/// Holds a set of sound clips and plays one on request through the AudioSource on the same
/// GameObject. The object is kept across scene loads, so the same player keeps serving later
/// scenes.
/// </summary>
[System.Serializable]
public class Audio_Controller : UnityEngine.MonoBehaviour
{

    public UnityEngine.AudioClip click;

    public UnityEngine.AudioClip swipe;

    public UnityEngine.AudioClip money;

    public UnityEngine.AudioClip tune;

    public UnityEngine.AudioClip paint;

    public UnityEngine.AudioClip powerup;

    public UnityEngine.AudioClip cant;

    public Audio_Controller()
    {
    }

    public virtual void Start()
    {
        // DontDestroyOnLoad keeps the whole GameObject, so its AudioSource and clips stay
        // available after a new scene loads.
        UnityEngine.Object.DontDestroyOnLoad(this.transform.gameObject);
    }

    public virtual void Audio_Click()
    {
        // PlayOneShot layers the clip over any sound already playing instead of replacing the
        // source's clip. The AudioSource is looked up on every call, so one must sit on this
        // object.
        this.GetComponent<UnityEngine.AudioSource>().PlayOneShot(this.click);
    }

    public virtual void Audio_Swipe()
    {
        this.GetComponent<UnityEngine.AudioSource>().PlayOneShot(this.swipe);
    }

    public virtual void Audio_Money()
    {
        this.GetComponent<UnityEngine.AudioSource>().PlayOneShot(this.money);
    }

    public virtual void Audio_Tune()
    {
        this.GetComponent<UnityEngine.AudioSource>().PlayOneShot(this.tune);
    }

    public virtual void Audio_Paint()
    {
        this.GetComponent<UnityEngine.AudioSource>().PlayOneShot(this.paint);
    }

    public virtual void Audio_PowerUp()
    {
        this.GetComponent<UnityEngine.AudioSource>().PlayOneShot(this.powerup);
    }

    public virtual void Audio_Cant()
    {
        this.GetComponent<UnityEngine.AudioSource>().PlayOneShot(this.cant);
    }

    public virtual void Main()
    {
    }
}
