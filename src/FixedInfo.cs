/*
 * Holds progress that ResetGameInfo never touches, such as unlocks, purchases and totals. Its
 * lists start empty, never null.
 */
using System.Collections.Generic;

public class FixedInfo
{
	public List<IAPType> ListIAP = new List<IAPType>();

	public List<CharactorType> ListUnlockedCharactor = new List<CharactorType>();

	public List<PresentType> ListUnlockPresent = new List<PresentType>();

	public List<EndingType> ListUnlockEnding = new List<EndingType>();

	public bool StrongForNewGame;

	public int DonationCount;

	public int Loops;

	public int TotalMurderCount;
}
