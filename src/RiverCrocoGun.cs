using UnityEngine;

public class RiverCrocoGun : MonoBehaviour {
	public AudioClip ShootAudio;
	public AudioSource SFXSource;
	public GameObject Gun;
	public GameObject GunBang;
	private RiverCroco _script;
	// Use this for initialization
	void Start () {
		_script = FindObjectOfType<RiverCroco>();
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void OnObjectClick()
	{
		// Any click on the gun fails the level at once.
		Gun.SetActive(false);
		GunBang.SetActive(true);
		SFXSource.PlayOneShot(ShootAudio);
		_script.OnFail();
	}
}
