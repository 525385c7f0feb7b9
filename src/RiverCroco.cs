/*
 * River level state: IsWin, the three box outcome objects and the click sound, with GameFail
 * wrapping OnFail for the box script.
 */
using UnityEngine;

public class RiverCroco : Game {
	private bool _isWin;
	
	public GameObject Bee;
	public GameObject Trap;
	public GameObject Poo;
	
	public bool IsWin
	{
		get {
			return _isWin;
		}
		set {
			_isWin = value;
		}
	}
	
	public AudioClip Click;
	
	public void OnPersonageClick()
	{
	}
	
	public void GameFail()
	{
		OnFail();
	}
}
