/*
 * Keeps all saved game state in two objects, a per-run GameInfo and a longer-lived FixedInfo, and
 * serves them through one lazily created DataController that survives scene loads. Each object is
 * stored in PlayerPrefs as JSON, AES-encrypted and Base64-encoded, with key and IV derived from a
 * passphrase by PBKDF2. The instance getter loads both objects before it hands out the component,
 * so accessors reached through it see both loaded. Many float stats pass through Constants limit
 * functions on set or add. Every change stays in memory until SaveGameInfo or SaveFixedInfo writes
 * it.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class DataController : MonoBehaviour
{
	/// <summary>
	/// Encrypts with the instance passphrase. DecryptString with the same passphrase turns the
	/// Base64 result back into the original string.
	/// </summary>
	public string EncryptString(string sourceString)
	{
		return this.EncryptString(sourceString, this.PAPIPUPEPO);
	}

	/// <summary>
	/// Bad Base64 throws FormatException. Data encrypted under another key or salt usually fails
	/// the padding check and throws, or else yields garbage text. Nothing here catches either case.
	/// </summary>
	public string DecryptString(string sourceString)
	{
		return this.DecryptString(sourceString, this.PAPIPUPEPO);
	}

	/// <summary>
	/// Builds a new cipher on each call with the default RijndaelManaged sizes, a 256-bit key and a
	/// 128-bit block, which is AES in CBC mode with PKCS7 padding. Padding means 5 bytes of UTF-8
	/// encrypt to 16 bytes and 16 bytes encrypt to 32, which Base64 turns into 24 and 44
	/// characters.
	/// </summary>
	private string EncryptString(string sourceString, string paipupepo)
	{
		System.Security.Cryptography.RijndaelManaged rijndaelManaged = new System.Security.Cryptography.RijndaelManaged();
		byte[] array;
		byte[] array2;
		// Key and IV depend only on the passphrase and the fixed salt, so decryption can rebuild
		// them without anything stored beside the ciphertext.
		this.GenerateKeyFromPapipupepo(paipupepo, rijndaelManaged.KeySize, out array, rijndaelManaged.BlockSize, out array2);
		rijndaelManaged.Key = array;
		rijndaelManaged.IV = array2;
		byte[] bytes = System.Text.Encoding.UTF8.GetBytes(sourceString);
		System.Security.Cryptography.ICryptoTransform cryptoTransform = rijndaelManaged.CreateEncryptor();
		byte[] inArray = cryptoTransform.TransformFinalBlock(bytes, 0, bytes.Length);
		cryptoTransform.Dispose();
		return System.Convert.ToBase64String(inArray);
	}

	private string DecryptString(string sourceString, string papipupepo)
	{
		System.Security.Cryptography.RijndaelManaged rijndaelManaged = new System.Security.Cryptography.RijndaelManaged();
		byte[] array;
		byte[] array2;
		this.GenerateKeyFromPapipupepo(papipupepo, rijndaelManaged.KeySize, out array, rijndaelManaged.BlockSize, out array2);
		rijndaelManaged.Key = array;
		rijndaelManaged.IV = array2;
		byte[] array3 = System.Convert.FromBase64String(sourceString);
		System.Security.Cryptography.ICryptoTransform cryptoTransform = rijndaelManaged.CreateDecryptor();
		byte[] bytes = cryptoTransform.TransformFinalBlock(array3, 0, array3.Length);
		cryptoTransform.Dispose();
		return System.Text.Encoding.UTF8.GetString(bytes);
	}

	/// <summary>
	/// Derives key and IV from one PBKDF2 stream, where each GetBytes call continues where the last
	/// one ended. With the default sizes, the key is bytes 0 to 31 and the IV is bytes 32 to 47.
	/// Changing the salt, the iteration count or this call order changes both, and existing saves
	/// would then fail to decrypt.
	/// </summary>
	private void GenerateKeyFromPapipupepo(string papipupepo, int keySize, out byte[] key, int blockSize, out byte[] iv)
	{
		byte[] saltValue = System.Text.Encoding.UTF8.GetBytes("owiafe9001934r09ufadefajfa;934uraq");
		System.Security.Cryptography.Rfc2898DeriveBytes rfc2898DeriveBytes = new System.Security.Cryptography.Rfc2898DeriveBytes(papipupepo, saltValue);
		rfc2898DeriveBytes.IterationCount = 1000;
		key = rfc2898DeriveBytes.GetBytes(keySize / 8);
		iv = rfc2898DeriveBytes.GetBytes(blockSize / 8);
	}

	/// <summary>
	/// These three flags and the two auto-properties below live only on the component, not in
	/// GameInfo or FixedInfo, so they are never saved. They carry values between scenes only
	/// because the instance is kept by DontDestroyOnLoad.
	/// </summary>
	public bool GameOvered
	{
		get
		{
			return this._GameOvered;
		}
		set
		{
			this._GameOvered = value;
		}
	}

	public bool FromEndingList
	{
		get
		{
			return this._FromEndingList;
		}
		set
		{
			this._FromEndingList = value;
		}
	}

	public bool FromCollectScene
	{
		get
		{
			return this._FromCollectScene;
		}
		set
		{
			this._FromCollectScene = value;
		}
	}

	public EndingType NowEndingType { get; set; }

	public int SceneChange_Count { get; set; }

	/// <summary>
	/// Stored as the decimal text of DateTime.ToBinary, which FromBinary turns back into the same
	/// moment. An empty or null value reads as ten hours before now, so an unset value read at
	/// 15:00 gives 05:00. Non-numeric text makes Convert.ToInt64 throw.
	/// </summary>
	public DateTime LastADTime
	{
		get
		{
			if (this._GameInfo.LastADTime == string.Empty || this._GameInfo.LastADTime == null)
			{
				return DateTime.Now.AddHours(-10.0);
			}
			return DateTime.FromBinary(Convert.ToInt64(this._GameInfo.LastADTime));
		}
		set
		{
			this._GameInfo.LastADTime = value.ToBinary().ToString();
		}
	}

	/// <summary>
	/// Uses the same storage and the same ten-hours-ago default as LastADTime. ResetGameInfo
	/// empties it when StrongForNewGame is set, so the next read after such a reset falls back to
	/// the default.
	/// </summary>
	public DateTime LastTalkTime
	{
		get
		{
			if (this._GameInfo.LastTalkTime == string.Empty || this._GameInfo.LastTalkTime == null)
			{
				return DateTime.Now.AddHours(-10.0);
			}
			return DateTime.FromBinary(Convert.ToInt64(this._GameInfo.LastTalkTime));
		}
		set
		{
			this._GameInfo.LastTalkTime = value.ToBinary().ToString();
		}
	}

	public int LastTalkCount
	{
		get
		{
			return this._GameInfo.LastTalkCount;
		}
		set
		{
			this._GameInfo.LastTalkCount = value;
		}
	}

	/// <summary>
	/// Unlocked endings live in FixedInfo, so ResetGameInfo does not clear them.
	/// </summary>
	public bool IsEndingUnlocked(EndingType endingType)
	{
		return this._FixedInfo.ListUnlockEnding.Contains(endingType);
	}

	/// <summary>
	/// A repeat call only logs and returns, so this method never adds a duplicate.
	/// </summary>
	public void AddToUnlockedEnding(EndingType endingType)
	{
		if (this._FixedInfo.ListUnlockEnding.Contains(endingType))
		{
			Debug.Log("すでにアンロック済み");
			return;
		}
		this._FixedInfo.ListUnlockEnding.Add(endingType);
	}

	public int GameOveredCount
	{
		get
		{
			return this._GameInfo.GameOveredCount;
		}
		set
		{
			this._GameInfo.GameOveredCount = value;
		}
	}

	public int Loops
	{
		get
		{
			return this._FixedInfo.Loops;
		}
		set
		{
			this._FixedInfo.Loops = value;
		}
	}

	/// <summary>
	/// The getter returns the list object itself and the setter replaces it, so a caller that edits
	/// the list edits GameInfo directly.
	/// </summary>
	public List<int> ListTalkStock
	{
		get
		{
			return this._GameInfo.ListTalkStock;
		}
		set
		{
			this._GameInfo.ListTalkStock = value;
		}
	}

	/// <summary>
	/// MurderCount is per-run in GameInfo and is reset by ResetGameInfo. TotalMurderCount is in
	/// FixedInfo and is not reset. Nothing here links the two, so callers update each one
	/// separately.
	/// </summary>
	public int MurderCount
	{
		get
		{
			return this._GameInfo.MurderCount;
		}
		set
		{
			this._GameInfo.MurderCount = value;
		}
	}

	public int TotalMurderCount
	{
		get
		{
			return this._FixedInfo.TotalMurderCount;
		}
		set
		{
			this._FixedInfo.TotalMurderCount = value;
		}
	}

	/// <summary>
	/// Creates the singleton on first use: a new GameObject gets the component, both data objects
	/// are loaded from PlayerPrefs or created fresh, and DontDestroyOnLoad keeps it across scene
	/// changes. The loads run before the first return. A decryption or JSON error during them
	/// propagates out of this getter.
	/// </summary>
	public static DataController instance
	{
		get
		{
			if (DataController._myInstance == null)
			{
				GameObject gameObject = new GameObject("DataController");
				DataController._myInstance = gameObject.AddComponent<DataController>();
				DataController component = DataController._myInstance.GetComponent<DataController>();
				component.LoadGameInfo();
				component.LoadFixedInfo();
				UnityEngine.Object.DontDestroyOnLoad(DataController._myInstance);
			}
			return DataController._myInstance;
		}
	}

	public bool DebugMode
	{
		get
		{
			return this._DEBUG_MODE_ON;
		}
	}

	/// <summary>
	/// Does nothing once _GameInfo is set, so calling it again never rereads PlayerPrefs or
	/// discards unsaved changes. When no key is saved, a new GameInfo with its default values is
	/// used.
	/// </summary>
	public void LoadGameInfo()
	{
		if (this._GameInfo == null)
		{
			if (PlayerPrefs.HasKey(this.Key_GameInfo))
			{
				string @string = PlayerPrefs.GetString(this.Key_GameInfo);
				string value = this.DecryptString(@string);
				Debug.Log("Load GameInfo = " + value);
				this._GameInfo = JsonUtility.FromJson<GameInfo>(value);
				return;
			}
			this._GameInfo = new GameInfo();
		}
	}

	/// <summary>
	/// Follows the same rules as LoadGameInfo, for FixedInfo under its own key.
	/// </summary>
	public void LoadFixedInfo()
	{
		if (this._FixedInfo == null)
		{
			if (PlayerPrefs.HasKey(this.Key_FixedInfo))
			{
				string @string = PlayerPrefs.GetString(this.Key_FixedInfo);
				string value = this.DecryptString(@string);
				Debug.Log("Load FixedInfo = " + value);
				this._FixedInfo = JsonUtility.FromJson<FixedInfo>(value);
				return;
			}
			this._FixedInfo = new FixedInfo();
		}
	}

	/// <summary>
	/// Writes the encrypted JSON to PlayerPrefs. With CallSaveNow false, the data stays in Unity's
	/// PlayerPrefs cache until Unity writes it on its own, for example on a normal quit. A null
	/// _GameInfo only logs a warning.
	/// </summary>
	public void SaveGameInfo(bool CallSaveNow)
	{
		if (this._GameInfo != null)
		{
			string value = JsonUtility.ToJson(this._GameInfo);
			Debug.Log("Saved GameInfo = " + value);
			string value2 = this.EncryptString(value);
			PlayerPrefs.SetString(this.Key_GameInfo, value2);
			if (CallSaveNow)
			{
				Debug.Log("データが永続化されました");
				PlayerPrefs.Save();
				return;
			}
		}
		else
		{
			Debug.LogWarning("DataController GameInfo is Null!");
		}
	}

	/// <summary>
	/// Works like SaveGameInfo but for FixedInfo. The two objects are saved independently, so
	/// persisting both takes two calls.
	/// </summary>
	public void SaveFixedInfo(bool CallSaveNow)
	{
		if (this._FixedInfo != null)
		{
			string value = JsonUtility.ToJson(this._FixedInfo);
			Debug.Log("Saved FixedInfo = " + value);
			string value2 = this.EncryptString(value);
			PlayerPrefs.SetString(this.Key_FixedInfo, value2);
			if (CallSaveNow)
			{
				Debug.Log("データが永続化されました");
				PlayerPrefs.Save();
				return;
			}
		}
		else
		{
			Debug.LogWarning("DataController FixedInfo is Null!");
		}
	}

	/// <summary>
	/// Without StrongForNewGame, the whole GameInfo is replaced by a fresh one. With it, only the
	/// fields assigned below are taken from a fresh GameInfo and LastTalkTime is emptied. Every
	/// other field keeps its value, such as the Upgrade flags, the gun, bomb, shield, Taberu,
	/// Ibukuro and Thunder stats, Penance, LastADTime and LastTalkCount. Neither branch saves.
	/// </summary>
	public void ResetGameInfo()
	{
		if (!this.StrongForNewGame)
		{
			Debug.Log("GameInfo was Reset!");
			this._GameInfo = new GameInfo();
			return;
		}
		Debug.Log("GameInfo naver Reset.");
		// The fresh instance only supplies defaults. Its lists are assigned by reference, so the
		// kept GameInfo takes over those new list objects.
		GameInfo gameInfo = new GameInfo();
		this._GameInfo.LastTalkTime = string.Empty;
		this._GameInfo.DoorLife = gameInfo.DoorLife;
		this._GameInfo.Love = gameInfo.Love;
		this._GameInfo.Popularity = gameInfo.Popularity;
		this._GameInfo.Parts = gameInfo.Parts;
		this._GameInfo.Meat = gameInfo.Meat;
		this._GameInfo.InjectedMeat = gameInfo.InjectedMeat;
		this._GameInfo.InjectedParts = gameInfo.InjectedParts;
		this._GameInfo.ListGameFlag = gameInfo.ListGameFlag;
		this._GameInfo.ListPresent = gameInfo.ListPresent;
		this._GameInfo.MurderCount = gameInfo.MurderCount;
		this._GameInfo.GameOveredCount = gameInfo.GameOveredCount;
		this._GameInfo.ListTalkStock = gameInfo.ListTalkStock;
		this._GameInfo.NowGeneratingRegion = gameInfo.NowGeneratingRegion;
		this._GameInfo.Head = gameInfo.Head;
		this._GameInfo.Body = gameInfo.Body;
		this._GameInfo.R_Arm = gameInfo.R_Arm;
		this._GameInfo.L_Arm = gameInfo.L_Arm;
		this._GameInfo.R_Leg = gameInfo.R_Leg;
		this._GameInfo.L_Leg = gameInfo.L_Leg;
	}

	/// <summary>
	/// The setter, SubtractDoorLife and AddToDoorLife all pass the result through
	/// Constants.FitULLimit_DoorLife. SubtractDoorLife(x) stores and returns the same value as
	/// AddToDoorLife(-x).
	/// </summary>
	public float DoorLife
	{
		get
		{
			return this._GameInfo.DoorLife;
		}
		set
		{
			this._GameInfo.DoorLife = value;
			this._GameInfo.DoorLife = Constants.FitULLimit_DoorLife(this._GameInfo.DoorLife);
		}
	}

	public float SubtractDoorLife(float value)
	{
		return this._GameInfo.DoorLife = Constants.FitULLimit_DoorLife(this._GameInfo.DoorLife - value);
	}

	public float AddToDoorLife(float AddValue)
	{
		this._GameInfo.DoorLife += AddValue;
		this._GameInfo.DoorLife = Constants.FitULLimit_DoorLife(this._GameInfo.DoorLife);
		return this._GameInfo.DoorLife;
	}

	/// <summary>
	/// Unlike DoorLife, the Parts, Meat and Love setters store the value as given. Only their AddTo
	/// methods apply the Constants limit, so a limited value has to go through AddTo.
	/// </summary>
	public float Parts
	{
		get
		{
			return this._GameInfo.Parts;
		}
		set
		{
			this._GameInfo.Parts = value;
		}
	}

	public float AddToParts(float AddValue)
	{
		this._GameInfo.Parts += AddValue;
		this._GameInfo.Parts = Constants.FitULLimit_Parts(this._GameInfo.Parts);
		return this._GameInfo.Parts;
	}

	public float Meat
	{
		get
		{
			return this._GameInfo.Meat;
		}
		set
		{
			this._GameInfo.Meat = value;
		}
	}

	public float AddToMeat(float AddValue)
	{
		this._GameInfo.Meat += AddValue;
		this._GameInfo.Meat = Constants.FitULLimit_Meat(this._GameInfo.Meat);
		return this._GameInfo.Meat;
	}

	public float Love
	{
		get
		{
			return this._GameInfo.Love;
		}
		set
		{
			this._GameInfo.Love = value;
		}
	}

	public float AddToLove(float AddValue)
	{
		this._GameInfo.Love += AddValue;
		this._GameInfo.Love = Constants.FitULLimit_Love(this._GameInfo.Love);
		return this._GameInfo.Love;
	}

	/// <summary>
	/// Both the setter and AddToInjectedParts apply the limit, and InjectedMeat below works the
	/// same way.
	/// </summary>
	public float InjectedParts
	{
		get
		{
			return this._GameInfo.InjectedParts;
		}
		set
		{
			this._GameInfo.InjectedParts = value;
			this._GameInfo.InjectedParts = Constants.FitULLimit_InjectedParts(this._GameInfo.InjectedParts);
		}
	}

	public float AddToInjectedParts(float AddValue)
	{
		this._GameInfo.InjectedParts += AddValue;
		this._GameInfo.InjectedParts = Constants.FitULLimit_InjectedParts(this._GameInfo.InjectedParts);
		return this._GameInfo.InjectedParts;
	}

	public float InjectedMeat
	{
		get
		{
			return this._GameInfo.InjectedMeat;
		}
		set
		{
			this._GameInfo.InjectedMeat = value;
			this._GameInfo.InjectedMeat = Constants.FitULLimit_InjectedMeat(this._GameInfo.InjectedMeat);
		}
	}

	public float AddToInjectedMeat(float AddValue)
	{
		this._GameInfo.InjectedMeat += AddValue;
		this._GameInfo.InjectedMeat = Constants.FitULLimit_InjectedMeat(this._GameInfo.InjectedMeat);
		return this._GameInfo.InjectedMeat;
	}

	/// <summary>
	/// The Thunder values have no setter. Through this class they change only through their AddTo
	/// methods, which apply the Constants limits.
	/// </summary>
	public float ThunderPowerLevel
	{
		get
		{
			return this._GameInfo.ThunderPowerLevel;
		}
	}

	public float AddToThunderPowerLevel(float AddValue)
	{
		this._GameInfo.ThunderPowerLevel += AddValue;
		this._GameInfo.ThunderPowerLevel = Constants.FitLimit_ThunderPower(this._GameInfo.ThunderPowerLevel);
		return this._GameInfo.ThunderPowerLevel;
	}

	public float ThunderChargeSpeed
	{
		get
		{
			return this._GameInfo.ThunderChargeSpeed;
		}
	}

	public float AddToThunderChargeSpeed(float AddValue)
	{
		this._GameInfo.ThunderChargeSpeed += AddValue;
		this._GameInfo.ThunderChargeSpeed = Constants.FitLimit_ThunderChargeSpeed(this._GameInfo.ThunderChargeSpeed);
		return this._GameInfo.ThunderChargeSpeed;
	}

	public float ThunderMoveSpeed
	{
		get
		{
			return this._GameInfo.ThunderMoveSpeed;
		}
	}

	public float AddToThunderMoveSpeed(float AddValue)
	{
		this._GameInfo.ThunderMoveSpeed += AddValue;
		this._GameInfo.ThunderMoveSpeed = Constants.FitLimit_ThunderMoveSpeed(this._GameInfo.ThunderMoveSpeed);
		return this._GameInfo.ThunderMoveSpeed;
	}

	/// <summary>
	/// Flags behave as a set kept in a list: adding a flag that is already present does nothing,
	/// and IsFlagIsOn is a linear Contains check.
	/// </summary>
	public void AddGameFlag(GameFlag Flag)
	{
		if (!this._GameInfo.ListGameFlag.Contains(Flag))
		{
			this._GameInfo.ListGameFlag.Add(Flag);
		}
	}

	public List<GameFlag> ListGameFlag
	{
		get
		{
			return this._GameInfo.ListGameFlag;
		}
	}

	public bool IsFlagIsOn(GameFlag Flag)
	{
		return this._GameInfo.ListGameFlag.Contains(Flag);
	}

	public RegionType NowGenerationgRegion
	{
		get
		{
			return this._GameInfo.NowGeneratingRegion;
		}
		set
		{
			this._GameInfo.NowGeneratingRegion = value;
		}
	}

	/// <summary>
	/// Any RegionType without a case, Hair included, falls to default and returns Head's status.
	/// </summary>
	public RegionStatus GetRegionStatus(RegionType RType)
	{
		switch (RType)
		{
		case RegionType.Head:
			return this._GameInfo.Head;
		case RegionType.Body:
			return this._GameInfo.Body;
		case RegionType.R_Arm:
			return this._GameInfo.R_Arm;
		case RegionType.L_Arm:
			return this._GameInfo.L_Arm;
		case RegionType.R_Leg:
			return this._GameInfo.R_Leg;
		case RegionType.L_Leg:
			return this._GameInfo.L_Leg;
		default:
			return this._GameInfo.Head;
		}
	}

	/// <summary>
	/// An unlisted RegionType, Hair included, changes nothing and only logs a warning.
	/// </summary>
	public void SetRegionStatus(RegionType RType, RegionStatus RStatus)
	{
		switch (RType)
		{
		case RegionType.Head:
			this._GameInfo.Head = RStatus;
			break;
		case RegionType.Body:
			this._GameInfo.Body = RStatus;
			break;
		case RegionType.R_Arm:
			this._GameInfo.R_Arm = RStatus;
			break;
		case RegionType.L_Arm:
			this._GameInfo.L_Arm = RStatus;
			break;
		case RegionType.R_Leg:
			this._GameInfo.R_Leg = RStatus;
			break;
		case RegionType.L_Leg:
			this._GameInfo.L_Leg = RStatus;
			break;
		default:
			Debug.LogWarning("SetRegionStatus Error = " + RType.ToString() + RStatus.ToString());
			break;
		}
	}

	/// <summary>
	/// Casts each int from 0 to 6 to RegionType, skips Hair, and counts the regions whose status is
	/// Flesh. For example, Head and Body set to Flesh and the four limbs set to Machine give 2 here
	/// and 4 from GetMachineCount, provided those six regions are among values 0 to 6.
	/// </summary>
	public int GetFleshCount()
	{
		int num = 0;
		for (int i = 0; i < 7; i++)
		{
			RegionType regionType = (RegionType)Enum.ToObject(typeof(RegionType), i);
			if (regionType != RegionType.Hair && this.GetRegionStatus(regionType) == RegionStatus.Flesh)
			{
				num++;
			}
		}
		return num;
	}

	public int GetMachineCount()
	{
		int num = 0;
		for (int i = 0; i < 7; i++)
		{
			RegionType regionType = (RegionType)Enum.ToObject(typeof(RegionType), i);
			if (regionType != RegionType.Hair && this.GetRegionStatus(regionType) == RegionStatus.Machine)
			{
				num++;
			}
		}
		return num;
	}

	public List<PresentType> ListPresent
	{
		get
		{
			return this._GameInfo.ListPresent;
		}
	}

	public void AddPresent(PresentType PType)
	{
		if (!this._GameInfo.ListPresent.Contains(PType))
		{
			this._GameInfo.ListPresent.Add(PType);
		}
	}

	/// <summary>
	/// List.Remove drops only the first match. AddPresent never adds a duplicate, so for lists
	/// built through it this removes the present entirely.
	/// </summary>
	public void RemovePresent(PresentType PType)
	{
		if (this._GameInfo.ListPresent.Contains(PType))
		{
			this._GameInfo.ListPresent.Remove(PType);
		}
	}

	/// <summary>
	/// The setter and AddToPopularity both apply Constants.FitLimit_Popularity.
	/// </summary>
	public float Popularity
	{
		get
		{
			return this._GameInfo.Popularity;
		}
		set
		{
			this._GameInfo.Popularity = value;
			this._GameInfo.Popularity = Constants.FitLimit_Popularity(this._GameInfo.Popularity);
		}
	}

	/// <summary>
	/// The setter stores any value. AddToPenance applies Constants.Fitlimit_Penance and casts the
	/// result back to int.
	/// </summary>
	public int Penance
	{
		get
		{
			return this._GameInfo.Penance;
		}
		set
		{
			this._GameInfo.Penance = value;
		}
	}

	public int AddToPenance(int AddValue)
	{
		this._GameInfo.Penance += AddValue;
		this._GameInfo.Penance = (int)Constants.Fitlimit_Penance(this._GameInfo.Penance);
		return this._GameInfo.Penance;
	}

	public float AddToPopularity(float AddValue)
	{
		this._GameInfo.Popularity += AddValue;
		this._GameInfo.Popularity = Constants.FitLimit_Popularity(this._GameInfo.Popularity);
		return this._GameInfo.Popularity;
	}

	/// <summary>
	/// This setter and the float setters after it limit the incoming value first and then store it.
	/// Their AddTo methods add to the stored value, limit the sum and return what was stored.
	/// </summary>
	public float Ibukuro_Speed
	{
		get
		{
			return this._GameInfo.Ibukuro_Speed;
		}
		set
		{
			value = Constants.FitLimit_Ibukuro_Speed(value);
			this._GameInfo.Ibukuro_Speed = value;
		}
	}

	public float AddToIbukuro_Speed(float AddValue)
	{
		float num = this._GameInfo.Ibukuro_Speed + AddValue;
		num = Constants.FitLimit_Ibukuro_Speed(num);
		this._GameInfo.Ibukuro_Speed = num;
		return num;
	}

	public float Ibukuro_Ratio
	{
		get
		{
			return this._GameInfo.Ibukuro_Ratio;
		}
		set
		{
			value = Constants.FitLimit_Ibukuro_Ratio(value);
			this._GameInfo.Ibukuro_Ratio = value;
		}
	}

	public float AddToIbukuro_Ratio(float AddValue)
	{
		float num = this._GameInfo.Ibukuro_Ratio + AddValue;
		num = Constants.FitLimit_Ibukuro_Ratio(num);
		this._GameInfo.Ibukuro_Ratio = num;
		return num;
	}

	public bool Upgrade_Gun
	{
		get
		{
			return this._GameInfo.Upgrade_Gun;
		}
		set
		{
			this._GameInfo.Upgrade_Gun = value;
		}
	}

	public float Gun_Power
	{
		get
		{
			return this._GameInfo.Gun_Power;
		}
		set
		{
			value = Constants.FitLimit_Gun_Power(value);
			this._GameInfo.Gun_Power = value;
		}
	}

	public float AddToGun_Power(float AddValue)
	{
		float num = this._GameInfo.Gun_Power + AddValue;
		num = Constants.FitLimit_Gun_Power(num);
		this._GameInfo.Gun_Power = num;
		return num;
	}

	public float Gun_FireRate
	{
		get
		{
			return this._GameInfo.Gun_FireRate;
		}
		set
		{
			value = Constants.FitLimit_Gun_FireRate(value);
			this._GameInfo.Gun_FireRate = value;
		}
	}

	public float AddToGun_FireRate(float AddValue)
	{
		float num = this._GameInfo.Gun_FireRate + AddValue;
		num = Constants.FitLimit_Gun_FireRate(num);
		this._GameInfo.Gun_FireRate = num;
		return num;
	}

	public bool Upgrade_Taberu
	{
		get
		{
			return this._GameInfo.Upgrade_Taberu;
		}
		set
		{
			this._GameInfo.Upgrade_Taberu = value;
		}
	}

	public float Taberu_MoveSpeed
	{
		get
		{
			return this._GameInfo.Taberu_MoveSpeed;
		}
		set
		{
			value = Constants.FitLimit_Taberu_MoveSpeed(value);
			this._GameInfo.Taberu_MoveSpeed = value;
		}
	}

	public float AddToTaberu_MoveSpeed(float AddValue)
	{
		float num = this._GameInfo.Taberu_MoveSpeed + AddValue;
		num = Constants.FitLimit_Taberu_MoveSpeed(num);
		this._GameInfo.Taberu_MoveSpeed = num;
		return num;
	}

	public float Taberu_DigestionSpeed
	{
		get
		{
			return this._GameInfo.Taberu_DigestionSpeed;
		}
		set
		{
			value = Constants.FitLimit_Taberu_DigestionSpeed(value);
			this._GameInfo.Taberu_DigestionSpeed = value;
		}
	}

	public float AddToTaberu_DigestionSpeed(float AddValue)
	{
		float num = this._GameInfo.Taberu_DigestionSpeed + AddValue;
		num = Constants.FitLimit_Taberu_DigestionSpeed(num);
		this._GameInfo.Taberu_DigestionSpeed = num;
		return num;
	}

	public bool Taberu_Predetor
	{
		get
		{
			return this._GameInfo.Taberu_Predetor;
		}
		set
		{
			this._GameInfo.Taberu_Predetor = value;
		}
	}

	public bool Upgrade_Bomb
	{
		get
		{
			return this._GameInfo.Upgrade_Bomb;
		}
		set
		{
			this._GameInfo.Upgrade_Bomb = value;
		}
	}

	public float Bomb_Power
	{
		get
		{
			return this._GameInfo.Bomb_Power;
		}
		set
		{
			value = Constants.FitLimit_Bomb_Power(value);
			this._GameInfo.Bomb_Power = value;
		}
	}

	/// <summary>
	/// Goes through the Bomb_Power setter, so the sum is limited there.
	/// </summary>
	public float AddToBomb_Power(float AddValue)
	{
		this.Bomb_Power = this._GameInfo.Bomb_Power + AddValue;
		return this.Bomb_Power;
	}

	public float Bomb_ChargeSpeed
	{
		get
		{
			return this._GameInfo.Bomb_ChargeSpeed;
		}
		set
		{
			value = Constants.FitLimit_Bomb_ChargeSpeed(value);
			this._GameInfo.Bomb_ChargeSpeed = value;
		}
	}

	/// <summary>
	/// Adds to Bomb_ChargeSpeed through its setter, which limits the sum.
	/// </summary>
	public float AddToBomb_ChargeTime(float AddValue)
	{
		this.Bomb_ChargeSpeed = this.Bomb_ChargeSpeed + AddValue;
		return this.Bomb_ChargeSpeed;
	}

	/// <summary>
	/// Backed by the GameInfo field named Safty.
	/// </summary>
	public bool Upgrade_Safty
	{
		get
		{
			return this._GameInfo.Safty;
		}
		set
		{
			this._GameInfo.Safty = value;
		}
	}

	public bool BossCallForce
	{
		get
		{
			return this._GameInfo.BossCallForce;
		}
		set
		{
			this._GameInfo.BossCallForce = value;
		}
	}

	public bool Upgrade_Shield
	{
		get
		{
			return this._GameInfo.Upgrade_Shield;
		}
		set
		{
			this._GameInfo.Upgrade_Shield = value;
		}
	}

	public float Shield_HP
	{
		get
		{
			return this._GameInfo.Shield_HP;
		}
		set
		{
			value = Constants.FitLimit_Shield_HP(value);
			this._GameInfo.Shield_HP = value;
		}
	}

	public float AddtoShield_HP(float AddValue)
	{
		return this._GameInfo.Shield_HP = Constants.FitLimit_Shield_HP(this._GameInfo.Shield_HP + AddValue);
	}

	public float Shield_RechargeSpeed
	{
		get
		{
			return this._GameInfo.Shield_RechargeSpeed;
		}
		set
		{
			value = Constants.FitLimit_Shield_RechargeSpeed(value);
			this._GameInfo.Shield_RechargeSpeed = value;
		}
	}

	public float AddToShield_RechargeSpeed(float AddValue)
	{
		this.Shield_RechargeSpeed = this.Shield_RechargeSpeed + AddValue;
		return this.Shield_RechargeSpeed;
	}

	public float Shield_AttackPower
	{
		get
		{
			return this._GameInfo.Shield_AttackPower;
		}
		set
		{
			value = Constants.FitLimit_Shield_AttackPower(value);
			this._GameInfo.Shield_AttackPower = value;
		}
	}

	public float AddToSShield_AttackPower(float AddValue)
	{
		this.Shield_AttackPower = this.Shield_AttackPower + AddValue;
		return this.Shield_AttackPower;
	}

	/// <summary>
	/// Purchases live in FixedInfo, so ResetGameInfo leaves them alone. A new purchase persists
	/// only after SaveFixedInfo.
	/// </summary>
	public bool IsOwnedIAPItem(IAPType iAPType)
	{
		return this._FixedInfo.ListIAP.Contains(iAPType);
	}

	/// <summary>
	/// A repeat purchase is logged as an error and is not added again.
	/// </summary>
	public void AddToOwnedIAPItem(IAPType iAPType)
	{
		if (this._FixedInfo.ListIAP.Contains(iAPType))
		{
			Debug.LogError("すでに購入済みです = " + iAPType.ToString());
			return;
		}
		this._FixedInfo.ListIAP.Add(iAPType);
		Debug.Log("アイテム購入情報を追加 = " + iAPType.ToString());
	}

	/// <summary>
	/// Chooses which ResetGameInfo branch runs. It is stored in FixedInfo, so it outlives resets.
	/// </summary>
	public bool StrongForNewGame
	{
		get
		{
			return this._FixedInfo.StrongForNewGame;
		}
		set
		{
			this._FixedInfo.StrongForNewGame = value;
		}
	}

	public int DonationCount
	{
		get
		{
			return this._FixedInfo.DonationCount;
		}
	}

	public void IncrementDonationCount()
	{
		this._FixedInfo.DonationCount++;
	}

	public bool IsUnlockedCharactor(CharactorType CType)
	{
		return this._FixedInfo.ListUnlockedCharactor.Contains(CType);
	}

	/// <summary>
	/// Returns true only when the character was newly added. False means it was already unlocked
	/// and nothing changed.
	/// </summary>
	public bool AddToUnlockedCharactor(CharactorType CType)
	{
		if (this._FixedInfo.ListUnlockedCharactor.Contains(CType))
		{
			Debug.Log("Charactor is already unlocked. " + CType.ToString());
			return false;
		}
		this._FixedInfo.ListUnlockedCharactor.Add(CType);
		return true;
	}

	public int GetUnlockedPresentCount()
	{
		return this._FixedInfo.ListUnlockPresent.Count;
	}

	public bool IsUnlockedPresent(PresentType PType)
	{
		return this._FixedInfo.ListUnlockPresent.Contains(PType);
	}

	/// <summary>
	/// Duplicates are logged and skipped, so GetUnlockedPresentCount counts distinct presents added
	/// through here.
	/// </summary>
	public void AddUnockedPresent(PresentType PType)
	{
		if (this._FixedInfo.ListUnlockPresent.Contains(PType))
		{
			Debug.Log("Present is already unlocked. " + PType.ToString());
			return;
		}
		this._FixedInfo.ListUnlockPresent.Add(PType);
	}

	private bool _DEBUG_MODE_ON;

	/// <summary>
	/// Set by the instance getter. Unity's null check on it also treats a destroyed component as
	/// missing, in which case the getter builds a new one.
	/// </summary>
	private static DataController _myInstance;

	/// <summary>
	/// _GameInfo holds the state ResetGameInfo acts on, and _FixedInfo holds the state it never
	/// touches.
	/// </summary>
	private GameInfo _GameInfo;

	private FixedInfo _FixedInfo;

	private bool _GameOvered;

	private bool _FromEndingList;

	private bool _FromCollectScene;

	/// <summary>
	/// PlayerPrefs key for the encrypted GameInfo. Renaming it, or Key_FixedInfo below, leaves data
	/// saved under the old key unread.
	/// </summary>
	private string Key_GameInfo = "GameInfo";

	private string Key_FixedInfo = "FixedInfo";

	/// <summary>
	/// Passphrase fed to PBKDF2 for both saved objects. Changing it makes every existing save fail
	/// to decrypt.
	/// </summary>
	private string PAPIPUPEPO = "d913zcv931gha;fg0998j993098z;ldfaidajfaiur039";
}
