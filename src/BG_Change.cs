using UnityEngine;

/// <summary>
/// Empty behaviour; both Unity callbacks have no body, so attaching it changes nothing.
/// </summary>
public class BG_Change : MonoBehaviour 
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
