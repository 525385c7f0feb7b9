/*
 * Moves the cola from the bottle to the pan and then the pool with swipes. An explosion in the
 * pool loads an earth scene whose success wins, while one in the pan loses. Open registers the
 * explosion prefab the game loads by name.
 */
using UnityEngine;
using Xunit;

public class MentosColaTest
{
	static MentosCola Open()
	{
		return Play.Level<MentosCola>(level => {
			level.AddComponent<Animation>();
			var game = Play.Assets(level.GetComponent<MentosCola>());
			game.Cola = Scenes.Button(level, "Cola", 0, 0, typeof(MentosColaCola));
			game.ColaPan = Scenes.Hidden(Scenes.Button(level, "ColaPan", 0, 0, typeof(MentosColaCola)));
			game.ColaPool = Scenes.Hidden(Scenes.Button(level, "ColaPool", 0, 0, typeof(MentosColaCola)));
			Play.Add<MentosColaMainPersonage>(level, "MainPersonage", 300, 0).Scene = level;
			// Host.Prefab supplies Games/MentosColaEarthExplode as a scene named Earth that holds
			// MentosColaSuccess.
			Host.Prefab("Games/MentosColaEarthExplode", () => Scenes.Scene("Earth", typeof(MentosColaSuccess)));
		});
	}

	[Fact]
	public void RightSwipesTakeTheColaToThePoolWhereTheExplosionWins()
	{
		var game = Open();
		// After a left swipe on the bottle, a right one takes the cola to the pan, a later right
		// takes it to the pool, and a last right leaves it at Pool.
		Scenes.Swipe(game.Cola, new Vector2(-100, 0));
		Scenes.Swipe(game.Cola, new Vector2(100, 0));
		Scenes.Swipe(game.ColaPan, new Vector2(0, 100));
		Scenes.Swipe(game.ColaPan, new Vector2(100, 0));
		Scenes.Swipe(game.ColaPool, new Vector2(100, 0));
		Assert.Equal(MentosCola.Thing.Pool, game.CurrentThing);
		Assert.Equal(new[] { false, false, true }, new[] { game.Cola.activeSelf, game.ColaPan.activeSelf, game.ColaPool.activeSelf });
		Scenes.Tap(GameObject.Find("MainPersonage"));
		foreach (var clip in new[] { "DropMentos", "MentosFly", "ColaExplode", "DropPersonage" })
			Assert.True(game.GetComponent<Animation>().IsPlaying(clip));
		Play.Event(game.gameObject, "ColaExplode", "OnThingClick");
		// The explosion adds Earth under Games after SceneMenu and moves the level to x -10000.
		Assert.Equal(new[] { "Games/MentosCola", "SceneMenu", "Earth" }, Play.Loaded());
		Assert.Equal(-10000, game.transform.localPosition.x);
		Host.Frame(() => GameObject.Find("Earth").SendMessage("OnSuccess"));
		Play.Ends("GameSuccess");
	}

	[Fact]
	public void TheExplosionInTheBottleOrThePanLoses()
	{
		var game = Open();
		Scenes.Swipe(game.Cola, new Vector2(100, 0));
		// The explosion is sent straight to the game while the cola is only in the pan.
		Host.Frame(() => game.SendMessage("OnThingClick"));
		Assert.Equal(new[] { "BottleExplodeAudio" }, Play.Played(game.AudioSource));
		Play.Ends("GameFail");
	}
}
