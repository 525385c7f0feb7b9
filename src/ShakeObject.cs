/*
 * While IsShake is set, each frame moves the object to its Start position plus random x and y
 * offsets in MinRange..MaxRange. After ShakeTime seconds it puts the object back and clears
 * IsShake.
 */
using UnityEngine;

/// <summary>
///     Shake the gameobject
/// </summary>
public class ShakeObject : MonoBehaviour
{
    public bool IsShake;
    public bool IsUnlimitedShake;

    public float ShakeTime = 1f;

    public float MinRange = 1f;

    public float MaxRange = 15f;
    private float _time;

    private Vector3 _vector;

    private void Start()
    {
        _vector = transform.localPosition;
    }

    // Update is called once per frame
    private void Update()
    {
        if (!IsShake)
            return;

        // IsUnlimitedShake skips the time limit, so the object never returns to its start position
        // on its own.
        if (_time <= ShakeTime || IsUnlimitedShake)
        {
            var x = _vector.x + Random.Range(MinRange, MaxRange);
            var y = _vector.y + Random.Range(MinRange, MaxRange);
            transform.localPosition = new Vector3(x, y, transform.localPosition.z);
            _time += Time.deltaTime;
        }
        else
        {
            transform.localPosition = _vector;
            IsShake = false;
        }
    }

    public void Shake(bool isShake = true)
    {
        _time = 0;
        IsShake = isShake;
    }
}
