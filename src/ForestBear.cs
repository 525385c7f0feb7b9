/*
 * Forest bear scene controller; all behaviour is inherited from Game.
 */
using UnityEngine;

public class ForestBear : Game {
	
}
