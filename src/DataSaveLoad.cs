/*
 * Persists game progress in PlayerPrefs as ints. Boolean flags are stored as 1 or 0, and the four
 * item slots are stored as enum values. Ten flags are also cached in static fields behind static
 * properties: Awake loads them, and each property setter writes the flag to PlayerPrefs and calls
 * PlayerPrefs.Save before updating the field, so the cache and the stored value change together.
 * The four bolt flags and the item slots have no cache; they are read and written directly through
 * their Save and Load methods. Every Save method flushes to disk immediately instead of batching
 * writes.
 */
using UnityEngine;
using UnityEngine.UI;

public class DataSaveLoad : MonoBehaviour
{
  public bool isreset;

  /// <summary>
  /// Backing fields for the static properties below. They are shared by every instance and keep
  /// their values across scene loads for the life of the process, but stay false until an Awake has
  /// run.
  /// </summary>
  private static bool m_NewPlay;
  private static bool m_SaveData;
  private static bool m_SafeClear;
  private static bool m_Rack1Clear;
  private static bool m_MainDoorClear;
  private static bool m_LightSwitchClear;
  private static bool m_TVDeskLeftDoorClear;
  private static bool m_TVDeskRightDoorClear;
  private static bool m_VaseWaterClear;
  private static bool m_BoltClear;

  /// <summary>
  /// PlayerPrefs key names. Each Save and Load pair must use the same key; renaming a key leaves
  /// earlier saved values unread, so its Load returns the default.
  /// </summary>
  private static string NEWPLAY_KEY = "NewPlay";
  private static string SAVEDATA_KEY = "SaveData";
  private static string ITEM1_KEY = "item1";
  private static string ITEM2_KEY = "item2";
  private static string ITEM3_KEY = "item3";
  private static string ITEM4_KEY = "item4";
  private static string BoltUpLeft_KEY = "BoltUpLeft";
  private static string BoltUpRight_KEY = "BoltUpRight";
  private static string BoltUnderLeft_KEY = "BoltUnderLeft";
  private static string BoltUnderRight_KEY = "BoltUnderRight";
  private static string Rack1Clear_KEY = "Rack1Clear";
  private static string SafeClear_KEY = "SafeClear";
  private static string MainDoorClear_KEY = "MainDoorClear";
  private static string LightSwitchClear_KEY = "LightSwitchClear";
  private static string TVDeskLeftDoorClear_KEY = "TVDeskLeftDoorClear";
  private static string TVDeskRightDoorClear_KEY = "TVDeskRightDoorClear";
  private static string VaseWaterClear_KEY = "VaseWaterClear";
  private static string BoltClear_KEY = "BoltClear";

  /// <summary>
  /// Reloads every cached flag, using false as the default for keys that don't exist yet. Each
  /// assignment goes through a property setter, so every loaded value is written back and saved
  /// again; after Awake all ten keys exist in PlayerPrefs, with missing ones stored as 0. A script
  /// whose Awake runs earlier still sees the previous static values.
  /// </summary>
  private void Awake()
  {
    NewPlay = LoadNewPlay(false);
    SaveData = LoadSaveData(false);
    Rack1Clear = LoadRack1Clear(false);
    SafeClear = LoadSafeClear(false);
    MainDoorClear = LoadMainDoorClear(false);
    LightSwitchClear = LoadLightSwitchClear(false);
    TVDeskLeftDoorClear = LoadTVDeskLeftDoorClear(false);
    TVDeskRightDoorClear = LoadTVDeskRightDoorClear(false);
    VaseWaterClear = LoadVaseWaterClear(false);
    BoltClear = LoadBoltClear(false);
  }
  //**********************プロパティ********************
  public static bool NewPlay
	{
		// The setter stores before caching, so any value the getter returns is already on disk.
		// The getter only returns the cached field and never rereads PlayerPrefs, so a key changed
		// by direct PlayerPrefs calls is not seen until the next Awake.
		set
		{
			SaveNewPlay(value);
			m_NewPlay = value;
		}
		get
		{
			return m_NewPlay;
		}
	}
  public static bool Rack1Clear
  {
    set
    {
      SaveRack1Clear(value);
      m_Rack1Clear = value;
    }
    get
    {
      return m_Rack1Clear;
    }
  }
  public static bool SafeClear
  {
    set
    {
      SaveSafeClear(value);
      m_SafeClear = value;
    }
    get
    {
      return m_SafeClear;
    }
  }
  public static bool MainDoorClear
  {
    set
    {
      SaveMainDoorClear(value);
      m_MainDoorClear = value;
    }
    get
    {
      return m_MainDoorClear;
    }
  }
  public static bool LightSwitchClear
  {
    set
    {
      SaveLightSwitchClear(value);
      m_LightSwitchClear = value;
    }
    get
    {
      return m_LightSwitchClear;
    }
  }
  public static bool TVDeskLeftDoorClear
  {
    set
    {
      SaveTVDeskLeftDoorClear(value);
      m_TVDeskLeftDoorClear = value;
    }
    get
    {
      return m_TVDeskLeftDoorClear;
    }
  }
  public static bool TVDeskRightDoorClear
  {
    set
    {
      SaveTVDeskRightDoorClear(value);
      m_TVDeskRightDoorClear = value;
    }
    get
    {
      return m_TVDeskRightDoorClear;
    }
  }
  public static bool VaseWaterClear
  {
    set
    {
      SaveVaseWaterClear(value);
      m_VaseWaterClear = value;
    }
    get
    {
      return m_VaseWaterClear;
    }
  }

