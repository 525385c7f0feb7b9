/*
 * Drives scene flow. On start it seeds the hint count on the first run and shows the menu; later
 * it loads level prefabs from Resources under the "Games" object. LoadScene stores its arguments
 * in _loadSceneData and builds the scene either at once or after the fade time via Invoke, which
 * cannot pass arguments. Level order and unlock state come from the _levels list and PlayerPrefs
 * keys built from list indexes.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class LoadSceneData
{
	public string name;
	public bool isSceneMenu;
	public bool isFade;
	public bool deleteScenes = true;
}

public class Main : MonoBehaviour
{
	public RectTransform OriginalRectTransform;
	public static string CurrentScene;
	public static string CurrentGame;
	
	int _currentLevelIndex = 0;
	/// <summary>
	/// This order sets the next-game sequence and the index in the game_enabled_ keys, so
	/// reordering changes which saved unlock flags apply.
	/// </summary>
	public List <string> _levels = new List<string>(new string[] {"Games/GrandfatherCar",
		"Games/GolfBear",
		"Games/RiverCroco",
		"Games/LampBall",
		"Games/BarPoo",
		"Games/MentosCola",
		"Games/CatchHamster",
		"Games/TrololoPiano",
		"Games/TowerJump",
		"Games/CemeterySkeleton"}
	);
	private LoadSceneData _loadSceneData;



	/// <summary>
	/// Uses the same "hints" key that FirstRun seeds to 3, and each set writes to disk at once.
	/// </summary>
	public int HintsAvailable
	{
		set
		{
			PlayerPrefs.SetInt("hints", value);
			PlayerPrefs.Save();
		}
		get {
			return PlayerPrefs.GetInt("hints");
		}
	}

	// Use this for initialization
	void Start () {
		FirstRun();
		LogData();
		LoadScene("Menu");
	}
	
	// Update is called once per frame
	void Update ()
	{
	}

	void FirstRun()
	{
		// An unset string key reads as empty, so hints are seeded until "no" has been stored.
		if (PlayerPrefs.GetString("is_first_run") != "no") {
			PlayerPrefs.SetInt("hints", 3);
			PlayerPrefs.SetString("is_first_run", "no");
			PlayerPrefs.Save();
		}
	}

	void LogData()
	{
		Debug.Log("hints count: " + PlayerPrefs.GetInt("hints"));
	}

	public void LoadGame(string name)
	{
		// IndexOf gives -1 for a name not in _levels; LoadNextGame would then load index 0.
		_currentLevelIndex = _levels.IndexOf(name);
		// Loading a game unlocks it, so reaching a level through LoadNextGame also records it as
		// enabled.
		if (!IsGameEnabled(name)) {
			EnableGame(name);
		}
		CurrentGame = name;
		// Passes deleteScenes true, isSceneMenu false and isFade true, so games always fade and
		// replace what is loaded.
		LoadScene(CurrentGame, true, false, true);
	}

	public void LoadNextGame()
	{
		// After the last entry (index 9 of 10), it goes to the Levels scene instead.
		if (_currentLevelIndex + 1 < _levels.Count) {
			LoadGame(_levels[_currentLevelIndex + 1]);
		}
		else {
			LoadScene("Levels");
		}
	}

	public void LoadScene(string name, bool deleteScenes = true, bool isSceneMenu = false, bool isFade = false)
	{
		_loadSceneData = new LoadSceneData() {
			name = name,
			deleteScenes = deleteScenes,
			isSceneMenu = isSceneMenu,
			isFade = isFade
		};

		if (isFade) {
			// BeginFade returns the transition time, and the new scene is built only after it.
			float transitionTime = FindObjectOfType<Fading>().BeginFade(1);
			Invoke("_LoadScene", transitionTime);
		}
		else {
			_LoadScene();
		}
	}

	void _LoadScene()
	{
		string name = _loadSceneData.name;
		bool deleteScenes = _loadSceneData.deleteScenes;
		bool isSceneMenu = _loadSceneData.isSceneMenu;
		Transform parent = GameObject.Find("Games").transform;
		// With deleteScenes false the new scene is added beside the current ones, as MentosCola
		// does for its follow-up scene.
		if (deleteScenes) {
			foreach (Transform child in parent) {
				Destroy(child.gameObject);
			}
		}
		GameObject prefab = Resources.Load<GameObject>(name);
		// When the prefab is missing, the old scenes are already destroyed and CurrentScene keeps
		// its previous name.
		if (!prefab) {
			Debug.LogError("Scene not found: " + name);
			return ;
		}
		GameObject scene = Instantiate(prefab, Vector3.zero, Quaternion.identity) as GameObject;
		scene.transform.SetParent(parent);
		scene.transform.localScale = new Vector3(1, 1, 1);
		// Menu scenes are placed at z 200 and others at z 1.
		if (isSceneMenu) {
			scene.transform.localPosition = new Vector3(0, 0, 200);
		}
		else {
			scene.transform.localPosition = new Vector3(0, 0, 1);
		}
		// Copying the offsets of OriginalRectTransform makes every loaded scene fill the same
		// area.
		RectTransform rectTransform = scene.GetComponent<RectTransform>();
		rectTransform.offsetMax = OriginalRectTransform.offsetMax;
		rectTransform.offsetMin = OriginalRectTransform.offsetMin;
		CurrentScene = name;
	}

	/// <summary>
	/// Coroutine that must be started with StartCoroutine; it waits two seconds, then shows the
	/// menu without a fade.
	/// </summary>
	public IEnumerator GoToMenu()
	{
		yield return new WaitForSeconds(2f);
		LoadScene("Menu");
	}

	public bool IsGameEnabled(string sceneName)
	{
		bool isEnabled = true;
		int sceneIndex = _levels.IndexOf(sceneName);
		// Index 0, the first game, counts as enabled, and so does any name missing from the list
		// (index -1).
		if (sceneIndex > 0) {
			isEnabled = PlayerPrefs.GetInt("game_enabled_" + sceneIndex) == 1;
		}
		return isEnabled;
	}

	public void EnableGame(string sceneName)
	{
		int sceneIndex = _levels.IndexOf(sceneName);
		PlayerPrefs.SetInt("game_enabled_" + sceneIndex, 1);
		PlayerPrefs.Save();
	}
}
