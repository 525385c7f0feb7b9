/*
 * Scene controller for the bar game; all behaviour is inherited from Game.
 */
using UnityEngine;

public class BarPoo : Game {
	
}
