using UnityEngine;

/// <summary>
/// Empty Start and Update; this behaviour adds nothing at runtime.
/// </summary>
public class ONSTART : MonoBehaviour
{

    // Use this for initialization
    void Start ()
    {

    }
	
	// Update is called once per frame
	void Update ()
    {


    }
}
