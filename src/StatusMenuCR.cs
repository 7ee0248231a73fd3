/*
 * Fills the status screen once, in Start, from DataController.instance. It shows the flesh and
 * machine shares of the body, and the door life, parts, meat, love and popularity gauges with
 * limits from Constants. It also shows the popularity title, the murder, game-over and loop
 * counts, and how many presents are held now and in total. Nothing is refreshed afterwards,
 * because Update is empty.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class StatusMenuCR : MonoBehaviour
{
		[SerializeField]Image ImageBody_Meat;
		[SerializeField]Image ImageBody_Machine;
	
	
		[SerializeField]Text TextBody_Meat;
		[SerializeField]Text TextBody_Machine;
		[SerializeField]Text TextBody_Total;



		[SerializeField]GuageCR GuageDoorLife;	
		[SerializeField]GuageCR GuageParts;
		[SerializeField]GuageCR GuageMeat;
		[SerializeField]GuageCR GuageLove;


		[SerializeField]Text TextPopularityLevel;
		[SerializeField]Text TextPopularityName;
		[SerializeField]GuageCR GuagePopularity;


	
		[SerializeField]Text TextGameOver;
		[SerializeField]Text TextLoops;
		[SerializeField]Text TextPresent;
		[SerializeField]Text TextMurderCount;
		[SerializeField]Text TextMurderName;

		void Start ()
		{
				

				DataController DC = DataController.instance;	
		//身体比ゲージ
				int AllCount = 0;
				int fleshCount = 0;
				int MacineCount = 0;
				// Count and Hair are left out, so hair is not counted as a region of its own. A
				// region that is neither Flesh nor Machine still counts in AllCount.
				foreach (RegionType type in Enum.GetValues(typeof(RegionType))) {
						if (type == RegionType.Count || type == RegionType.Hair) {
								continue;
						}
						AllCount++;
						switch (DC.GetRegionStatus (type)) {
						case RegionStatus.Flesh:
								fleshCount++;
								break;
						case RegionStatus.Machine:
								MacineCount++;
								break;	

						}
				}
				// For example, with 6 counted regions of which 4 are flesh, the ratio is 0.666…,
				// the bar fills two thirds, and the text shows 66% because the int cast truncates.
				float FleshRatio = (float)fleshCount / (float)AllCount;
				ImageBody_Meat.fillAmount = FleshRatio;
				FleshRatio *= 100;
				TextBody_Meat.text = "生身度:"+"\n" + (int)FleshRatio+"%";
		
				float MachineRatio = (float)MacineCount/ (float)AllCount;
				ImageBody_Machine.fillAmount = MachineRatio;
				MachineRatio *= 100;
				TextBody_Machine.text =  "キカイ度:" +"\n" + (int)MachineRatio+"%";

				// Both ratios are already percentages here, so the total is their sum. With 4
				// flesh and 1 machine out of 6, it is 83.3…, shown as 83%. It falls below 100
				// whenever some region has neither status.
				float TotalRation = FleshRatio + MachineRatio;
				TextBody_Total.text = "再生度:"+"\n" + (int)TotalRation+"%";
		//ドア、臓器、肉(心)、愛情ゲージ
				GuageDoorLife._ImageGuage.fillAmount = 0;
				// Each gauge is emptied, then given its upper limit and its current value from the
				// data.
				GuageDoorLife.MAX_VALUE = Constants.UpperLimit_DoorLife;
				GuageDoorLife.NowValue = DC.DoorLife;

				GuageParts._ImageGuage.fillAmount = 0;
				GuageParts.MAX_VALUE = Constants.UpperLimit_Parts;
				GuageParts.NowValue = DC.Parts;

				GuageMeat._ImageGuage.fillAmount = 0;
				GuageMeat.MAX_VALUE = Constants.UpperLimit_Meat;
				GuageMeat.NowValue = DC.Meat;

				GuageLove._ImageGuage.fillAmount = 0;
				GuageLove.MAX_VALUE = Constants.UpperLimit_Love;
				GuageLove.NowValue = DC.Love;
		
		//知名度ゲージ,名称
				int PopularityLevel = Constants.GetPopularityLevel (DC.Popularity);
				// Levels of 9 and above are shown as MAX instead of a number.
				if (PopularityLevel >= 9) {
						TextPopularityLevel.text = "現在の知名度レベル:MAX";
				} else {
						TextPopularityLevel.text = "現在の知名度レベル:" + PopularityLevel;
				}
				string PopularityName = Constants.GetPopularityName (PopularityLevel);
				TextPopularityName.text = PopularityName;
				GuagePopularity._ImageGuage.fillAmount = 0;
				GuagePopularity.MAX_VALUE = Constants.UpperLimit_Popularity;
				GuagePopularity.NowValue = DC.Popularity;

				TextMurderCount.text = "殺人数:" + DC.MurderCount;
				TextMurderName.text = Constants.GetMurderName (DC.MurderCount);

		
		//なかったことにした数
				int GameOvered = DC.GameOveredCount;
				TextGameOver.text = "なかったことにした回数:"+GameOvered;
							
		//ハムスタボタンの回数
				int Loops = DC.Loops;
				TextLoops.text = "ループかいすう:" + Loops;

		//プレゼント取得済数計
				int NowPresentCount = 0;
				// Counts the presents held in the current run; the cumulative number below comes
				// from DataController instead.
				foreach (PresentType type in Enum.GetValues(typeof(PresentType))) {
						if (Constants.IsDoneOrOwnPresent (type)) {
								NowPresentCount++;
						}
				}
				int UnlockedPresentCount = DC.GetUnlockedPresentCount ();
				// A fixed 18 is the denominator for both lines, the same as the number of entries
				// in PresentItemCR's position table.
				int MaxCreatedCount = 18;
				TextPresent.text = "プレゼント(今回): " + NowPresentCount.ToString () + "/" + MaxCreatedCount.ToString () + "\n";
				TextPresent.text += "プレゼント(累計): " + UnlockedPresentCount.ToString () + "/" + MaxCreatedCount.ToString ();		
		}
	
		// Update is called once per frame
		void Update ()
		{
		
		}
}
