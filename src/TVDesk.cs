/*
 * Runs the tap handlers for the TV desk puzzles, and every handler first checks
 * CameraScenes.SceneStatus. A tap from the desk view moves the camera in closer, and a tap in the
 * closer view does the action. The left door opens once four letter slots read B, L, A, M, and the
 * right door opens once four keys are pressed in the order that RIGHT_ANSWER gives. Both results
 * are stored in DataSaveLoad flags, which the door handlers read before they rotate a door.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

public class TVDesk : MonoBehaviour
{
	/// <summary>
	/// Static, so all instances share one list of pressed key names, in the order they were
	/// pressed. Only RightAnswerReset_Click empties it.
	/// </summary>
	static List<string> AnswersList = new List<string>();
	/// <summary>
	/// The keys must be pressed in exactly this order; it is compared with AnswersList joined by
	/// commas.
	/// </summary>
	string RIGHT_ANSWER = "TVDeskDoorRightAnswerPianoFSharp,TVDeskDoorRightAnswerPianoD,TVDeskDoorRightAnswerPianoB,TVDeskDoorRightAnswerPianoG";
	/// <summary>
	/// Each name must match a slot object's name, because LeftAnswer_Click parses the object's name
	/// into this enum.
	/// </summary>
	enum AnserObjectname
	{
		TVDeskDoorLeftAnswerB,
		TVDeskDoorLeftAnswerL,
		TVDeskDoorLeftAnswerA,
		TVDeskDoorLeftAnswerM
	}
	public Text LeftAnswerText;
	/// <summary>
	/// Static, so the four slot objects share these values; each instance's Start resets all four
	/// to "A".
	/// </summary>
	static string LeftAnswerB { get; set; }
    static string LeftAnswerL { get; set; }
    static string LeftAnswerA { get; set; }
    static string LeftAnswerM { get; set; }
    /// <summary>
    /// Taps cycle each slot through these 14 letters and wrap from "N" back to "A".
    /// </summary>
    static string[] LeftAnswerCollection = { "A", "B", "C", "D", "E", "F", "G", "H", "I", "J", "K", "L", "M", "N" };

	/// <summary>
	/// Index 0 and index 1 are the two resting materials that DefaultColor applies, and index 2
	/// marks the key pressed last.
	/// </summary>
	public Material[] _material;
	int i;

	public void TV_Click()
	{
		Debug.Log("2");
		// From the desk view a tap only moves the camera to the TV; from any other view it toggles
		// the screen.
		if (CameraScenes.SceneStatus == CameraScenes.SceneStatus_r.SceneTVDesk)
		{
			Debug.Log("1");
			CameraScenes.CameraSceneTV(CameraScenes.mainCamera);
		}
		else
		{
			AudioControl.audioSource.clip = AudioControl.TVONSE;
			AudioControl.audioSource.Play();

			// The screen toggles between black and white, and any colour other than black becomes
			// black.
			if (FindObject.objectTVDesk.transform.GetChild(2).GetChild(5).GetChild(0).GetChild(0).GetComponent<Image>().color == Color.black)
			{
				FindObject.objectTVDesk.transform.GetChild(2).GetChild(5).GetChild(0).GetChild(0).GetComponent<Image>().color = Color.white;

				// The MainDoorNumber_2 object is shown or hidden with the screen only while the
				// light object is inactive.
				if (!FindObject.objectLight.activeSelf)
				{
					FindObject.objectMainDoorNumber_2.SetActive(true);
				}
			}
			else
			{
				FindObject.objectTVDesk.transform.GetChild(2).GetChild(5).GetChild(0).GetChild(0).GetComponent<Image>().color = Color.black;

				if (!FindObject.objectLight.activeSelf)
				{
					FindObject.objectMainDoorNumber_2.SetActive(false);
				}
			}
		}
	}
	public void TVDesk_Click()
	{
		CameraScenes.CameraSceneTVDesk(CameraScenes.mainCamera);
	}
	public void TVDiskDoorLeft_Click()
	{
		if (CameraScenes.SceneStatus == CameraScenes.SceneStatus_r.SceneTVDesk)
		{
			CameraScenes.CameraSceneTVDeskDoorLeft(CameraScenes.mainCamera);
		}
		else if (CameraScenes.SceneStatus == CameraScenes.SceneStatus_r.SceneTVDeskDoorLeft)
		{
			if (DataSaveLoad.TVDeskLeftDoorClear)
			{
				// The door counts as closed when its z angle is within a degree of 0 or 360, so a tap
				// turns it to 90 and the next tap turns it back to 0.
				if (this.transform.localEulerAngles.z <= 1.0f || this.transform.localEulerAngles.z >= 359.0f)
				{
					this.transform.Rotate(0f, 0f, 90f);

					AudioControl.audioSource.clip = AudioControl.LockerOpenSE;
				}
				else
				{
					this.transform.Rotate(0f, 0f, -90f);

					AudioControl.audioSource.clip = AudioControl.LockerCloseSE;
				}

				AudioControl.audioSource.Play();
			}
			else
			{
				AudioControl.audioSource.clip = AudioControl.NotOpenSE;
				AudioControl.audioSource.Play();
			}
		}
	}
	public void TVDiskDoorRight_Click()
	{
		if (CameraScenes.SceneStatus == CameraScenes.SceneStatus_r.SceneTVDesk)
		{
			CameraScenes.CameraSceneTVDeskDoorRight(CameraScenes.mainCamera);
		}
		else if (CameraScenes.SceneStatus == CameraScenes.SceneStatus_r.SceneTVDeskDoorRight)
		{
			if (DataSaveLoad.TVDeskRightDoorClear)
			{
				// This door swings the other way from the left door: -90 to open and +90 to close.
				if (this.transform.localEulerAngles.z <= 1.0f || this.transform.localEulerAngles.z >= 359.0f)
				{
					this.transform.Rotate(0f, 0f, -90f);

					AudioControl.audioSource.clip = AudioControl.LockerOpenSE;
				}
				else
				{
					this.transform.Rotate(0f, 0f, 90f);

					AudioControl.audioSource.clip = AudioControl.LockerCloseSE;
				}
				AudioControl.audioSource.Play();
			}
			else
			{
				AudioControl.audioSource.clip = AudioControl.NotOpenSE;
				AudioControl.audioSource.Play();
			}
		}
	}
	public void TVDeskDoorLeftAnswers_Click()
	{
		CameraScenes.CameraSceneTVDeskDoorLeftAnswers(CameraScenes.mainCamera);
	}
	public void TVDeskDoorRightAnswers_Click()
	{
		CameraScenes.CameraSceneTVDeskDoorRightAnswers(CameraScenes.mainCamera);
	}
	public void LeftAnswer_Click()
	{
		if (!DataSaveLoad.TVDeskLeftDoorClear)
		{
			// The parse ignores case and throws if the object's name is not one of the enum
			// members.
			AnserObjectname anserObjectname = (AnserObjectname)System.Enum.Parse(typeof(AnserObjectname), this.transform.name, true);

			string key = null;
			string Answers = null;
			int index = 0;
			switch (anserObjectname)
			{
				case AnserObjectname.TVDeskDoorLeftAnswerB:
					key = LeftAnswerB;
					// Moves the slot to the next letter, for example "M" (index 12) becomes "N",
					// and "N" (index 13) becomes "A".
					index = System.Array.IndexOf(LeftAnswerCollection, key);
					if (index == 13)
                    {
						Answers = LeftAnswerCollection[0];
                    }
                    else
                    {
						Answers = LeftAnswerCollection[index + 1];
					}
					LeftAnswerB = Answers;
					break;
				case AnserObjectname.TVDeskDoorLeftAnswerL:
					key = LeftAnswerL;
					index = System.Array.IndexOf(LeftAnswerCollection, key);
					if (index == 13)
					{
						Answers = LeftAnswerCollection[0];
					}
					else
					{
						Answers = LeftAnswerCollection[index + 1];
					}
					LeftAnswerL = Answers;
					break;
				case AnserObjectname.TVDeskDoorLeftAnswerA:
					key = LeftAnswerA;
					index = System.Array.IndexOf(LeftAnswerCollection, key);
					if (index == 13)
					{
						Answers = LeftAnswerCollection[0];
					}
					else
					{
						Answers = LeftAnswerCollection[index + 1];
					}
					LeftAnswerA = Answers;
					break;
				case AnserObjectname.TVDeskDoorLeftAnswerM:
					key = LeftAnswerM;
					index = System.Array.IndexOf(LeftAnswerCollection, key);
					if (index == 13)
					{
						Answers = LeftAnswerCollection[0];
					}
					else
					{
						Answers = LeftAnswerCollection[index + 1];
					}
					LeftAnswerM = Answers;
					break;
			}
			
			// One Text shows the new letter of the slot just tapped.
			LeftAnswerText.GetComponent<Text>().text = Answers;
			AudioControl.audioSource.clip = AudioControl.ButtonSE;
			AudioControl.audioSource.Play();


			// Once all four slots match, the unlock sound replaces the button sound that started
			// playing just before.
			if (LeftAnswerB == "B" && LeftAnswerL == "L" && LeftAnswerA == "A" && LeftAnswerM == "M")
			{
				DataSaveLoad.TVDeskLeftDoorClear = true;
				AudioControl.audioSource.clip = AudioControl.KeyUnlockSE;
				AudioControl.audioSource.Play();
			}
		}
	}
	public void RightAnswer_Click()
	{
		if (!DataSaveLoad.TVDeskRightDoorClear)
		{
			// Records the name of the object hit by the touch ray.
			AnswersList.Add(TouchObjectManager.ObjectName_Ray().name);
			AudioControl.audioSource.clip = AudioControl.ButtonSE;
			AudioControl.audioSource.Play();
			// Resets every key first, so that only the key just pressed shows _material[2].
			DefaultColor();
			TouchObjectManager.selectedGameObject.transform.GetComponent<Renderer>().material = _material[2];
			// After a wrong press the joined list can never equal the answer, so the player must
			// press reset first.
			if (RIGHT_ANSWER == string.Join(",", AnswersList.ToArray()))
			{
				DataSaveLoad.TVDeskRightDoorClear = true;
				AudioControl.audioSource.clip = AudioControl.KeyUnlockSE;
				AudioControl.audioSource.Play();
				DefaultColor();
			}
		}
	}
	public void RightAnswerReset_Click()
	{
		AudioControl.audioSource.clip = AudioControl.ButtonSE;
		AudioControl.audioSource.Play();
		// Empties the shared sequence so that input starts again from the first key.
		AnswersList.Clear();
		DefaultColor();
	}
	public void DefaultColor()
	{
		// Children 0–6 under child 1/0 get _material[0].
		gameObject.transform.GetChild(1).GetChild(0).GetChild(0).GetComponent<Renderer>().material = _material[0];
		gameObject.transform.GetChild(1).GetChild(0).GetChild(1).GetComponent<Renderer>().material = _material[0];
		gameObject.transform.GetChild(1).GetChild(0).GetChild(2).GetComponent<Renderer>().material = _material[0];
		gameObject.transform.GetChild(1).GetChild(0).GetChild(3).GetComponent<Renderer>().material = _material[0];
		gameObject.transform.GetChild(1).GetChild(0).GetChild(4).GetComponent<Renderer>().material = _material[0];
		gameObject.transform.GetChild(1).GetChild(0).GetChild(5).GetComponent<Renderer>().material = _material[0];
		gameObject.transform.GetChild(1).GetChild(0).GetChild(6).GetComponent<Renderer>().material = _material[0];
		
		// Children 7–11 get _material[1].
		gameObject.transform.GetChild(1).GetChild(0).GetChild(7).GetComponent<Renderer>().material = _material[1];
		gameObject.transform.GetChild(1).GetChild(0).GetChild(8).GetComponent<Renderer>().material = _material[1];
		gameObject.transform.GetChild(1).GetChild(0).GetChild(9).GetComponent<Renderer>().material = _material[1];
		gameObject.transform.GetChild(1).GetChild(0).GetChild(10).GetComponent<Renderer>().material = _material[1];
		gameObject.transform.GetChild(1).GetChild(0).GetChild(11).GetComponent<Renderer>().material = _material[1];
	}
	/// <summary>
	/// Runs for every instance and sets all four shared slots back to "A".
	/// </summary>
	void Start()
	{
		LeftAnswerA = "A";
		LeftAnswerB = "A";
		LeftAnswerL = "A";
		LeftAnswerM = "A";
	}
}
