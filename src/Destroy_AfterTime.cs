/*
 * Destroys its own game object once time seconds have passed since it started, 1 second by
 * default.
 */
using System.Collections;
[System.Serializable]
public class Destroy_AfterTime : UnityEngine.MonoBehaviour {
    public float time = 1f;
    public virtual IEnumerator Start() {
        yield return new UnityEngine.WaitForSeconds(time);
        UnityEngine.Object.Destroy(gameObject);
    }
}
