/*
 * Piano level state: seven normal and seven troll key clips, the troll-mode and demo flags, and
 * CurrentKey, the index of the next expected key in the teacher's sequence.
 */
using UnityEngine;

public class TrololoPiano : Game {
	public AudioClip Key1;
	public AudioClip Key2;
	public AudioClip Key3;
	public AudioClip Key4;
	public AudioClip Key5;
	public AudioClip Key6;
	public AudioClip Key7;
	
	public AudioClip TrollKey1;
	public AudioClip TrollKey2;
	public AudioClip TrollKey3;
	public AudioClip TrollKey4;
	public AudioClip TrollKey5;
	public AudioClip TrollKey6;
	public AudioClip TrollKey7;
	
	public bool IsTrollMode;
	public GameObject Lol;
	public bool IsDemo;
	public int CurrentKey = 0;
}
