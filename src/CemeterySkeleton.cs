/*
 * Cemetery scene controller; the grave sets this flag for the bat.
 */
using UnityEngine;

public class CemeterySkeleton : Game {
  public bool IsSkeletonShown = false;
 
}
