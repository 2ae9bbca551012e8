// Plays the level script through the example's scene and the stand-in's frame loop: each of its tasks, then the rules they rest on.
using System;using UnityEngine;using Xunit;
public class RayCastHitControllerTests{RayCastHitController controller;HudCameraScript hud;
/// <summary>
/// Earlier scenes stay in the static object list and keep running, and PlayerPrefs and Time carry
/// over; the 0.1 s lets every Start run.
/// </summary>
void Level(int level){controller=Program.Scene(level);hud=controller.hudCamera.GetComponent<HudCameraScript>();Engine.Play(0.1f);}
GameObject[] Points(){return controller.GetComponent<LevelController>().parkingPoints;}
/// <summary>
/// NextTarget is compared with its value before the handler, since it carries over between scenes;
/// the handler must raise it by one and light exactly the given ticks.
/// </summary>
void Task(Action handler,int ticks,int messageIndex){int nextTarget=PlayerPrefs.GetInt("NextTarget");handler();
	Assert.True(controller.loadingAnim.activeSelf);Assert.False(controller.controls.activeSelf);Assert.Equal(nextTarget+1,PlayerPrefs.GetInt("NextTarget"));Assert.Equal(ticks,Program.Ticks(controller));
	// Loading must outlast 1.9 s but end by 2.1 s, when the dialog rises and the game pauses; 2.1
	// s after OK the next objective shows.
	Engine.Play(1.9f);Assert.True(controller.loadingAnim.activeSelf);Assert.False(hud.isPause);
	Engine.Play(0.2f);Assert.False(controller.loadingAnim.activeSelf);Assert.Equal("Dialog up",controller.objectiveDialog.animation.played);Assert.True(hud.isPause);
	controller.OKButton();Engine.Play(2.1f);Assert.Equal(controller.message[messageIndex],Program.Shown(controller));}
/// <summary>
/// StartsWith with swapped arguments checks that the text after 0.1 s is a prefix of "Load sand",
/// incomplete then and whole one second later.
/// </summary>
[Fact]public void OpeningObjectiveIsTyped(){Level(4);Assert.StartsWith(controller.objectiveText.text,controller.message[3]);
	Assert.NotEqual(controller.message[3],Program.Shown(controller));Engine.Play(1);Assert.Equal(controller.message[3],Program.Shown(controller));}
[Fact]public void PauseHidesTheObjective(){Level(1);hud.isPause=true;Engine.Play(0.1f);Assert.Null(Program.Shown(controller));}
/// <summary>
/// Level 10 chains six tasks, each naming the next objective, ending at message 1; Level 7 gets a
/// fresh dialog, so its ticks count from 1 again.
/// </summary>
[Fact]public void StationTasksTickAndOpenTheDialog(){Level(10);Task(controller.LoadSandinCrane,1,4);Task(controller.UnLoadSandinCrane,2,5);Task(controller.LoadConreteincrane,3,6);
	Task(controller.UnLoadConreteincrane,4,0);Task(controller.RefuelCrane,5,2);Task(controller.RepairCrane,6,1);
	Level(7);Task(controller.RefuelCrane,1,3);Task(controller.LoadSandinCrane,2,4);Task(controller.UnLoadSandinCrane,3,1);}
[Fact]public void OKButtonClosesTheDialogAndFreesTheVehicle(){Level(1);controller.RefuelCrane();Engine.Play(2.1f);controller.OKButton();Rigidbody body=hud.driveScript.GetComponent<Rigidbody>();
	Assert.Equal("Dialog Down",controller.objectiveDialog.animation.played);Assert.True(controller.controls.activeSelf);Assert.False(hud.isPause);
	Assert.False(body.isKinematic);Assert.Equal(0.5f,body.drag);Assert.False(hud.driveScript.isBreak);
	Engine.Play(0.9f);Assert.Null(Program.Shown(controller));Engine.Play(1.2f);Assert.Equal(controller.message[1],Program.Shown(controller));}
[Fact]public void PositionActiveFalseShowsTheNextParkingPoint(){Level(1);controller.PositionActiveFalse(0);Assert.False(Points()[0].activeSelf);Assert.True(Points()[1].activeSelf);
	// The last point has no successor, so its index throws.
	Assert.Throws<IndexOutOfRangeException>(()=>controller.PositionActiveFalse(Points().Length-1));}
/// <summary>
/// After endPosiotn all three ticks are lit; the first OK only sets endPosition and keeps the
/// dialog up, the second lowers it.
/// </summary>
[Fact]public void EndPositionEndsTheLevelAtTheFirstOK(){Level(1);controller.PositionActiveFalse(1);controller.endPosiotn();Assert.False(Points()[Points().Length-1].activeSelf);Assert.Equal(Points().Length,Program.Ticks(controller));
	controller.OKButton();Assert.True(hud.endPosition);Assert.Equal("Dialog up",controller.objectiveDialog.animation.played);Assert.True(hud.isPause);
	controller.OKButton();Assert.Equal("Dialog Down",controller.objectiveDialog.animation.played);Assert.False(hud.isPause);}
[Fact]public void LevelsWithoutABranchShowNothing(){Level(11);Engine.Play(1);Assert.Null(Program.Shown(controller));
	// Level 3 still raises NextTarget on a task but lights no tick.
	Level(3);int nextTarget=PlayerPrefs.GetInt("NextTarget");controller.RefuelCrane();Assert.Equal(nextTarget+1,PlayerPrefs.GetInt("NextTarget"));Assert.Equal(0,Program.Ticks(controller));}}
