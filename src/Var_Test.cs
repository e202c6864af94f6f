/*
 * Inspector test switches applied one second after start. Deleting all prefs leaves the in-memory
 * statics unchanged.
 */
using System.Collections;
[System.Serializable]
public class Var_Test : UnityEngine.MonoBehaviour {
    public bool add_money_small;
    public bool add_money_big;
    public bool resert_vars;
    public virtual IEnumerator Start() {
        yield return new UnityEngine.WaitForSeconds(1);
        if (resert_vars == true) UnityEngine.PlayerPrefs.DeleteAll();
        // Money added here stays in the static only and is not saved.
        if (add_money_small == true) Controller.money += 60000;
        if (add_money_big == true) Controller.money += 8800000;
    }
}
