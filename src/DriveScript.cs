/*
 * Holds a brake flag that starts set until releaseBreak clears it.
 */
using UnityEngine;
public class DriveScript : MonoBehaviour{public bool isBreak=true;public void releaseBreak(){isBreak=false;}}
