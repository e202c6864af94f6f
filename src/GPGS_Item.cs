/*
 * Grants one reward 0.4 seconds after this object starts, chosen by item. Item 1 adds 50000 money
 * and item 2 adds 100000, each saved to PlayerPrefs at once. Item 3 sets all eight vehicle flags
 * to 1 and saves them. It also writes 1 to locker keys b_01 to b_10 and c_01 to c_10, which are
 * only written to PlayerPrefs here, with no static. Any other item value grants nothing.
 */
using System.Collections;
[System.Serializable]
public class GPGS_Item : UnityEngine.MonoBehaviour {
    public int item = 1;
    public virtual IEnumerator Start() {
        yield return new UnityEngine.WaitForSeconds(0.4f);
        // With money at 20000, item 1 leaves 70000 in the static and in the "money" key.
        if (item == 1) {
            Controller.money += 50000;
            UnityEngine.PlayerPrefs.SetInt("money", Controller.money);
        }
        if (item == 2) {
            Controller.money += 100000;
            UnityEngine.PlayerPrefs.SetInt("money", Controller.money);
        }
        if (item == 3) {
            // Item 3 does not change money. It only marks every vehicle and saves each flag under
            // its own key.
            Controller.player_object_01 = 1;
            Controller.player_object_02 = 1;
            Controller.player_object_03 = 1;
            Controller.player_object_04 = 1;
            Controller.player_object_05 = 1;
            Controller.player_object_06 = 1;
            Controller.player_object_07 = 1;
            Controller.player_object_08 = 1;
            UnityEngine.PlayerPrefs.SetInt("player_object_01", Controller.player_object_01);
            UnityEngine.PlayerPrefs.SetInt("player_object_02", Controller.player_object_02);
            UnityEngine.PlayerPrefs.SetInt("player_object_03", Controller.player_object_03);
            UnityEngine.PlayerPrefs.SetInt("player_object_04", Controller.player_object_04);
            UnityEngine.PlayerPrefs.SetInt("player_object_05", Controller.player_object_05);
            UnityEngine.PlayerPrefs.SetInt("player_object_06", Controller.player_object_06);
            UnityEngine.PlayerPrefs.SetInt("player_object_07", Controller.player_object_07);
            UnityEngine.PlayerPrefs.SetInt("player_object_08", Controller.player_object_08);
            // These locker keys have no matching Controller fields, so only code that reads
            // PlayerPrefs sees them.
            UnityEngine.PlayerPrefs.SetInt("locker_item_b_01", 1);
            UnityEngine.PlayerPrefs.SetInt("locker_item_b_02", 1);
            UnityEngine.PlayerPrefs.SetInt("locker_item_b_03", 1);
            UnityEngine.PlayerPrefs.SetInt("locker_item_b_04", 1);
            UnityEngine.PlayerPrefs.SetInt("locker_item_b_05", 1);
            UnityEngine.PlayerPrefs.SetInt("locker_item_b_06", 1);
            UnityEngine.PlayerPrefs.SetInt("locker_item_b_07", 1);
            UnityEngine.PlayerPrefs.SetInt("locker_item_b_08", 1);
            UnityEngine.PlayerPrefs.SetInt("locker_item_b_09", 1);
            UnityEngine.PlayerPrefs.SetInt("locker_item_b_10", 1);
            UnityEngine.PlayerPrefs.SetInt("locker_item_c_01", 1);
            UnityEngine.PlayerPrefs.SetInt("locker_item_c_02", 1);
            UnityEngine.PlayerPrefs.SetInt("locker_item_c_03", 1);
            UnityEngine.PlayerPrefs.SetInt("locker_item_c_04", 1);
            UnityEngine.PlayerPrefs.SetInt("locker_item_c_05", 1);
            UnityEngine.PlayerPrefs.SetInt("locker_item_c_06", 1);
            UnityEngine.PlayerPrefs.SetInt("locker_item_c_07", 1);
            UnityEngine.PlayerPrefs.SetInt("locker_item_c_08", 1);
            UnityEngine.PlayerPrefs.SetInt("locker_item_c_09", 1);
            UnityEngine.PlayerPrefs.SetInt("locker_item_c_10", 1);
        }
    }
}
