/*
 * Reveals a string on this object's Text in step with elapsed time: 10 characters over 2 s show 5
 * after 1 s.
 */
using System;using UnityEngine;using UnityEngine.UI;
public class Typing : MonoBehaviour{string typedText="";float startTime,typeTime;
public void Typer(string text,float time){typedText=text;startTime=Time.time;typeTime=time;GetComponent<Text>().text="";}
void Update(){GetComponent<Text>().text=typedText.Substring(0,(int)Math.Min(typedText.Length,typedText.Length*(Time.time-startTime)/typeTime));}}
