/*
 * Base class for items that need the scene's Game, which Start finds.
 */
using UnityEngine;

public class GameItem : MonoBehaviour {
 protected Game _gameScript;

 public virtual void Start() {
    _gameScript = Object.FindObjectOfType<Game>();
  }
}
