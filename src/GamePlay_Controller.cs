/*
 * Resets the per-run counters a tenth of a second after a scene starts. When mainmenu is false it
 * also enables play and tells the HeyZap object to hide its banner, both at 0.1 s and again a
 * second later.
 */
using System.Collections;
[System.Serializable]
public class GamePlay_Controller : UnityEngine.MonoBehaviour {
    public bool mainmenu;
    public virtual IEnumerator Start() {
        yield return new UnityEngine.WaitForSeconds(0.1f);
        if (!mainmenu) Controller.can_play = true;
        Distance_Controller.distance = 0;
        Score_Controller.score = 0;
        HighSpeed_Controller.highspeed = 0;
        Turbo_Score_Controller.turbo_score = 0;
        // When mainmenu is false, the scene must contain an object named HeyZap.
        // DontRequireReceiver only allows that object to lack a Banner_Hide method.
        if (!mainmenu) UnityEngine.GameObject.Find("HeyZap").SendMessage("Banner_Hide", UnityEngine.SendMessageOptions.DontRequireReceiver);
        Controller.paused = false;
        yield return new UnityEngine.WaitForSeconds(1);
        if (!mainmenu) UnityEngine.GameObject.Find("HeyZap").SendMessage("Banner_Hide", UnityEngine.SendMessageOptions.DontRequireReceiver);
    }
}
