using UnityEngine;

/// <summary>
/// No behaviour; serves only as an attachable component.
/// </summary>
public class Boxes : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	
	}
}
