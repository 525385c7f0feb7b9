/*
 * Demo player. Start shows a countdown at one-second steps. Run then presses each ClickObj's key
 * once per second and moves itself to that click's position. After the last click it moves to x
 * -2000 and clears IsDemo, so the player's clicks are checked.
 */
using UnityEngine;

[System.Serializable]
public class ClickObj
{
	public Vector2 Click;
	public TrololoPianoKey Key;
}

public class TrololoPianoTeacher : MonoBehaviour {
	public ClickObj[] Clicks;
	private int _clickPosition;
	private TrololoPiano _gameScript;
	public UnityEngine.UI.Text CountdownText;
	int _countdown = 3;
	// Use this for initialization
	void Start () {
		_gameScript = FindObjectOfType<TrololoPiano>();
		Countdown();
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void Countdown()
	{
		_gameScript.IsDemo = true;
		CountdownText.text = _countdown.ToString();
		_countdown--;
		// Starting at 3, it shows 3, 2, 1 and 0, and the fourth call schedules Run.
		if (_countdown < 0) {
			Invoke("Run", 1);
		}
		else {
			Invoke("Countdown", 1);
		}
	}
	
	void Run()
	{
		CountdownText.gameObject.SetActive(false);
		// Each Run call handles one click and reschedules itself until the index reaches
		// Clicks.Length.
		if (Clicks.Length > _clickPosition) {
			ClickObj click = Clicks[_clickPosition];
			click.Key.OnObjectClick();
			transform.localPosition = new Vector3(click.Click.x, click.Click.y, -10);
			_clickPosition++;
			Invoke("Run", 1);
		}
		else {
			transform.localPosition = new Vector3(-2000, 0, -10);
			_gameScript.IsDemo = false;
		}
	}
}
