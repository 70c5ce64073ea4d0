/*
 * Shows a tutorial after setting scene1 as lastLevel, then loads Scene1.
 */
using UnityEngine;
using UnityEngine.UI;

public class UIScriptManagerTutorialScene : MonoBehaviour
{
	public float totalTime;
	
	public LoadSceneScript LoadSceneScript;
	
	void Awake()
	{

	}
	
	void Start()
	{
		LoadSceneScript = GameObject.Find("LoadScene").GetComponent<LoadSceneScript>();
		LoadSceneScript.lastLevel = LoadSceneScript.scene1;
	}
	
	void Update()
	{
		totalTime += Time.deltaTime;
		
		// A left click or 18 seconds of play triggers the load.
		if(Input.GetMouseButtonDown(0))
		{
			Application.LoadLevel("Scene1");
		}

		if(totalTime >= 18f)
		{
			Application.LoadLevel("Scene1");
		}
	}
}
