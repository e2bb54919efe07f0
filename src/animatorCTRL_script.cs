using UnityEngine;

/// <summary>
/// Behaviour with empty Unity callbacks; it adds nothing at runtime.
/// </summary>
public class animatorCTRL_script : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
