/*
 * Tests a piano memory level: Open builds a hidden Lol object, a face, seven keys and a teacher
 * with a countdown and a two-step script, then each test advances time with Host.Run and taps
 * objects by name.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class TrololoPianoTest
{
	static TrololoPiano Open()
	{
		return Play.Level<TrololoPiano>(level => {
			Play.Assets(level.GetComponent<TrololoPiano>()).Lol = Scenes.Hidden(Scenes.Child(level, "Lol"));
			Play.Add<TrololoPianoFace>(level, "Face", 0, 300);
			var teacher = Scenes.Child(level, "Teacher", typeof(TrololoPianoTeacher)).GetComponent<TrololoPianoTeacher>();
			teacher.CountdownText = Scenes.Child(level, "Countdown", typeof(Text)).GetComponent<Text>();
			var keys = new TrololoPianoKey[8];
			// Index 0 stays empty so keys[n] is "Keyn"; x runs from -300 for key 1 to 300 for key
			// 7.
			for (int key = 1; key <= 7; key++) keys[key] = Play.Add<TrololoPianoKey>(level, "Key" + key, key * 100 - 400, -300);
			// The taught order is Key3, clicked at (1, 2), then Key1 at the default zero click.
			teacher.Clicks = new[] { new ClickObj { Click = new Vector2(1, 2), Key = keys[3] }, new ClickObj { Key = keys[1] } };
		});
	}

	[Fact]
	public void TheTeacherCountsDownPlaysItsKeysAndRepeatingThemWins()
	{
		var game = Open();
		var countdown = GameObject.Find("Countdown").GetComponent<Text>();
		Assert.Equal("3", countdown.text);
		Host.Run(3);
		Host.Run(1);
		Assert.False(countdown.gameObject.activeSelf);
		Assert.Equal(new Vector3(1, 2, -10), GameObject.Find("Teacher").transform.localPosition);
		Host.Run(2);
		Assert.Equal(-2000, GameObject.Find("Teacher").transform.localPosition.x);
		Scenes.Tap(GameObject.Find("Key3"));
		Play.Ends(null);
		foreach (var tap in new[] { "Face", "Face", "Face", "Key1" }) Scenes.Tap(GameObject.Find(tap));
		Assert.True(game.Lol.activeSelf);
		Assert.Equal(new[] { "Key3", "Key1", "Key3", "TrollKey1" }, Play.Played(game.AudioSource));
		Play.Ends("GameSuccess");
	}

	[Fact]
	public void AWrongKeyLosesAtOnce()
	{
		Open();
		// Six seconds covers the 3 + 1 + 2 waited in the first test, and Key1 is wrong because the
		// script starts with Key3.
		Host.Run(6);
		Scenes.Tap(GameObject.Find("Key1"));
		Play.Ends("GameFail");
	}
}
