/*
 * Finds the car's control and nitro components on the root object when it starts, then sets the
 * car's braked flag each frame the Y key is held.
 */
using UnityEngine;

[System.Serializable]
[ExecuteInEditMode]
public class TochScript : MonoBehaviour {
    public CarControleScript carScript;
    private CarControleNitro nitro;
    public Rect buttonBrake;
    public Rect buttonNitro;
    
    public virtual void Start() {
        // Looked up on the hierarchy root, so this script can sit on any child object of the car.
        carScript = (CarControleScript)transform.root.gameObject.GetComponent("CarControleScript");
        nitro = (CarControleNitro)transform.root.gameObject.GetComponent("CarControleNitro");
    }
    
    public virtual void Update() {
        if (Input.GetKey(KeyCode.Y)) carScript.braked = true;
    }
    
    public virtual void OnGUI() {}
    
    public virtual void Main() {}
}
