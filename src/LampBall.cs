/*
 * Adds an IsWin flag to Game, set by a left swipe on the ball.
 */
using UnityEngine;

public class LampBall : Game {
	public bool IsWin;
}
