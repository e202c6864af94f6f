/*
 * Sets up a level run: it sizes the timer from the level, then spawns the final checkpoint and
 * removes itself after a brief delay.
 */
using System.Collections;
[System.Serializable]
public class CheckPoint_Start : UnityEngine.MonoBehaviour {
    public UnityEngine.GameObject player;
    public UnityEngine.GameObject checkpoint_final;
    public bool trigged;
    public float distance = 200;
    public int direction = 1;
    public float player_is_parked_count;

    public virtual IEnumerator Start() {
        player = UnityEngine.GameObject.Find("Player");
        transform.name = "CheckPoint";
        trigged = false;

        // Level 1 gives 600, which is raised to 800, so the timer is 800 / 24 ≈ 33.3 s. Level 2
        // gives 1200 and 50 s.
        distance = Controller.level * 600;
        if (distance < 800) distance = 800;

        Timer_Controller.time = distance / 24;

        // Integer range excludes 5, so direction is 1 to 4.
        direction = UnityEngine.Random.Range(1, 5);

        player_is_parked_count = 0;
        Arrow.target = transform;

        yield return new UnityEngine.WaitForSeconds(0.1f);
        // Set after Camera_Controller.Start has cleared it, so the passengers board.
        Camera_Controller.change_camera = true;
        Create_CheckPoint_Final();
    }

    public virtual void Create_CheckPoint_Final() {
        UnityEngine.Object.Instantiate(checkpoint_final);

        // Destroy removes the start checkpoint at the end of the frame, after the final checkpoint
        // has been created.
        UnityEngine.Object.Destroy(gameObject);
    }
}
