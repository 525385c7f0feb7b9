/*
 * Mentos-and-cola level that tracks which container is active. Right swipes on the cola advance it
 * from Bottle to Pan to Pool, swapping the visible object. A click on the container fails the
 * game, except at Pool, where it loads the earth-explode scene on top of this one.
 */
using UnityEngine;

public class MentosCola : Game {
	public GameObject Cola;
	public GameObject ColaPan;
	public GameObject ColaPool;
	public GameObject ExplodePrefab;
	public AudioClip BottleExplodeAudio;
	public enum Thing {Bottle, Pan, Pool}
	public Thing CurrentThing = Thing.Bottle;
	public void OnMainPersonageClick()
	{
	}
	public void OnThingClick()
	{
		if (CurrentThing == Thing.Pool) {
			FindObjectOfType<Main>().LoadScene("Games/MentosColaEarthExplode", false);
			// The current scene is kept (deleteScenes is false) and moved far away instead of
			// destroyed.
			gameObject.transform.localPosition = new Vector3(-10000, -10000, -10000);
		}
		else {
			GetComponent<AudioSource>().PlayOneShot(BottleExplodeAudio);
			OnFail();
		}
	}
	public void OnThingSwipe(SwipeCheck.SwipeDirection direction)
	{
		// Swipes in other directions, or any swipe at Pool, change nothing.
		if (direction == SwipeCheck.SwipeDirection.Right && CurrentThing == Thing.Bottle) {
			CurrentThing = Thing.Pan;
			Cola.SetActive(false);
			ColaPan.SetActive(true);
		}
		else if (direction == SwipeCheck.SwipeDirection.Right && CurrentThing == Thing.Pan) {
			CurrentThing = Thing.Pool;
			ColaPan.SetActive(false);
			ColaPool.SetActive(true);
		}
	}
}
