/*
 * Adds 100000 money and saves it at once. LoadLevel opens Levels_A one second after being started
 * as a coroutine.
 */
using System.Collections;
[System.Serializable]
public class IAP_Item : UnityEngine.MonoBehaviour {
    public virtual void Unlock_Item_01() {
        Controller.money += 100000;
        UnityEngine.PlayerPrefs.SetInt("money", Controller.money);
    }
    public virtual IEnumerator LoadLevel() {
        yield return new UnityEngine.WaitForSeconds(1);
        UnityEngine.Application.LoadLevel("Levels_A");
    }
}
