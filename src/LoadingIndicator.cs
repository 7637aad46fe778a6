/*
 * A component whose Start and Update contain no code.
 */
using UnityEngine;

public class LoadingIndicator : MonoBehaviour
{
	void Start ()
    {
        
	}
	
	void Update ()
    {

	}
}
