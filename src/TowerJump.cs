/*
 * Game with two ordered flags: water drained first, then oil raised.
 */
using UnityEngine;

public class TowerJump : Game {
	public bool IsWaterDown;
	public bool IsOilUp;
}