  /// <summary>
  /// BoltClear is its own key, separate from the four per-bolt keys; nothing in this class derives
  /// it from them, so saving all four bolts does not set it.
  /// </summary>
  public static bool BoltClear
  {
    set
    {
      SaveBoltClear(value);
      m_BoltClear = value;
    }
    get
    {
      return m_BoltClear;
    }
  }

  public static bool SaveData{
    set{
      SaveSaveData(value);
      m_SaveData = value;
    }
    get{
      return m_SaveData;
    }
  }

  private void Start()
  {

  }

  //**********************ここから処理の記述***************************
  //**********************保存***************************
  //ニューゲーム保存
  public static void SaveNewPlay(bool value){
    // Stored as 1 for true and 0 for false; the Load methods treat only 1 as true.
    PlayerPrefs.SetInt(NEWPLAY_KEY, value ? 1 : 0);
    PlayerPrefs.Save();
  }
  //アイテム画面保存
  public static void Saveitem1(ItemControl.ItemName_r item)
  {
      // The enum is stored as its underlying int, so renumbering or reordering
      // ItemControl.ItemName_r members changes which item an existing save restores.
      PlayerPrefs.SetInt(ITEM1_KEY, (int)item);
      PlayerPrefs.Save();
  }
  public static void Saveitem2(ItemControl.ItemName_r item)
  {
      PlayerPrefs.SetInt(ITEM2_KEY, (int)item);
      PlayerPrefs.Save();
  }
  public static void Saveitem3(ItemControl.ItemName_r item)
  {
      PlayerPrefs.SetInt(ITEM3_KEY, (int)item);
      PlayerPrefs.Save();
  }
  public static void Saveitem4(ItemControl.ItemName_r item)
  {
      PlayerPrefs.SetInt(ITEM4_KEY, (int)item);
      PlayerPrefs.Save();
  }

  //ボルト保存
  public static void SaveBoltUpLeft(bool value)
  {
    // Bolt states have no static cache and are written straight through, so callers must read them
    // back with the matching Load method.
    PlayerPrefs.SetInt(BoltUpLeft_KEY, value ? 1 : 0);
    PlayerPrefs.Save();
  }
  public static void SaveBoltUpRight(bool value)
  {
    PlayerPrefs.SetInt(BoltUpRight_KEY, value ? 1 : 0);
    PlayerPrefs.Save();
  }
  public static void SaveBoltUnderLeft(bool value)
  {
    PlayerPrefs.SetInt(BoltUnderLeft_KEY, value ? 1 : 0);
    PlayerPrefs.Save();
  }
  public static void SaveBoltUnderRight(bool value)
  {
    PlayerPrefs.SetInt(BoltUnderRight_KEY, value ? 1 : 0);
    PlayerPrefs.Save();
  }

  //棚１保存
  public static void SaveRack1Clear(bool value)
  {
    PlayerPrefs.SetInt(Rack1Clear_KEY, value ? 1 : 0);
    PlayerPrefs.Save();
  }
  //金庫保存
  public static void SaveSafeClear(bool value)
  {
    PlayerPrefs.SetInt(SafeClear_KEY, value ? 1 : 0);
    PlayerPrefs.Save();
  }
  //玄関扉保存
  public static void SaveMainDoorClear(bool value)
  {
    PlayerPrefs.SetInt(MainDoorClear_KEY, value ? 1 : 0);
    PlayerPrefs.Save();
  }
  //ライトスイッチ保存
  public static void SaveLightSwitchClear(bool value)
  {
    PlayerPrefs.SetInt(LightSwitchClear_KEY, value ? 1 : 0);
    PlayerPrefs.Save();
  }
  //テレビ机左扉保存
  public static void SaveTVDeskLeftDoorClear(bool value)
  {
    PlayerPrefs.SetInt(TVDeskLeftDoorClear_KEY, value ? 1 : 0);
    PlayerPrefs.Save();
  }
  //テレビ机右扉保存
  public static void SaveTVDeskRightDoorClear(bool value)
  {
    PlayerPrefs.SetInt(TVDeskRightDoorClear_KEY, value ? 1 : 0);
    PlayerPrefs.Save();
  }
  //花瓶保存
  public static void SaveVaseWaterClear(bool value)
  {
    PlayerPrefs.SetInt(VaseWaterClear_KEY, value ? 1 : 0);
    PlayerPrefs.Save();
  }

