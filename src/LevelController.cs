/*
 * Only holds an array of parking-point objects, filled from outside.
 */
using UnityEngine;
public class LevelController : MonoBehaviour{public GameObject[] parkingPoints;}
