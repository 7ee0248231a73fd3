/*
 * A faster tank whose Start halves the base maximum attack delay to 8 seconds.
 */
using UnityEngine;

public class AI_Tank_Black : AI_Tank {

	// Use this for initialization
	void Start () {
		_MaxInterval = 8f;
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

}
