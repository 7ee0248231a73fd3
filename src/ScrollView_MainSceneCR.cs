/*
 * Opens and closes a menu view by showing or hiding its HiddenController children one after
 * another, _IntervalForButtonAction seconds apart. _IsShowing makes a repeated Show or Hide do
 * nothing. Hide keeps the viewport active until one second after the last button starts hiding.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
/// <summary>
/// Menuのスクロールビュー.
/// </summary>
public class ScrollView_MainSceneCR : MonoBehaviour
{
		//Button用
		private HiddenController[] _ButtonHiddenControllers;

		public GameObject _ViewPort;
		public SoundCR _SC;
		public bool _IsShowing;
		public float  _IntervalForButtonAction = 0.1f;

		void Start ()
		{
				// GetComponentsInChildren skips inactive objects, so an empty result here is tried
				// again in Show and Hide.
				if (_ButtonHiddenControllers == null || _ButtonHiddenControllers.Length <= 0) {
						_ButtonHiddenControllers = GetComponentsInChildren<HiddenController> ();
				}
		}

		public bool IsShowing {
				get {
						return _IsShowing;
				}
		}

		public  void Show ()
		{
				if (_IsShowing) {
						return;
				}
				_IsShowing = true;			
				_ViewPort.gameObject.SetActive (true);	
				if (_SC != null) {
						_SC.MenuMove ();
				}
				// This runs after the viewport is activated, so children under it can now be
				// found.
				if (_ButtonHiddenControllers == null || _ButtonHiddenControllers.Length <= 0) {
						_ButtonHiddenControllers = GetComponentsInChildren<HiddenController> ();
				}
				float WaitTime = 0.0f;
				// With three buttons and an interval of 0.1, they show at 0, 0.1 and 0.2 seconds.
				foreach (HiddenController HiddenC in _ButtonHiddenControllers) {
						StartCoroutine (DelayMethod (WaitTime, () => {
								HiddenC.Show ();
						}));
						WaitTime += _IntervalForButtonAction;
				}
		}

		public  void Hide ()
		{
				if (!_IsShowing) {
						return;
				}
				_IsShowing = false;
				if (_SC != null) {
						_SC.MenuMove ();
				}

				if (_ButtonHiddenControllers == null || _ButtonHiddenControllers.Length <= 0) {
						_ButtonHiddenControllers = GetComponentsInChildren<HiddenController> ();
				}
				float WaitTime = 0.0f;
				foreach (HiddenController HiddenC in _ButtonHiddenControllers) {
						StartCoroutine (DelayMethod (WaitTime, () => {
								HiddenC.Hide ();
						}));
						WaitTime += _IntervalForButtonAction;
				}
				// With three buttons, the loop leaves WaitTime at 0.3, so the viewport is switched
				// off at 1.3 seconds.
				WaitTime += 1;
				StartCoroutine (DelayMethod (WaitTime, () => {
						// A Show called during the wait sets _IsShowing back to true, and the
						// viewport then stays active.
						if (!_IsShowing) {
								_ViewPort.gameObject.SetActive (false);	
						}
				}));
		}

		public void SwitchShowing ()
		{
				if (_IsShowing) {
						Hide ();
				} else {
						Show ();
				}
		}

		private IEnumerator DelayMethod (float waitTime, Action action)
		{
				yield return new WaitForSeconds (waitTime);
				action ();
		}
}
