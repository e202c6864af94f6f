/*
 * Holds the game's shared state as statics: the play and pause flags, money, level, the selected
 * vehicle, vehicle flags and prices, and per-vehicle item flags. It lives on a boot object that
 * survives scene loads. Start configures the screen, loads saved values through GetInt, then loads
 * the main menu two seconds later. Other scripts read and write these statics directly and save
 * some of them to PlayerPrefs themselves.
 */
using System.Collections;
[System.Serializable]
public class Controller : UnityEngine.MonoBehaviour {
    [System.NonSerialized]
    public static bool can_play;
    [System.NonSerialized]
    public static bool paused;
    [System.NonSerialized]
    public static int money = 20000;
    [System.NonSerialized]
    public static int played;
    [System.NonSerialized]
    public static int level = 1;
    [System.NonSerialized]
    public static int music;
    [System.NonSerialized]
    public static int player_object = 1;
    [System.NonSerialized]
    public static int player_object_01 = 1;
    [System.NonSerialized]
    public static int player_object_02;
    [System.NonSerialized]
    public static int player_object_03;
    [System.NonSerialized]
    public static int player_object_04;
    [System.NonSerialized]
    public static int player_object_05;
    [System.NonSerialized]
    public static int player_object_06;
    [System.NonSerialized]
    public static int player_object_07;
    [System.NonSerialized]
    public static int player_object_08;
    [System.NonSerialized]
    public static int player_object_01_price = 20000;
    [System.NonSerialized]
    public static int player_object_02_price = 45000;
    [System.NonSerialized]
    public static int player_object_03_price = 68000;
    [System.NonSerialized]
    public static int player_object_04_price = 80000;
    [System.NonSerialized]
    public static int player_object_05_price = 120000;
    [System.NonSerialized]
    public static int player_object_06_price = 160000;
    [System.NonSerialized]
    public static int player_object_07_price = 200000;
    [System.NonSerialized]
    public static int player_object_08_price = 240000;
    /// <summary>
    /// Item flags default to 1; GetInt reloads vehicle 01's items a-m with that same default.
    /// </summary>
    [System.NonSerialized]
    public static int player_object_01_item_a = 1;
    [System.NonSerialized]
    public static int player_object_02_item_a = 1;
    [System.NonSerialized]
    public static int player_object_03_item_a = 1;
    [System.NonSerialized]
    public static int player_object_04_item_a = 1;
    [System.NonSerialized]
    public static int player_object_05_item_a = 1;
    [System.NonSerialized]
    public static int player_object_06_item_a = 1;
    [System.NonSerialized]
    public static int player_object_07_item_a = 1;
    [System.NonSerialized]
    public static int player_object_08_item_a = 1;
    [System.NonSerialized]
    public static int player_object_09_item_a = 1;
    [System.NonSerialized]
    public static int player_object_10_item_a = 1;
    [System.NonSerialized]
    public static int player_object_01_item_b = 1;
    [System.NonSerialized]
    public static int player_object_02_item_b = 1;
    [System.NonSerialized]
    public static int player_object_03_item_b = 1;
    [System.NonSerialized]
    public static int player_object_04_item_b = 1;
    [System.NonSerialized]
    public static int player_object_05_item_b = 1;
    [System.NonSerialized]
    public static int player_object_06_item_b = 1;
    [System.NonSerialized]
    public static int player_object_07_item_b = 1;
    [System.NonSerialized]
    public static int player_object_08_item_b = 1;
    [System.NonSerialized]
    public static int player_object_09_item_b = 1;
    [System.NonSerialized]
    public static int player_object_10_item_b = 1;
    [System.NonSerialized]
    public static int player_object_01_item_c = 1;
    [System.NonSerialized]
    public static int player_object_02_item_c = 1;
    [System.NonSerialized]
    public static int player_object_03_item_c = 1;
    [System.NonSerialized]
    public static int player_object_04_item_c = 1;
    [System.NonSerialized]
    public static int player_object_05_item_c = 1;
    [System.NonSerialized]
    public static int player_object_06_item_c = 1;
    [System.NonSerialized]
    public static int player_object_07_item_c = 1;
    [System.NonSerialized]
    public static int player_object_08_item_c = 1;
    [System.NonSerialized]
    public static int player_object_09_item_c = 1;
    [System.NonSerialized]
    public static int player_object_10_item_c = 1;
    [System.NonSerialized]
    public static int player_object_01_item_d = 1;
    [System.NonSerialized]
    public static int player_object_02_item_d = 1;
    [System.NonSerialized]
    public static int player_object_03_item_d = 1;
    [System.NonSerialized]
    public static int player_object_04_item_d = 1;
    [System.NonSerialized]
    public static int player_object_05_item_d = 1;
    [System.NonSerialized]
    public static int player_object_06_item_d = 1;
    [System.NonSerialized]
    public static int player_object_07_item_d = 1;
    [System.NonSerialized]
    public static int player_object_08_item_d = 1;
    [System.NonSerialized]
    public static int player_object_09_item_d = 1;
    [System.NonSerialized]
    public static int player_object_10_item_d = 1;
    [System.NonSerialized]
    public static int player_object_01_item_e = 1;
    [System.NonSerialized]
    public static int player_object_02_item_e = 1;
    [System.NonSerialized]
    public static int player_object_03_item_e = 1;
    [System.NonSerialized]
    public static int player_object_04_item_e = 1;
    [System.NonSerialized]
    public static int player_object_05_item_e = 1;
    [System.NonSerialized]
    public static int player_object_06_item_e = 1;
    [System.NonSerialized]
    public static int player_object_07_item_e = 1;
    [System.NonSerialized]
    public static int player_object_08_item_e = 1;
    [System.NonSerialized]
    public static int player_object_09_item_e = 1;
    [System.NonSerialized]
    public static int player_object_10_item_e = 1;
    [System.NonSerialized]
    public static int player_object_01_item_f = 1;
    [System.NonSerialized]
    public static int player_object_02_item_f = 1;
    [System.NonSerialized]
    public static int player_object_03_item_f = 1;
    [System.NonSerialized]
    public static int player_object_04_item_f = 1;
    [System.NonSerialized]
    public static int player_object_05_item_f = 1;
    [System.NonSerialized]
    public static int player_object_06_item_f = 1;
    [System.NonSerialized]
    public static int player_object_07_item_f = 1;
    [System.NonSerialized]
    public static int player_object_08_item_f = 1;
    [System.NonSerialized]
    public static int player_object_09_item_f = 1;
    [System.NonSerialized]
    public static int player_object_10_item_f = 1;
    /// <summary>
    /// Items g to m exist only for vehicle 01.
    /// </summary>
    [System.NonSerialized]
    public static int player_object_01_item_g = 1;
    [System.NonSerialized]
    public static int player_object_01_item_h = 1;
    [System.NonSerialized]
    public static int player_object_01_item_i = 1;
    [System.NonSerialized]
    public static int player_object_01_item_j = 1;
    [System.NonSerialized]
    public static int player_object_01_item_k = 1;
    [System.NonSerialized]
    public static int player_object_01_item_l = 1;
    [System.NonSerialized]
    public static int player_object_01_item_m = 1;
    public virtual IEnumerator Start() {
        // Requests 1280×800 full screen, keeps this object alive across scene loads and stops the
        // screen from sleeping.
        UnityEngine.Screen.SetResolution(1280, 800, true);
        UnityEngine.Object.DontDestroyOnLoad(transform.gameObject);
        UnityEngine.Screen.sleepTimeout = UnityEngine.SleepTimeout.NeverSleep;
        // Runs before the wait, so every static is loaded before MainMenu appears.
        GetInt();
        yield return new UnityEngine.WaitForSeconds(2);
        UnityEngine.Application.LoadLevel("MainMenu");
    }
    /// <summary>
    /// Copies saved values into the statics. Some keys are fixed up when missing. Nothing here is
    /// written back except the played marker.
    /// </summary>
    public virtual void GetInt() {
        // PlayerPrefs.GetInt returns 0 for a missing key, so 0 means never saved in the reads
        // below; vehicle 01's items are read with 1 as their default.
        money = UnityEngine.PlayerPrefs.GetInt("money");
        // Music is taken as read, 0 when missing.
        music = UnityEngine.PlayerPrefs.GetInt("music");
        level = UnityEngine.PlayerPrefs.GetInt("level");
        if (level == 0) level = 1;
        played = UnityEngine.PlayerPrefs.GetInt("played");
        // On a first run, the money read back as 0 is replaced by 20000. Played is saved as 1, so
        // later runs keep whatever money has been stored.
        if (played == 0) {
            money = 20000;
            played = 1;
            UnityEngine.PlayerPrefs.SetInt("played", played);
        }
        player_object = UnityEngine.PlayerPrefs.GetInt("player_object");
        if (player_object == 0) player_object = 1;
        // Reads only vehicle 01's items. Items of vehicles 02 to 10 keep their field initializers.
        player_object_01_item_a = UnityEngine.PlayerPrefs.GetInt("player_object_01_item_a", 1);
        player_object_01_item_b = UnityEngine.PlayerPrefs.GetInt("player_object_01_item_b", 1);
        player_object_01_item_c = UnityEngine.PlayerPrefs.GetInt("player_object_01_item_c", 1);
        player_object_01_item_d = UnityEngine.PlayerPrefs.GetInt("player_object_01_item_d", 1);
        player_object_01_item_e = UnityEngine.PlayerPrefs.GetInt("player_object_01_item_e", 1);
        player_object_01_item_f = UnityEngine.PlayerPrefs.GetInt("player_object_01_item_f", 1);
        player_object_01_item_g = UnityEngine.PlayerPrefs.GetInt("player_object_01_item_g", 1);
        player_object_01_item_h = UnityEngine.PlayerPrefs.GetInt("player_object_01_item_h", 1);
        player_object_01_item_i = UnityEngine.PlayerPrefs.GetInt("player_object_01_item_i", 1);
        player_object_01_item_j = UnityEngine.PlayerPrefs.GetInt("player_object_01_item_j", 1);
        player_object_01_item_k = UnityEngine.PlayerPrefs.GetInt("player_object_01_item_k", 1);
        player_object_01_item_l = UnityEngine.PlayerPrefs.GetInt("player_object_01_item_l", 1);
        player_object_01_item_m = UnityEngine.PlayerPrefs.GetInt("player_object_01_item_m", 1);
    }
}
