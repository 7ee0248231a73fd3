/*
 * Builds a character from body regions. Each region is an instance of _PrefabRegion whose
 * SpriteRenderer gets a flesh or machine sprite from the atlas, and _DicRegions keeps one object
 * per RegionType. CreateRegion and CreateRegion_Center replace any existing object for a type, and
 * creating Head also creates Hair, so Hair is present whenever Head is. Show_TimeLag, Show and
 * Hide drive the HiddenController on every region, which the prefab must carry. EyeFlash adds an
 * effect under the head, and the Test methods fill every region but Hair with flesh, machine or
 * random status.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;

public class SheController : MonoBehaviour
{
		public SoundCR _SC;
		public GameObject _PrefabRegion;
		public GameObject _PrefabEyeFlash;
		public UnityEngine.U2D.SpriteAtlas _SpriteAtras;
	
		Dictionary<RegionType,GameObject> _DicRegions = new Dictionary<RegionType, GameObject> ();

		/// <summary>
		/// Despite the name, these are sortingOrder values: Head at 15 draws over the arms and legs
		/// at 12, the body at 10 and the hair at 9.
		/// </summary>
		Dictionary<RegionType,int> _DicSortingLayer = new Dictionary<RegionType, int> (){
				{ RegionType.Head,15},
				{ RegionType.Body,10},
				{ RegionType.Hair,9},
				{ RegionType.R_Arm,12},
				{ RegionType.L_Arm,12},
				{ RegionType.R_Leg,12},	
				{ RegionType.L_Leg,12}			
		};
		/// <summary>
		/// Local offsets from this object for each region, used by CreateRegion to lay out the full
		/// figure.
		/// </summary>
		Dictionary<RegionType,Vector3> _DicPoisitions = new Dictionary<RegionType, Vector3> (){
				{ RegionType.Head,  new Vector3 (-0.074f, 0.176f, 0f)},
				{ RegionType.Body,new Vector3 (0, 0, 0)},
				{ RegionType.Hair,new Vector3 (-0.004f, 0.112f, 0)},
				{ RegionType.R_Arm,new Vector3 (-0.126f, -0.028f, 0)},
				{ RegionType.L_Arm,new Vector3 (0.126f, -0.010f, 0)},
				{ RegionType.R_Leg,new Vector3 (-0.065f, -0.425f, 0)},
				{ RegionType.L_Leg,new Vector3 (0.065f, -0.425f, 0)}
		};

		Dictionary<RegionType,string> _DicFileName_Flesh = new Dictionary<RegionType, string > (){
				{RegionType.Head,"She_Head_Flesh"},
				{RegionType.Body,"She_Body_Flesh"},
				{RegionType.Hair,"She_Hear_Flesh"},
				{RegionType.R_Arm,"She_R_Arm_Flesh"},
				{RegionType.L_Arm,"She_L_Arm_Flesh"},
				{RegionType.R_Leg,"She_R_Leg_Flesh"},	
				{RegionType.L_Leg,"She_L_Leg_Flesh"}			
		};
		Dictionary<RegionType,string> _DicFileName_Machine = new Dictionary<RegionType, string > (){
				{RegionType.Head,"She_Head_Machine"},
				{RegionType.Body,"She_Body_Machine"},
				{RegionType.Hair,"She_Hear_Machine"},
				{RegionType.R_Arm,"She_R_Arm_Machine"},
				{RegionType.L_Arm,"She_L_Arm_Machine"},
				{RegionType.R_Leg,"She_R_Leg_Machine"},	
				{RegionType.L_Leg,"She_L_Leg_Machine"}			
		};

		public void EyeFlash ()
		{
				// Does nothing until a head has been created.
				if (!_DicRegions.ContainsKey (RegionType.Head)) {
						return;
				}
				GameObject E = GameObject.Instantiate (_PrefabEyeFlash); 
				// Passing false keeps the prefab's local transform, so the flash sits relative to
				// the head.
				E.transform.SetParent (_DicRegions [RegionType.Head].transform, false);

		}

		/// <summary>
		/// 部品の登録をする.
		/// </summary>
		/// <param name="RType">部品の種類.</param>
		/// <param name="RStatus">生フレームの種類.</param>
		public void CreateRegion (RegionType RType, RegionStatus RStatus)
		{			

				// A second call for the same type destroys the old object first, so the dictionary
				// never holds two and the Add below never meets a duplicate key.
				if (_DicRegions.ContainsKey (RType)) {
						GameObject Temp = _DicRegions [RType];
						_DicRegions.Remove (RType);
						Destroy (Temp.gameObject);
				}
				SpriteRenderer SR = GameObject.Instantiate (_PrefabRegion).GetComponent<SpriteRenderer> ();
				SR.sortingOrder = _DicSortingLayer [RType];
				Sprite MySprite;
				// Any status other than Flesh takes the machine sprite.
				if (RStatus == RegionStatus.Flesh) {
						MySprite = _SpriteAtras.GetSprite (_DicFileName_Flesh [RType]);
				} else {
						MySprite = _SpriteAtras.GetSprite (_DicFileName_Machine [RType]);			
				}
				SR.sprite = MySprite;				
				SR.transform.localPosition = _DicPoisitions [RType];					
				// The region starts fully transparent, so it is invisible until its colour is
				// changed later.
				SR.color = new Color (0, 0, 0, 0);
				// Passing false keeps the localPosition set above as an offset under this object.
				SR.transform.SetParent (this.gameObject.transform, false);
				_DicRegions.Add (RType, SR.gameObject);

				//頭なら髪も一緒に追加する
				if (RType == RegionType.Head) {
						// Hair follows the head's status, so a machine head always gets machine
						// hair.
						CreateRegion (RegionType.Hair, RStatus);
				}
		}

		public void CreateRegion_Center (RegionType RType, RegionStatus RStatus)
		{			
				if (_DicRegions.ContainsKey (RType)) {
						GameObject Temp = _DicRegions [RType];
						_DicRegions.Remove (RType);
						Destroy (Temp.gameObject);
				}
				SpriteRenderer SR = GameObject.Instantiate (_PrefabRegion).GetComponent<SpriteRenderer> ();
				SR.sortingOrder = _DicSortingLayer [RType];
				Sprite MySprite;
				if (RStatus == RegionStatus.Flesh) {
						MySprite = _SpriteAtras.GetSprite (_DicFileName_Flesh [RType]);
				} else {
						MySprite = _SpriteAtras.GetSprite (_DicFileName_Machine [RType]);			
				}
				SR.sprite = MySprite;
				// Every region goes to this object's origin except hair, which gets its own small
				// offset. Unlike in CreateRegion, the colour is left as the prefab has it.
				if (RType != RegionType.Hair) {
				
						SR.transform.localPosition = new Vector3 (0, 0, 0);
				} else {
						SR.transform.localPosition =new Vector3 (0.078f, -0.064f, 0);	
				}		
				SR.transform.SetParent (this.gameObject.transform, false);

				_DicRegions.Add (RType, SR.gameObject);
				if (RType == RegionType.Head) {
						CreateRegion_Center (RegionType.Hair, RStatus);
				}
		}

		public void Show_TimeLag ()
		{
				float WaitTime = 0.0f;
				// Regions appear in the dictionary's enumeration order, one every 0.5 seconds.
				// Hair is skipped and adds no delay because it appears together with Head. For
				// example, Head, Body and R_Arm show at 0, 0.5 and 1.0 seconds.
				foreach (KeyValuePair<RegionType, GameObject> Region in _DicRegions) {
						if (Region.Key == RegionType.Hair) {
								continue;
						}
						if (Region.Key != RegionType.Head) {
								HiddenController HCR = Region.Value.GetComponent<HiddenController> ();
								// HCR is declared inside the loop, so each delayed action shows
								// its own region.
								StartCoroutine (DelayMethod (WaitTime, () => {
										if (_SC != null) {
												_SC.Generate ();
										}
										HCR.Show ();
								}));
						} else {
								HiddenController HCR_Head = Region.Value.GetComponent<HiddenController> ();
								// This relies on Hair existing alongside Head, which both create
								// methods provide.
								HiddenController HCR_Hair = _DicRegions [RegionType.Hair].GetComponent<HiddenController> ();
								StartCoroutine (DelayMethod (WaitTime, () => {
										if (_SC != null) {
												_SC.Generate ();
										}
										HCR_Head.Show ();
										HCR_Hair.Show ();
								}));
						}
						WaitTime += 0.5f;
				}
		}

		public void Show ()
		{		
				foreach (KeyValuePair<RegionType, GameObject> Region in _DicRegions) {
						HiddenController HCR = Region.Value.GetComponent<HiddenController> ();
						HCR.Show ();
				}
		}

		public void Hide ()
		{
				foreach (KeyValuePair<RegionType, GameObject> Region in _DicRegions) {
						HiddenController HCR = Region.Value.GetComponent<HiddenController> ();
						HCR.Hide ();
				}
		}

		public void Test_GenerateFlesh ()
		{

				// Converts the integers 0 to 6 to RegionType and skips Hair, since creating Head
				// already adds it.
				for (int i=0; i<7; i++) {
						RegionType RType = (RegionType)Enum.ToObject (typeof(RegionType), i);
						if (RType == RegionType.Hair) {
								continue;
						}
						CreateRegion (RType, RegionStatus.Flesh);
				}
		}

		public void Test_GenerateMachine ()
		{
				for (int i=0; i<7; i++) {
						RegionType RType = (RegionType)Enum.ToObject (typeof(RegionType), i);
						if (RType == RegionType.Hair) {
								continue;
						}
						CreateRegion (RType, RegionStatus.Machine);
				}
		}

		public void Test_GenerateFleshOrMachine ()
		{
				for (int i=0; i<7; i++) {
						RegionType RType = (RegionType)Enum.ToObject (typeof(RegionType), i);
						if (RType == RegionType.Hair) {
								continue;
						}
						RegionStatus RS;
						// Range with integer bounds excludes the upper one, so this yields 0 or 1,
						// an even chance of flesh or machine.
						if (UnityEngine.Random.Range (0, 2) == 0) {
								RS = RegionStatus.Flesh;
						} else {
								RS = RegionStatus.Machine;
						}
						CreateRegion (RType, RS);
				}
		}

		private IEnumerator DelayMethod (float waitTime, Action action)
		{
				yield return new WaitForSeconds (waitTime);
				action ();
		}
}
