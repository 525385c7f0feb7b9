/*
 * Moves one hole's personage. Show raises it 200 units with SmoothDamp, and Hide lowers it back. A
 * click plays a sound chosen by name, reports the catch to CatchHamster and hides the item at
 * once. When the sinking item reaches its start height it switches itself off and calls Run, which
 * brings up the next personage.
 */
using System;
using UnityEngine;

public class CatchHamsterItem : MonoBehaviour {
  public bool IsWinnable = false;

  private CatchHamster _gameScript;

  private Vector3 velocity = Vector3.zero;
  private float SmoothTime = 0.1f;

  private Vector3 Target;
  private bool IsActive;

  private Vector3 _targetShow, _targetHide;
  private bool _isHide;
  private bool _isCaught;
  
	// Use this for initialization
	void Start () {
    _gameScript = UnityEngine.Object.FindObjectOfType<CatchHamster>();

    // The Show and Hide targets are fixed at Start: 200 units above the starting position, and the
    // starting position itself.
    _targetShow = new Vector3(transform.localPosition.x, transform.localPosition.y + 200, transform.localPosition.z);
    _targetHide = new Vector3(transform.localPosition.x, transform.localPosition.y, transform.localPosition.z);
  }
	
	// Update is called once per frame
	void Update () {
		if (!IsActive) {
      return;
    }

    if (!_isHide) {
      Target = _targetShow;
    }
		Vector3 position = Vector3.SmoothDamp(transform.localPosition, Target, ref velocity, SmoothTime);
		position = new Vector3(position.x, position.y, -2);

		transform.localPosition = position;

    // Only the hide path ends the cycle, and Run is called just once per item, because IsActive
    // turns false here.
    if(_isHide) {      
      if(NearlyEqual(Target.y, transform.localPosition.y, 0.1f)) {
        IsActive = false;
        _gameScript.Run();
        gameObject.SetActive(false);
      }
    }
	}

  /// <summary>
  /// Relative comparison. Equal values pass. If either value is zero, the absolute difference must
  /// be below epsilon. Otherwise diff/(|a|+|b|) is tested: 100 against 105 gives 5/205 ≈ 0.024,
  /// which is under 0.1.
  /// </summary>
  public bool NearlyEqual(double a, double b, double epsilon)
  {
    double absA = Math.Abs(a);
    double absB = Math.Abs(b);
    double diff = Math.Abs(a - b);

    if (a == b)
    {
      return true;
    }
    else if (a == 0 || b == 0 || diff < double.Epsilon)
    {
      return diff < (epsilon);
    }
    else
    {
      return diff / (absA + absB) < epsilon;
    }
  }
  
  void OnObjectClick() {
    // An item counts once: a second click while it sinks is ignored.
    if (_isCaught) return;
    _isCaught = true;
    // The clip is picked by GameObject name, so only objects named Troll or Lol get their own
    // clips; any other name plays PooClip.
    if (this.name == "Troll")
    {
      _gameScript.AudioSource.PlayOneShot(_gameScript.TrollLaughtClip);
    } else if (this.name == "Lol")
    {
      _gameScript.AudioSource.PlayOneShot(_gameScript.LolClickClip);      
    }
    else {
      _gameScript.AudioSource.PlayOneShot(_gameScript.PooClip);
    }
    _gameScript.OnCatch(IsWinnable);
    CancelInvoke("Hide");
    Hide();
  }

  public void Hide()
  {
    _gameScript.AudioSource.PlayOneShot(_gameScript.HidePersonageClip);
    Target = _targetHide;
    _isHide = true;
  }

  public void Show()
  {    
    Target = _targetShow;    
    IsActive = true;
    gameObject.SetActive(true);
    // The show sound follows the appearance by 0.1 s.
    Invoke("Woosh", 0.1f);
    // A click cancels this.
    Invoke("Hide", 0.8f);
  }

  void Woosh()
  {
    _gameScript.AudioSource.PlayOneShot(_gameScript.ShowPersonageClip);
  }
}
