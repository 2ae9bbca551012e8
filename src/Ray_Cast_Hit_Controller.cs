/*
 * Drives a crane level's objective flow from the "Level" PlayerPrefs value. Start types the
 * level's opening message, and each task method (refuel, repair, load or unload sand or concrete)
 * plays a two-second loading panel, bumps "NextTarget", ticks a number of checklist items and
 * picks the next message. The loading coroutine then raises the objective dialog and pauses the
 * HUD. OKButton lowers the dialog, hands control back to the vehicle and types the chosen message
 * one second later, unless the final position was reached.
 */
using System.Collections;using UnityEngine;using System.Collections.Generic;using UnityEngine.UI;
using System;public class RayCastHitController : MonoBehaviour{public GameObject[] vehiclesArray;
public Camera hudCamera;HudCameraScript hudScript;LevelController levelControllerObj;public string[] message;
public Text objectiveText;public GameObject objectiveDialog;public bool isparked;public bool animationPlay;
/// <summary>
/// count and isLastSprite are static, so every instance shares them and isLastSprite stays set
/// until OKButton clears it.
/// </summary>
public GameObject controls;static int count=0;bool isActiveText;int messageIndex;static bool isLastSprite;void Start(){
	levelStartTextFunction ();hudScript=hudCamera.GetComponent<HudCameraScript>();
	levelControllerObj=gameObject.GetComponent<LevelController>();count=levelControllerObj.parkingPoints.Length;
	}void Update(){if (hudScript.isPause) {objectiveText.transform.parent.gameObject.SetActive (false);}}
void levelText(string text,float time){objectiveText.transform.parent.gameObject.SetActive (true);objectiveText.GetComponent<Typing>().Typer(text, time);}
/// <summary>
/// Hides the controls first, so the player cannot drive while the loading panel shows before the
/// dialog appears.
/// </summary>
public GameObject loadingAnim;public void animaionPlay(){loadingAnim.SetActive (true);controls.SetActive (false);StartCoroutine ("loading");}
/// <summary>
/// For example, on level 10 this picks message 2 and ticks five checklist items. Levels with no
/// branch still bump NextTarget and raise the dialog, but tick nothing and keep the previous
/// messageIndex.
/// </summary>
public void RefuelCrane(){animaionPlay ();int Level=PlayerPrefs.GetInt("Level");
	PlayerPrefs.SetInt ("NextTarget",PlayerPrefs.GetInt("NextTarget")+1);if (Level == 1) {messageIndex = 1;taskComplition(1);}
	if (Level == 2) {messageIndex = 1;taskComplition(2);}if (Level == 6) {messageIndex = 2;taskComplition(1);}
	if(Level==7){messageIndex=3;taskComplition(1);}if(Level==9){messageIndex=2;taskComplition(1);}
	if(Level==10){messageIndex=2;taskComplition(5);}}IEnumerator loading(){yield return new WaitForSeconds(2);
	loadingAnim.SetActive (false);dialogUP ();StopCoroutine("loading");}public void endPosiotn(){isLastSprite = true;
	// Sets isLastSprite so the next OKButton press ends the level instead of lowering the dialog,
	// then ticks one item per parking point.
	dialogUP ();levelControllerObj.parkingPoints [levelControllerObj.parkingPoints.Length - 1].SetActive (false);
	taskComplition (levelControllerObj.parkingPoints.Length);}public void dialogUP(){hudScript.isPause=true;
	objectiveDialog.animation.Play ("Dialog up");controls.SetActive (false);}
/// <summary>
/// Activates the first count children under the dialog's second child, so ticks are cumulative from
/// the top; zero or negative does nothing.
/// </summary>
public void taskComplition(int count){Debug.Log ("Count = " + count);if (count > 0) {
		for (int i=0; i<count; i++) {objectiveDialog.transform.GetChild (1).GetChild (i).gameObject.SetActive (true);}}}
/// <summary>
/// Level 3 opens with message 5, and levels outside 1 to 10 show no opening text.
/// </summary>
public void levelStartTextFunction(){int Level=PlayerPrefs.GetInt("Level");float time = 1;switch (Level) {
	case 1:levelText(message[0], time);break;case 2:levelText(message[2], time);break;case 3:levelText(message[5], time);break;
	case 4:levelText(message[3], time);break;case 5:levelText(message[2], time);break;case 6:levelText(message[0], time);break;
	case 7:levelText(message[0], time);break;case 8:levelText(message[3], time);break;case 9:levelText(message[0], time);break;case 10:levelText(message[3], time);break;}
}public void RepairCrane(){animaionPlay ();int Level=PlayerPrefs.GetInt("Level");
	PlayerPrefs.SetInt ("NextTarget",PlayerPrefs.GetInt("NextTarget")+1);if (Level == 2) {messageIndex = 0;taskComplition(1);}
	if (Level == 5){messageIndex = 5;taskComplition(1);}if (Level == 6){messageIndex = 1;taskComplition(2);}
	if(Level==9){messageIndex=3;taskComplition(2);}if(Level==10){messageIndex=1;taskComplition(6);}}
/// <summary>
/// Same pattern as RefuelCrane, except the level is read before the loading panel starts.
/// </summary>
public void LoadSandinCrane(){int Level=PlayerPrefs.GetInt("Level");animaionPlay ();PlayerPrefs.SetInt("NextTarget",PlayerPrefs.GetInt("NextTarget")+1);
	if (Level == 4) {messageIndex = 4;taskComplition(1);}if (Level == 7) {messageIndex = 4;taskComplition(2);}
	if (Level == 8) {messageIndex = 4;taskComplition(1);}if (Level == 9) {messageIndex = 4;taskComplition(3);}if (Level == 10) {messageIndex = 4;taskComplition(1);}}
public void UnLoadSandinCrane(){int Level=PlayerPrefs.GetInt("Level");animaionPlay ();PlayerPrefs.SetInt("NextTarget",PlayerPrefs.GetInt("NextTarget")+1);
	if (Level == 4) {messageIndex = 1;taskComplition(2);}if (Level == 7) {messageIndex = 1;taskComplition(3);}
	if (Level == 8) {messageIndex = 5;taskComplition(2);}if (Level == 9) {messageIndex = 1;taskComplition(4);}if (Level == 10) {messageIndex = 5;taskComplition(2);}}
public void LoadConreteincrane(){int Level=PlayerPrefs.GetInt("Level");animaionPlay ();PlayerPrefs.SetInt("NextTarget",PlayerPrefs.GetInt("NextTarget")+1);
	if (Level == 3) {messageIndex = 6;taskComplition(1);}if (Level == 5) {messageIndex = 6;taskComplition(2);}
	if (Level == 8) {messageIndex = 6;taskComplition(3);}if (Level == 10) {messageIndex = 6;taskComplition(3);}}
public void UnLoadConreteincrane(){int Level=PlayerPrefs.GetInt("Level");animaionPlay ();PlayerPrefs.SetInt("NextTarget",PlayerPrefs.GetInt("NextTarget")+1);
	if (Level == 3) {messageIndex = 1;taskComplition(2);}if (Level == 5) {messageIndex = 1;taskComplition(3);}
	if (Level == 8) {messageIndex = 1;taskComplition(4);}if (Level == 10) {messageIndex = 0;taskComplition(4);}}
/// <summary>
/// index + 1 must be a valid parking point, since the next one is switched on; the log prints the
/// array length, not index.
/// </summary>
public void PositionActiveFalse(int index){Debug.Log ("Level = " + PlayerPrefs.GetInt ("Level") +" Index = "+levelControllerObj.parkingPoints.Length);
	levelControllerObj.parkingPoints [index].SetActive (false);levelControllerObj.parkingPoints [index+1].SetActive (true);}
public void OKButton(){if (isLastSprite) {hudScript.endPosition = true; isLastSprite = false;}
	else {objectiveDialog.animation.Play ("Dialog Down");controls.SetActive (true);hudScript.isPause = false;hudScript.driveScript.GetComponent<Rigidbody>().isKinematic=false;
	hudScript.driveScript.GetComponent<Rigidbody>().drag=0.5f;hudScript.driveScript.releaseBreak ();count++;StartCoroutine ("wait", messageIndex); }}
/// <summary>
/// The one-second delay lets the dialog's down animation run before the next message is typed.
/// </summary>
IEnumerator wait(int index){yield return new WaitForSeconds(1);levelText(message[index], 1);StopCoroutine ("wait");}}
