using UnityEngine;

/// <summary>
/// The car's nitro; TochScript finds it on the car's root object, and no script calls it yet.
/// </summary>
public class CarControleNitro : MonoBehaviour {
}
