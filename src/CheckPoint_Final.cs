/*
 * Ends a level when the player stays inside this trigger long enough, or shows the try-again table
 * when the timer runs out. Start places the checkpoint at level times 800 on z and registers it
 * with the arrow and distance displays. Update and OnTriggerStay both guard on finished, so only
 * one outcome is started.
 */
using System.Collections;
[System.Serializable]
public class CheckPoint_Final : UnityEngine.MonoBehaviour {
    public UnityEngine.GameObject player;
    public UnityEngine.GameObject scoretable_next;
    public UnityEngine.GameObject scoretable_tryagain;
    public bool finished;
    public float player_is_parked_count;
    public bool trigged;

    public virtual void Start() {
        player = UnityEngine.GameObject.Find("Player");
        transform.name = "CheckPoint";
        finished = false;
        player_is_parked_count = 0;

        Arrow.target = transform;
        Distance_To_CheckPoint.checkpoint = transform;
        UnityEngine.Vector3 position = transform.position;
        // Level 3, for example, puts the checkpoint at z = 2400.
        position.z = Controller.level * 800;
        transform.position = position;
    }

    public virtual void OnTriggerStay(UnityEngine.Collider other) {
        // The counter grows by 10 per second while the player stays inside, so it passes 1 after
        // slightly more than 0.1 seconds.
        if (other.transform.tag == "Player" && !trigged) player_is_parked_count += 10 * UnityEngine.Time.deltaTime;
        if (other.transform.tag == "Player" && player_is_parked_count > 1 && !finished) {
            finished = true;
            StartCoroutine(Finished());
        }
    }

    public virtual void Update() {
        // Time out before parking: play stops and the try-again table shows.
        if (!finished && Timer_Controller.time <= 0) {
            finished = true;
            Controller.can_play = false;
            UnityEngine.Object.Instantiate(scoretable_tryagain);
        }
    }

    public virtual IEnumerator Finished() {
        yield return new UnityEngine.WaitForSeconds(0.4f);
        // If the timeout has already cleared can_play during the 0.4-second wait, no reward is
        // given.
        if (Controller.can_play == true) {
            Controller.can_play = false;
            // Drift for this level is moved into the running total and then cleared, and the
            // incremented level is saved.
            Controller_Drift_Total.drift_total = (int)(Controller_Drift_Total.drift_total + Controller_Drift.drift);
            Controller_Drift.drift = 0;
            Controller.level++;
            UnityEngine.PlayerPrefs.SetInt("level", Controller.level);
            UnityEngine.Object.Instantiate(scoretable_next);
        }
    }
}
