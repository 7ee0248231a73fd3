/*
 * Destroys its own GameObject, at the end of the current frame, when DestroySelf is called.
 */
using System;
using UnityEngine;

public class DestroySelfController : MonoBehaviour
{
	public void DestroySelf()
	{
		UnityEngine.Object.Destroy(base.gameObject);
	}
}
