// Runs one level: builds what its scene would hold, then does the engine's part, playing game time and calling the
// handlers that the stations and the OK button would: Example LEVEL [HANDLER | PositionActiveFalse:INDEX]...
using System;using System.Linq;using UnityEngine;using UnityEngine.UI;
public static class Program{
/// <summary>
/// Stores the level under "Level" before building, so it is already in PlayerPrefs when Engine.Play
/// first calls each script's Start.
/// </summary>
public static RayCastHitController Scene(int level){PlayerPrefs.SetInt("Level",level);GameObject hud=new GameObject(),vehicle=new GameObject(),panel=new GameObject(),text=new GameObject(),dialog=new GameObject(),ticks=new GameObject(),levelObject=new GameObject();
	vehicle.AddComponent<Rigidbody>().isKinematic=true;hud.AddComponent<HudCameraScript>().driveScript=vehicle.AddComponent<DriveScript>();
	panel.SetActive(false);text.AddComponent<Text>();text.AddComponent<Typing>();text.transform.parent=panel.transform;
	// The empty child is attached before ticks so that ticks is the dialog's child 1, the index
	// Ticks reads; its six children start inactive.
	dialog.AddComponent<Animation>();new GameObject().transform.parent=dialog.transform;ticks.transform.parent=dialog.transform;
	for(int i=0;i<6;i++){GameObject tick=new GameObject();tick.SetActive(false);tick.transform.parent=ticks.transform;}
	// The chained assignment puts one array in both the local and the LevelController; only point
	// 0 starts active.
	GameObject[] points=levelObject.AddComponent<LevelController>().parkingPoints=new GameObject[3];for(int i=0;i<points.Length;i++){points[i]=new GameObject();points[i].SetActive(i==0);}
	RayCastHitController controller=levelObject.AddComponent<RayCastHitController>();
	controller.hudCamera=hud.AddComponent<Camera>();controller.objectiveText=text.GetComponent<Text>();controller.objectiveDialog=dialog;
	controller.loadingAnim=new GameObject();controller.loadingAnim.SetActive(false);controller.controls=new GameObject();
	controller.message=new[]{"Refuel","Level complete","Repair","Load sand","Unload sand","Load concrete","Unload concrete"};return controller;}
/// <summary>
/// Null means the panel holding the text is inactive, which keeps a hidden objective apart from an
/// empty one.
/// </summary>
public static string Shown(RayCastHitController controller){return controller.objectiveText.transform.parent.gameObject.activeSelf?controller.objectiveText.text:null;}
public static int Ticks(RayCastHitController controller){return Enumerable.Range(0,6).Count(i=>controller.objectiveDialog.transform.GetChild(1).GetChild(i).gameObject.activeSelf);}
static void Main(string[] args){RayCastHitController controller=Scene(int.Parse(args[0]));HudCameraScript hud=controller.hudCamera.GetComponent<HudCameraScript>();Rigidbody body=hud.driveScript.GetComponent<Rigidbody>();
	// Start is prepended so the first report shows the state after the opening 3 s, before any
	// handler runs.
	foreach(string call in args.Skip(1).Prepend("Start")){string[] parts=call.Split(':');
		// A bare name calls that public method with no arguments; each colon-separated part after
		// it becomes an int argument, so PositionActiveFalse:0 calls PositionActiveFalse(0).
		if(call!="Start")typeof(RayCastHitController).GetMethod(parts[0]).Invoke(controller,parts.Skip(1).Select(index=>(object)int.Parse(index)).ToArray());
		// Each call is followed by 3 s of game time before reporting; the parking point shows -1
		// when none is active.
		Engine.Play(3);Console.WriteLine(call+": objective \""+Shown(controller)+"\", dialog "+(controller.objectiveDialog.animation.played??"none")+", ticks "+Ticks(controller)+", NextTarget "+PlayerPrefs.GetInt("NextTarget")
			+", paused "+hud.isPause+", endPosition "+hud.endPosition+", parking point "+Array.FindIndex(controller.GetComponent<LevelController>().parkingPoints,point=>point.activeSelf)
			+", kinematic "+body.isKinematic+", drag "+body.drag+", brake "+hud.driveScript.isBreak);}}}
