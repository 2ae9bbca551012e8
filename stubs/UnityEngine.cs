// Stand-in for the Unity engine, which can't run here: only the members that the game, the example and the tests call,
// and a plain frame loop (Engine.Play) that steps game time in frames of 1/60 s, calls Start once and then Update on
// the scripts of active objects and resumes their coroutines.
using System;using System.Collections;using System.Collections.Generic;using System.Linq;using System.Reflection;
namespace UnityEngine{
public static class Engine{public static void Play(float seconds){for(float end=Time.time+seconds;Time.time<end;){Time.time+=1/60f;
	// Only each object's own activeSelf is checked, so scripts under an inactive parent still run,
	// and a deactivated object's coroutines resume later, unlike Unity, which skips objects
	// inactive in the hierarchy and stops their coroutines.
	foreach(GameObject gameObject in GameObject.scene)if(gameObject.activeSelf)foreach(MonoBehaviour script in gameObject.components.OfType<MonoBehaviour>())script.Frame();}}}
public static class Time{public static float time;}
public class GameObject{internal static List<GameObject> scene=new List<GameObject>();internal List<Component> components=new List<Component>();
	public bool activeSelf=true;public Transform transform;public GameObject(){scene.Add(this);transform=AddComponent<Transform>();}
	public T AddComponent<T>() where T:Component,new(){T component=new T{gameObject=this};components.Add(component);return component;}
	public T GetComponent<T>(){return components.OfType<T>().FirstOrDefault();}public void SetActive(bool value){activeSelf=value;}
	public Animation animation{get{return GetComponent<Animation>();}}}
public class Component{public GameObject gameObject;public Transform transform{get{return gameObject.transform;}}public T GetComponent<T>(){return gameObject.GetComponent<T>();}}
public class Transform:Component{Transform parentTransform;List<Transform> children=new List<Transform>();
	/// <summary>
	/// Reparenting here leaves the transform in its old parent's child list and a null parent
	/// throws, unlike Unity, which moves it and accepts null to detach it.
	/// </summary>
	public Transform parent{get{return parentTransform;}set{parentTransform=value;value.children.Add(this);}}public Transform GetChild(int index){return children[index];}}
public class Camera:Component{}
public class Rigidbody:Component{public bool isKinematic;public float drag;}
public class Animation:Component{public string played;public void Play(string clip){played=clip;}}
public class WaitForSeconds{public float seconds;public WaitForSeconds(float seconds){this.seconds=seconds;}}
public static class Debug{public static void Log(object message){Console.Error.WriteLine(message);}}
public static class PlayerPrefs{static Dictionary<string,int> ints=new Dictionary<string,int>();
	public static int GetInt(string key){int value;ints.TryGetValue(key,out value);return value;}public static void SetInt(string key,int value){ints[key]=value;}}
public class MonoBehaviour:Component{bool started;List<(string name,IEnumerator routine)> routines=new List<(string,IEnumerator)>();
	object Call(string methodName,params object[] args){MethodInfo method=GetType().GetMethod(methodName,BindingFlags.Instance|BindingFlags.Public|BindingFlags.NonPublic);return method==null?null:method.Invoke(this,args);}
	public void StartCoroutine(string methodName){StartCoroutine(methodName,null);}
	public void StartCoroutine(string methodName,object value){IEnumerator routine=Resume((IEnumerator)Call(methodName,value==null?new object[0]:new[]{value}));
		if(routine.MoveNext())routines.Add((methodName,routine));}
	public void StopCoroutine(string methodName){routines.RemoveAll(routine=>routine.name==methodName);}
	static IEnumerator Resume(IEnumerator routine){while(routine.MoveNext()){WaitForSeconds wait=routine.Current as WaitForSeconds;
		float wake=Time.time+(wait==null?0:wait.seconds);do yield return null;while(Time.time<wake);}}
	internal void Frame(){if(!started){started=true;Call("Start");}Call("Update");
		foreach(var routine in routines.ToArray())if(!routine.routine.MoveNext())routines.Remove(routine);}}}
namespace UnityEngine.UI{public class Text:Component{public string text="";}}
