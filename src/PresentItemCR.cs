/*
 * Shows one present item as a sprite. SetItem records the type, takes its sprite from the atlas by
 * the name Constants gives, moves the object to a fixed world position for that type and picks a
 * sorting layer. After that, the Appear and Disappear methods only fire Animator triggers, so
 * SetItem should run before them for the right sprite and place to show.
 */
using UnityEngine;
using System.Collections.Generic;

public class PresentItemCR : MonoBehaviour
{
		public Animator _Animator;
		private string _TriggerWithAnimation = "WithAnimation";
		private string _TriggerWithNoAnimation = "WithNoAnimation";
		
		public UnityEngine.U2D.SpriteAtlas _SpriteAtlas;
	
		/// <summary>
		/// Holds Count until SetItem runs, so the property reports Count for an item that was never
		/// set.
		/// </summary>
		PresentType _PresentType = PresentType.Count;
		public PresentType PresentType {
				get {
						return _PresentType;
				}
		}
	
		/// <summary>
		/// World positions for each type. A type not listed, such as Count, leaves the object where
		/// it already is.
		/// </summary>
		Dictionary<PresentType,Vector3> _DicPosition = new Dictionary<PresentType, Vector3> (){
				{ PresentType.Flower,new Vector3 (0.696f, -0.977f, 0f)},
				{ PresentType.Kuma,new Vector3 (-0.560f, -1.032f, 0f)},
				{ PresentType.Ring,new Vector3 (0.161f, -0.715f, 0f)},
				{ PresentType.Aroma,new Vector3 (-0.55f, -0.574f, 0f)},
				{ PresentType.BrandBag,new Vector3 (-0.027f, -1.019f, 0f)},
				{ PresentType.BubbleBath,new Vector3 (-0.58f, -1.139f, 0f)},
				{ PresentType.Clock,new Vector3 (-0.79f, -0.838f, 0f)},
				{ PresentType.Dress,new Vector3 (-0.435f, -0.056f, 0f)},
				{ PresentType.MugCup,new Vector3 (0.172f, -0.76f, 0f)},
				{ PresentType.NoutoreBook,new Vector3 (-0.357f, -0.76f, 0f)},
				{ PresentType.Pendant,new Vector3 (-0.053f, -0.576f, 0f)},
				{ PresentType.Perfume,new Vector3 (0.482f, -0.87f, 0f)},
				{ PresentType.Picture,new Vector3 (0.321f, 0.19f, 0f)},
				{ PresentType.RecordPlayer,new Vector3 (0.407f, -1.266f, 0f)},
				{ PresentType.Shoes,new Vector3 (-0.005f, -1.320f, 0f)},
				{ PresentType.SnowDome,new Vector3 (0.536f, -0.49f, 0f)},
				{ PresentType.DHA_Supply,new Vector3 (0.371f, -0.656f, 0f)},
				{ PresentType.Wine,new Vector3 (0.098f, -1.245f, 0f)}
		};

		public void SetItem (PresentType PType)
		{
				_PresentType = PType;
				SpriteRenderer SR = GetComponent<SpriteRenderer> ();

				string FileName = Constants.GetPresentItemFileName (PType);
				// An empty file name leaves the current sprite unchanged.
				if (FileName != string.Empty) {
						Sprite MySprite = _SpriteAtlas.GetSprite (FileName);
						SR.sprite = MySprite;
				}

				if (_DicPosition.ContainsKey (PType)) {
						// This sets the world position, not the local one, so these values hold
						// whatever the parent is.
						transform.position = _DicPosition [PType];
				}
				// Picture and Dress go on the background layer, and Pendant goes on the Monitor
				// layer at order -1. Only Pendant writes sortingOrder; other types keep the
				// renderer's existing order.
				switch (PType) {
				case PresentType.Picture:
				case PresentType.Dress:			
						SR.sortingLayerName = "MainSceneBackground";
						break;
				case PresentType.Pendant:
						SR.sortingLayerName = "Monitor";
						SR.sortingOrder = -1;
						break;
				default:
						SR.sortingLayerName = "Present";
						break;
				}
		}

		public void AppearWithAnimation ()
		{
				_Animator.SetTrigger (_TriggerWithAnimation);
		}

		public void AppearWithNoAnimation ()
		{
				_Animator.SetTrigger (_TriggerWithNoAnimation);
		}
		public void Disappear ()
		{
				_Animator.SetTrigger ("Disappear");
		}

}