  //ボルトクリア保存
  public static void SaveBoltClear(bool value)
  {
    PlayerPrefs.SetInt(BoltClear_KEY, value ? 1 : 0);
    PlayerPrefs.Save();
  }


//画面続き保存
  public static void SaveSaveData(bool value){
    PlayerPrefs.SetInt(SAVEDATA_KEY, value ? 1 : 0);
    PlayerPrefs.Save();
  }
  //**********************ロード***************************
  //アイテム画面ロード
  public static ItemControl.ItemName_r LoadItem1()
  {
      // Reads the slot's int, defaulting to 0 when the key is absent, and converts it with
      // Enum.ToObject, which does not check that the number is a defined member; a stored 7 with
      // no member 7 still comes back as an ItemName_r whose value is 7.
      return (ItemControl.ItemName_r)System.Enum.ToObject(typeof(ItemControl.ItemName_r), PlayerPrefs.GetInt(ITEM1_KEY, 0));
  }
  public static ItemControl.ItemName_r LoadItem2()
  {
      return (ItemControl.ItemName_r)System.Enum.ToObject(typeof(ItemControl.ItemName_r), PlayerPrefs.GetInt(ITEM2_KEY, 0));
  }
  public static ItemControl.ItemName_r LoadItem3()
  {
      return (ItemControl.ItemName_r)System.Enum.ToObject(typeof(ItemControl.ItemName_r), PlayerPrefs.GetInt(ITEM3_KEY, 0));
  }
  public static ItemControl.ItemName_r LoadItem4()
  {
      return (ItemControl.ItemName_r)System.Enum.ToObject(typeof(ItemControl.ItemName_r), PlayerPrefs.GetInt(ITEM4_KEY, 0));
  }

  //ニューゲームロード
  public static bool LoadNewPlay(bool defalutValue)
  {
    // Any stored value other than 1 reads as false, e.g. 2 gives false. The default applies only
    // when the key is absent, so LoadNewPlay(true) returns true on a fresh install and returns the
    // stored value after the first save.
    int i = PlayerPrefs.GetInt(NEWPLAY_KEY,defalutValue?1:0);
    return i == 1;
  }

  //ボルトロード
  public static bool LoadBoltUpLeft(bool defalutValue)
  {
      // A missing bolt key returns the caller's default, so each caller decides whether a bolt
      // that was never saved counts as set.
      int i = PlayerPrefs.GetInt(BoltUpLeft_KEY,defalutValue?1:0);
      return i == 1;
  }
  public static bool LoadBoltUpRight(bool defalutValue)
  {
      int i = PlayerPrefs.GetInt(BoltUpRight_KEY,defalutValue?1:0);
      return i == 1;
  }
  public static bool LoadBoltUnderLeft(bool defalutValue)
  {
      int i = PlayerPrefs.GetInt(BoltUnderLeft_KEY,defalutValue?1:0);
      return i == 1;
  }
  public static bool LoadBoltUnderRight(bool defalutValue)
  {
      int i = PlayerPrefs.GetInt(BoltUnderRight_KEY,defalutValue?1:0);
      return i == 1;
  }

  //棚１ロード
  public static bool LoadRack1Clear(bool defalutValue)
  {
    // Awake always passes false, so a flag that was never saved reads as not cleared.
    int i = PlayerPrefs.GetInt(Rack1Clear_KEY,defalutValue?1:0);
    return i == 1;
  }
  //金庫ロード
  public static bool LoadSafeClear(bool defalutValue)
  {
    int i = PlayerPrefs.GetInt(SafeClear_KEY,defalutValue?1:0);
    return i == 1;
  }
  //玄関扉ロード
  public static bool LoadMainDoorClear(bool defalutValue)
  {
    int i = PlayerPrefs.GetInt(MainDoorClear_KEY,defalutValue?1:0);
    return i == 1;
  }
  //ライトスイッチロード
  public static bool LoadLightSwitchClear(bool defalutValue)
  {
    int i = PlayerPrefs.GetInt(LightSwitchClear_KEY,defalutValue?1:0);
    return i == 1;
  }
  //テレビ机左扉ロード
  public static bool LoadTVDeskLeftDoorClear(bool defalutValue)
  {
    int i = PlayerPrefs.GetInt(TVDeskLeftDoorClear_KEY,defalutValue?1:0);
    return i == 1;
  }
  //テレビ机右扉ロード
  public static bool LoadTVDeskRightDoorClear(bool defalutValue)
  {
    int i = PlayerPrefs.GetInt(TVDeskRightDoorClear_KEY,defalutValue?1:0);
    return i == 1;
  }
  //花瓶ロード
  public static bool LoadVaseWaterClear(bool defalutValue)
  {
    int i = PlayerPrefs.GetInt(VaseWaterClear_KEY,defalutValue?1:0);
    return i == 1;
  }

  //ボルトクリアロード
  public static bool LoadBoltClear(bool defalutValue)
  {
    int i = PlayerPrefs.GetInt(BoltClear_KEY,defalutValue?1:0);
    return i == 1;
  }
//続きコンティニューロード
  public static bool LoadSaveData(bool defalutValue)
  {
      int i = PlayerPrefs.GetInt(SAVEDATA_KEY,defalutValue?1:0);
      return i == 1;
  }
}
