/*
 * Holds a single public Texture2D reference, assignable in the Inspector.
 */
using UnityEngine;

public class TextureContainer : MonoBehaviour
{
    public Texture2D texture;
}
