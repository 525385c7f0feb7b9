/*
 * Base class for each minigame scene. Start loads the SceneMenu scene through Main, picks up the
 * AudioSource that item scripts play through, and starts a fade. OnFail or OnSuccess takes a
 * screenshot. The matching callback unsubscribes, shows the screenshot button and disables the
 * game's colliders. One second later it loads GameFail or GameSuccess and removes the SceneMenu
 * object.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Serializable, so each game's hint position, swipe direction and object can be set in the
/// Inspector.
/// </summary>
[System.Serializable]
public class Hint {
  public Vector2 Position;
  public SwipeCheck.SwipeDirection Direction;
  public GameObject HintObject;
}

public class Game : MonoBehaviour {
  public GameObject SceneMenu;

	public Hint[] Hints;

  public AudioSource AudioSource;

  public bool IsGameEnd;

  protected Main _mainScript;

  private bool _isResultTaken;

	void Start () {    
    _mainScript = FindObjectOfType<Main>();

    _mainScript.LoadScene("SceneMenu", false, true, false);

    // Item scripts call PlayOneShot on this, so the game's GameObject needs an AudioSource.
    AudioSource = gameObject.GetComponent<AudioSource>();
    FindObjectOfType<Fading>().BeginFade(-1);
	}

  void HideScreenshot() {
    
    AppAdvisory.SharingSystem.VSSHARE.DOHideScreenshotIcon();
  }
  
    
	void Update () {
		
	}

  /// <summary>
  /// The handler is registered before the capture so the callback is not missed. Only the first
  /// call of either outcome counts; later ones are ignored.
  /// </summary>
  public void OnFail() {
    if (_isResultTaken) return;
    _isResultTaken = true;
    AppAdvisory.SharingSystem.VSSHARE.OnScreenshotTaken += OnScreenshotTakenDelegateFail;
    AppAdvisory.SharingSystem.VSSHARE.DOTakeScreenShot();
  }

  public void OnSuccess() {
    if (_isResultTaken) return;
    _isResultTaken = true;
    AppAdvisory.SharingSystem.VSSHARE.OnScreenshotTaken += OnScreenshotTakenDelegateSuccess;
    AppAdvisory.SharingSystem.VSSHARE.DOTakeScreenShot();
  }

  void OnMenu() {
    SceneMenu sceneMenu = FindObjectOfType<SceneMenu>();
    if (sceneMenu)
    {
      Destroy(sceneMenu.gameObject);
    }
  }

  /// <summary>
  /// Unsubscribing first means a later screenshot will not run this handler again.
  /// </summary>
  void OnScreenshotTakenDelegateSuccess(Texture2D tex) {
    AppAdvisory.SharingSystem.VSSHARE.OnScreenshotTaken -= OnScreenshotTakenDelegateSuccess;
    AppAdvisory.SharingSystem.VSSHARE.DOOpenScreenshotButton();

    Debug.Log("Game: OnSuccess");

    DisableAllColliders();  

    Invoke("SuccessScene", 1f);
  }

  void OnScreenshotTakenDelegateFail(Texture2D tex) {
    AppAdvisory.SharingSystem.VSSHARE.OnScreenshotTaken -= OnScreenshotTakenDelegateFail;
    AppAdvisory.SharingSystem.VSSHARE.DOOpenScreenshotButton();

    Debug.Log("Game: OnFail");

    DisableAllColliders();

    Invoke("FailScene", 1f);
  }

  /// <summary>
  /// Removes any SceneMenu object once the result scene is requested.
  /// </summary>
  void FailScene() {
    _mainScript.LoadScene("GameFail", false, true, false);
    OnMenu();
  }

  void SuccessScene() {
    _mainScript.LoadScene("GameSuccess", false, true, false);
    OnMenu();
  }

  /// <summary>
  /// Passing false re-enables them. Only BoxCollider2D components on this object and its active
  /// children are affected.
  /// </summary>
  public void DisableAllColliders(bool isDisable = true) {
    BoxCollider2D[] colliders = this.gameObject.GetComponentsInChildren<BoxCollider2D>();

    foreach (var collider in colliders) {
      collider.enabled = !isDisable;
    }
  }
}
