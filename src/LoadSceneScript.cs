/*
 * Plain data component holding scene names, the last level and a completion flag.
 */
using UnityEngine;

public class LoadSceneScript : MonoBehaviour
{
	public string scene1 = "Scene1";
	public string scene3 = "Scene3";
	public string lastLevel;
	public bool gameComplete;
}
