using UnityEngine;

/// <summary>
/// The class name must match the file name for Unity to attach it as a component.
/// </summary>
public class CudeAddress : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
