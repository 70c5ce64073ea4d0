/*
 * Runs a timed cutscene. Start finds the scene objects, animators and audio sources by name into
 * static fields, shows each part's saved sprite, and hides the cursor, go button and monster.
 * Update adds frame time to totalTime and moves contador through ten steps, each firing once its
 * time is reached. After the last step, goToStart loads Scene2 and marks the game complete.
 */
using UnityEngine;
using UnityEngine.UI;

public class UIScriptManagerScene4 : MonoBehaviour
{
	public static GameObject doctor;
	public static GameObject palanca;
	public static GameObject puerta;
	public static GameObject rayos;
	public static GameObject luz;
	public static GameObject monster;

	public static GameObject cursor;
	public static GameObject goButton;

	public float totalTime;

	public static Animator animationDoctor;
	public static Animator animationPalanca;
	public static Animator animationPuerta;
	public static Animator animationRayos;

	public static AudioSource laughSound;
	public static AudioSource machineOffSound;
	public static AudioSource puertaSound;
	public static AudioSource machineOnSound;

	public int numParts = 4;
	public int contador;

	public GameObject [] part;
	public Image [] partSpriteRenderer;
	public Sprite spriteToRender;

	public LoadSceneScript LoadSceneScript;
	
	void Awake()
	{
		
	}
	
	void Start()
	{
		LoadSceneScript = GameObject.Find("LoadScene").GetComponent<LoadSceneScript>();
		LoadSceneScript.lastLevel = LoadSceneScript.scene3;

		// Both arrays get numParts + 1 slots so parts are indexed 1 to numParts; slot 0 stays
		// null.
		part = new GameObject[numParts + 1];
		partSpriteRenderer = new Image[numParts + 1];
		
		for(int i = 1; i <= numParts; i++)
		{
			part[i] = GameObject.Find("Part" + i);
			partSpriteRenderer[i] = part[i].GetComponent<Image>();

			// The path comes from the part number and the saved PlayerPrefs value, so i = 2 with a
			// saved 3 loads "Partes/Menu/Menu2Images/3"; an unset key gives 0.
			spriteToRender = Resources.Load<Sprite>("Partes/Menu/Menu" + i + "Images/" + PlayerPrefs.GetInt("Part" + i));
			partSpriteRenderer[i].overrideSprite = spriteToRender;
		}

		cursor = GameObject.Find("Cursor");
		goButton = GameObject.Find("GoToStartButton");

		// Both stay hidden until the step at 13 seconds.
		cursor.SetActive(false);
		goButton.SetActive(false);

		doctor = GameObject.Find("Doctor");
		palanca = GameObject.Find("Palanca");
		puerta = GameObject.Find("Puerta");
		rayos = GameObject.Find("Rayos");
		luz = GameObject.Find("Luz");
		monster = GameObject.Find("Monster");

		animationDoctor = doctor.GetComponent<Animator>();
		animationPalanca = palanca.GetComponent<Animator>();
		animationPuerta = puerta.GetComponent<Animator>();
		animationRayos = rayos.GetComponent<Animator>();

		laughSound = GameObject.Find("LaughSound").GetComponent<AudioSource>();
		machineOffSound = GameObject.Find("MachineOffSound").GetComponent<AudioSource>();
		machineOnSound = GameObject.Find("MachineOnSound").GetComponent<AudioSource>();
		puertaSound = GameObject.Find("PuertaSound").GetComponent<AudioSource>();

		// Stays hidden until the step at 3.5 seconds.
		monster.SetActive(false);
	}
	
	void Update()
	{
		totalTime += Time.deltaTime;
		
		// Each step needs its time reached and contador at its index, then increments it, so steps
		// fire once and in order; a long frame can fire several in one Update.
		if(totalTime >= 0.5f && contador == 0)
		{
			animationRayos.Play("AnimationRayos");
			machineOnSound.Play();
			contador++;
		}
		if(totalTime >= 1.5f && contador == 1)
		{
			luz.SetActive(false);
			contador++;
		}
		if(totalTime >= 2.5f && contador == 2)
		{
			luz.SetActive(true);
			contador++;
		}
		if(totalTime >= 3.5f && contador == 3)
		{
			monster.SetActive(true);
			luz.SetActive(false);
			rayos.SetActive(false);
			animationPalanca.Play("AnimationPalancaReverse");
			machineOffSound.Play();
			contador++;
		}
		if(totalTime >= 5.5f && contador == 4)
		{
			animationPuerta.Play("AnimationPuerta");
			contador++;
		}
		if(totalTime >= 7f && contador == 5)
		{
			puertaSound.Play();
			contador++;
		}
		if(totalTime >= 7.5f && contador == 6)
		{
			luz.SetActive(true);
			contador++;
		}
		if(totalTime >= 8.5f && contador == 7)
		{
			luz.SetActive(false);
			laughSound.Play();
			animationDoctor.Play("AnimationDoctor");
			contador++;
		}
		// This step only advances contador, leaving a pause from 8.5 to 13 seconds.
		if(totalTime >= 11f && contador == 8)
		{
			contador++;
		}

		if(totalTime >= 13f && contador == 9)
		{
			goButton.SetActive(true);
			cursor.SetActive(true);
			// contador becomes 10, which no step matches, so later frames only add time.
			contador++;
		}
	}

	public void goToStart()
	{
		// Also sets gameComplete on LoadSceneScript.
		Application.LoadLevel("Scene2");
		LoadSceneScript.gameComplete = true;
	}
}
