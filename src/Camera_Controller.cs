/*
 * Runs a short cutscene in which passengers are spawned while a second camera is shown. Any script
 * asks for it by setting the static change_camera flag. Update polls that flag each frame, clears
 * it and starts Change_Camera. The coroutine swaps to camera_02 and hides the controls, spawns one
 * to three passengers at the creator's position, then restores camera_01 and the controls.
 */
using System.Collections;
[System.Serializable]
public class Camera_Controller : UnityEngine.MonoBehaviour {
    [System.NonSerialized]
    public static bool change_camera;
    [System.NonSerialized]
    public static int camera_obj = 1;
    public UnityEngine.GameObject camera_01;
    public UnityEngine.GameObject camera_02;
    public UnityEngine.GameObject controls;
    public UnityEngine.Transform[] passenger;
    /// <summary>
    /// Only prefab indices below this count are picked, so it must not exceed the length of
    /// passenger.
    /// </summary>
    public int passenger_qty = 1;
    public UnityEngine.GameObject player;
    public UnityEngine.GameObject passenger_creator;
    public virtual void Start() {
        // Statics outlive the scene, so both are reset here to keep a request left from the
        // previous scene from firing.
        camera_obj = 1;
        change_camera = false;
        player = UnityEngine.GameObject.Find("Player");
        camera_01.SetActive(true);
        camera_02.SetActive(false);
        controls.SetActive(true);
        passenger_creator = UnityEngine.GameObject.Find("Passenger_Creator");
    }
    public virtual void Update() {
        if (change_camera == true) {
            change_camera = false;
            StartCoroutine(Change_Camera());
        }
    }
    public virtual IEnumerator Change_Camera() {
        camera_01.SetActive(false);
        camera_02.SetActive(true);
        controls.SetActive(false);
        // Integer Random.Range excludes its upper bound, so with passenger_qty 3 the index is 0, 1
        // or 2. X and z are taken from the creator's world position and y stays as in the prefab;
        // the clone has no parent, so its local position equals its world position.
        UnityEngine.Transform passenger_obj_01 = UnityEngine.Object.Instantiate(passenger[UnityEngine.Random.Range(0, passenger_qty)]);
        UnityEngine.Vector3 position_01 = passenger_obj_01.transform.localPosition;
        position_01.x = passenger_creator.transform.position.x;
        passenger_obj_01.transform.localPosition = position_01;
        position_01 = passenger_obj_01.transform.localPosition;
        position_01.z = passenger_creator.transform.position.z;
        passenger_obj_01.transform.localPosition = position_01;
        yield return new UnityEngine.WaitForSeconds(0.2f);
        // Range(1, 10) yields 1 to 9, so this extra passenger appears on 5 of the 9 outcomes. The
        // third passenger uses the same independent test.
        if (UnityEngine.Random.Range(1, 10) < 6) {
            UnityEngine.Transform passenger_obj_02 = UnityEngine.Object.Instantiate(passenger[UnityEngine.Random.Range(0, passenger_qty)]);
            UnityEngine.Vector3 position_02 = passenger_obj_02.transform.localPosition;
            position_02.x = passenger_creator.transform.position.x;
            passenger_obj_02.transform.localPosition = position_02;
            position_02 = passenger_obj_02.transform.localPosition;
            position_02.z = passenger_creator.transform.position.z;
            passenger_obj_02.transform.localPosition = position_02;
        }
        yield return new UnityEngine.WaitForSeconds(0.2f);
        if (UnityEngine.Random.Range(1, 10) < 6) {
            UnityEngine.Transform passenger_obj_03 = UnityEngine.Object.Instantiate(passenger[UnityEngine.Random.Range(0, passenger_qty)]);
            UnityEngine.Vector3 position_03 = passenger_obj_03.transform.localPosition;
            position_03.x = passenger_creator.transform.position.x;
            passenger_obj_03.transform.localPosition = position_03;
            position_03 = passenger_obj_03.transform.localPosition;
            position_03.z = passenger_creator.transform.position.z;
            passenger_obj_03.transform.localPosition = position_03;
        }
        // The whole cutscene lasts about 2.4 seconds. Another request during that time starts a
        // second run that overlaps this one.
        yield return new UnityEngine.WaitForSeconds(2);
        camera_01.SetActive(true);
        camera_02.SetActive(false);
        controls.SetActive(true);
    }
}
