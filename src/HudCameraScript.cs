/*
 * Holds pause and end-position flags plus a DriveScript reference.
 */
using UnityEngine;
public class HudCameraScript : MonoBehaviour{public bool isPause;public bool endPosition;public DriveScript driveScript;}
