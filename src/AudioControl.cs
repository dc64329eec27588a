/*
 * Loads the sound effects under Sound/ in Resources into static fields each time the component is
 * enabled, along with the AudioSource on the same object. Because the fields are static, the clips
 * and the source can be reached through the class without a reference to this object.
 */
using UnityEngine;

public class AudioControl : MonoBehaviour
{
    /// <summary>
    /// Both scenes add an AudioControl to their GameManager, so each scene load sets this again to
    /// that scene's source.
    /// </summary>
    public static AudioSource audioSource;

    public static AudioClip BoltRemovalSE;
    public static AudioClip ButtonSE;
    public static AudioClip CameraTransitionSE;
    public static AudioClip CodeInputSE;
    public static AudioClip GetItemSE;
    public static AudioClip KeyUnlockSE;
    public static AudioClip LightSwitchPressSE;
    public static AudioClip LockerCloseSE;
    public static AudioClip LockerOpenSE;
    public static AudioClip MainDoorLockerErrorSE;
    public static AudioClip MainDoorLockerOpenSE;
    public static AudioClip MainDoorOpenSE;
    public static AudioClip NotOpenSE;
    public static AudioClip SafeDialSE;
    public static AudioClip SafeDoorNotOpenSE;
    public static AudioClip SafeDoorOpenSE;
    public static AudioClip SetLightSwitchSE;
    public static AudioClip TitleButtonSE;
    public static AudioClip TVONSE;
    public static AudioClip VaseWaterSE;

    /// <summary>
    /// Runs on every enable, so the clips are loaded again each time rather than once. A path with
    /// no clip leaves its field null, because Resources.Load gives null and the as cast keeps it.
    /// </summary>
    void OnEnable()
    {
        audioSource = GetComponent<AudioSource>();

        BoltRemovalSE = Resources.Load("Sound/BoltRemovalSE") as AudioClip;
        ButtonSE = Resources.Load("Sound/ButtonSE") as AudioClip;
        CameraTransitionSE = Resources.Load("Sound/CameraTransitionSE") as AudioClip;
        CodeInputSE = Resources.Load("Sound/CodeInputSE") as AudioClip;
        GetItemSE = Resources.Load("Sound/GetItemSE") as AudioClip;
        KeyUnlockSE = Resources.Load("Sound/KeyUnlockSE") as AudioClip;
        LightSwitchPressSE = Resources.Load("Sound/LightSwitchPressSE") as AudioClip;
        LockerCloseSE = Resources.Load("Sound/LockerCloseSE") as AudioClip;
        LockerOpenSE = Resources.Load("Sound/LockerOpenSE") as AudioClip;
        MainDoorLockerErrorSE = Resources.Load("Sound/MainDoorLockerErrorSE") as AudioClip;
        MainDoorLockerOpenSE = Resources.Load("Sound/MainDoorLockerOpenSE") as AudioClip;
        MainDoorOpenSE = Resources.Load("Sound/MainDoorOpenSE") as AudioClip;
        NotOpenSE = Resources.Load("Sound/NotOpenSE") as AudioClip;
        SafeDialSE = Resources.Load("Sound/SafeDialSE") as AudioClip;
        SafeDoorNotOpenSE = Resources.Load("Sound/SafeDoorNotOpenSE") as AudioClip;
        SafeDoorOpenSE = Resources.Load("Sound/SafeDoorOpenSE") as AudioClip;
        SetLightSwitchSE = Resources.Load("Sound/SetLightSwitchSE") as AudioClip;
        TitleButtonSE = Resources.Load("Sound/TitleButtonSE") as AudioClip;
        TVONSE = Resources.Load("Sound/TVONSE") as AudioClip;
        VaseWaterSE = Resources.Load("Sound/VaseWaterSE") as AudioClip;
    }
}
