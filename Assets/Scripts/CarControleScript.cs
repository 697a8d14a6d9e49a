using UnityEngine;

/// <summary>
/// The car's controls, as far as TochScript uses them: braked is set while the brake is held.
/// </summary>
public class CarControleScript : MonoBehaviour {

	public bool braked ;
}
