/*
 * Runs a round of hamster catching. GenerateHamsters builds a shuffled queue of nine appearances:
 * three winners named Poo and six fail personages, each in its own hole. Run pops one entry and
 * schedules Show on the matching CatchHamsterItem. That item calls Run again once it has sunk, so
 * appearances come one at a time. OnCatch counts clicks, and when the queue is empty Run ends the
 * round.
 */
using System.Collections.Generic;
using UnityEngine;
using Random = System.Random;

/// <summary>
/// One queued appearance: which hole, and which named child of that hole, to show.
/// </summary>
public class HamsterShow {
  public int HoleNumber;
  public string PersonageName;
}

public class CatchHamster : Game {
  public AudioClip TrollLaughtClip;
  public AudioClip PooClip;
  public AudioClip LolClickClip;
  public AudioClip ShowPersonageClip;
  public AudioClip HidePersonageClip;


  private static Random rng = new Random();

  private int MaxWinnable = 3;
  private int MaxClicks = 9;

  private int WinnableCount, FailCount;

  private int Clicks;

  private List<HamsterShow> _hamsters = new List<HamsterShow>();

  // All holes count in scene
  private int MaxHoles = 9;
  
  // Winner hamster name
  private string WinPersonge = "Poo";

  // Failer hamster names
  private List<string> FailPersonages = new List<string> {
    "Troll",
    "Lol"
  };

  /// <summary>
  /// Takes the head of the queue, finds the child PersonageName under the GameObject Hole&lt;N&gt;
  /// (for example Hole4/Troll) and schedules its Show.
  /// </summary>
  public void Run()
  {
    if (_hamsters.Count > 0)
    {
      var hamster = _hamsters[0];
      _hamsters.Remove(hamster);

      var hole = "Hole" + hamster.HoleNumber;
      var obj = GameObject.Find(hole);
      obj = obj.transform.FindChild(hamster.PersonageName).gameObject;

      if (obj)
      {
        var item = obj.GetComponent<CatchHamsterItem>();
        float t = (1 / rng.Next(1, 2));

        item.Invoke("Show", t);
      }
      else
      {
        Debug.LogError("Hamster not found");
      }
    }
    else
    {
      // Success needs exactly MaxWinnable caught winners. Game ignores this call if OnCatch has
      // already reported a failure.
      if (WinnableCount == MaxWinnable)
      {
        OnSuccess();
      }
      else
      {
        OnFail();
      }
    }
  }

  /// <summary>
  /// Fisher–Yates shuffle in place: each pass swaps slot n with a random slot in 0..n, so a list of
  /// zero or one item is left unchanged.
  /// </summary>
  public void Shuffle(List<int> list) {
    int n = list.Count;

    while (n > 1) {
      n--;
      int k = rng.Next(n + 1);
      int value = list[k];

      list[k] = list[n];
      list[n] = value;
    }
  }

  /// <summary>
  /// Same in-place shuffle as Shuffle, for strings.
  /// </summary>
  public void ShuffleString(List<string> list)
  {
    int n = list.Count;

    while (n > 1)
    {
      n--;
      int k = rng.Next(n + 1);
      string value = list[k];

      list[k] = list[n];
      list[n] = value;
    }
  }

  public void ShuffleHamsterShow(List<HamsterShow> list)
  {
    int n = list.Count;

    while (n > 1)
    {
      n--;
      int k = rng.Next(n + 1);
      HamsterShow value = list[k];

      list[k] = list[n];
      list[n] = value;
    }
  }

  /// <summary>
  /// Counts a catch. Once three winners are caught it does nothing more; otherwise the fourth catch
  /// fails the round, for example after Poo, Poo, Troll, Troll gives Clicks 4 &gt; 3.
  /// </summary>
  public void OnCatch(bool IsWinnable) {    
    Clicks++;
    if (IsWinnable) {      
      WinnableCount++;
    } else {
      FailCount++;
    }

    if(WinnableCount >= MaxWinnable) {     
      return;
    }

    if (Clicks > MaxWinnable) {      
      OnFail();
      return;      
    }
  }

  /// <summary>
  /// Holes 1 to MaxHoles are shuffled and taken from the front, so no hole gets two entries. This
  /// needs MaxClicks no greater than MaxHoles; both are nine here.
  /// </summary>
  public void GenerateHamsters() {
    _hamsters.Clear();
    List<int> holes = new List<int>();
    for (var i = 0; i < MaxHoles; i++) {
      holes.Add(i + 1);
    }
    Shuffle(holes);

    for (int i = 0; i < MaxWinnable; i++) {
      var holeNumber = holes[0];
      holes.Remove(holeNumber);

      HamsterShow hamster = new HamsterShow() {
        PersonageName = WinPersonge,
        HoleNumber = holeNumber        
      };

      _hamsters.Add(hamster);      
    }

    int l = MaxClicks - MaxWinnable;
    for (int i = 0; i < l; i++) {
      var holeNumber = holes[0];
      holes.Remove(holeNumber);      
      // Each fail entry picks Troll or Lol at random, independently of the others.
      int n = rng.Next(0, FailPersonages.Count);
      var personage = FailPersonages[n];

      HamsterShow failsHamster = new HamsterShow() {
        PersonageName = personage,
        HoleNumber = holeNumber
      };
      
      _hamsters.Add(failsHamster);      
    }

    // Without this final shuffle, the three Poo entries would always appear first.
    ShuffleHamsterShow(_hamsters);
  }
}
