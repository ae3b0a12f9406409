using UnityEngine;
using System.Collections.Generic;

public class stPhoneBookInfo {
	public string name;
	public List<string> numbers;
	public List<string> emails;

	public stPhoneBookInfo() {
		name = string.Empty;
		numbers = new List<string>();
		emails = new List<string>();
	}
}

/// <summary>
/// Reads device contacts through the Android bridge and compares their numbers with those saved in
/// config, to send new ones in blocks.
/// </summary>
public class PhoneAddressManager : MonoBehaviour {

	public static PhoneAddressManager Instance = null;

	/// <summary>
	/// Static so the contacts read once survive scene reloads; Awake only creates them when null.
	/// </summary>
	private static List<stPhoneBookInfo> ReadPhoneBook;
	private static List<string> LoadPhoneBook;
	private List<string> NewPhoneBook;

	// Use this for initialization
	void Awake() {
		Instance = this;

		if(ReadPhoneBook == null)
			ReadPhoneBook = new List<stPhoneBookInfo>();

		if(LoadPhoneBook == null)
			LoadPhoneBook = new List<string>();
	}
	
	void Start() {
		InitPhoneBook();

		if(LoadPhoneBook.Count == 0)
			LoadPhoneBookFromConfig();
	}
	
	/// <summary>
	/// Callback for one contact record; items are tagged N (name), P (phone) and E (email).
	/// </summary>
	void AddPhoneBook(string szData) {
		string[] names = LogicHelper.GetItemsFormStringData('N', szData);		
		if(names == null || names.Length == 0) {
			Debug.Log("PhoneAddressManager:AddPhoneBook, #EEOR name == null, szData=" + szData);
			return;
		}
		
		// Records with the same name merge into one entry.
		stPhoneBookInfo pb = FindData(names[0]);
		bool isNewInfo = false;
		if(pb == null) {
			pb = new stPhoneBookInfo();
			pb.name = names[0];
			isNewInfo = true;
		}
		
		string[] numbers = LogicHelper.GetItemsFormStringData('P', szData);
		if(numbers != null) {
			for(int i = 0 ; i < numbers.Length ; i++) {
				string num = GetNumericString(numbers[i]);
				// Numbers with fewer than 9 digits are dropped; the original text, not the digits
				// only, is kept.
				if(num.Length >= 9)
					pb.numbers.Add(numbers[i]);
			}
		}
		
		string[] emails = LogicHelper.GetItemsFormStringData('E', szData);
		if(emails != null) {
			for(int i = 0 ; i < emails.Length ; i++) {
				pb.emails.Add(emails[i]);
			}
		}
		
		if(isNewInfo) {
			// A new entry is kept only if it holds at least one number or email.
			if(pb.numbers.Count > 0 || pb.emails.Count > 0)
				ReadPhoneBook.Add(pb);
		}
	}
	
	public void InitPhoneBook() {
		// The native query runs only while nothing is read yet, so contacts load once per process.
		if(ReadPhoneBook.Count == 0) {
			JavaCallTest.Instance.OnCallBackPhoneBookDB += new JavaCallTest.CallBackPhoneBookDB(AddPhoneBook);
			JavaCallTest.Instance.activity.Call("GetContactDatas", new object[] {"SetPhoneBookDB"});
		}
	}

	public int GetPhonebookCount()
	{
		return ReadPhoneBook.Count;
	}
	
	public stPhoneBookInfo FindData(int index) {
		if(index >= 0 && index < ReadPhoneBook.Count)
			return ReadPhoneBook[index];
		return null;
	}
	
	public stPhoneBookInfo FindData(string name) {
		// Locked because contact callbacks may arrive from the native side while the list is
		// searched.
		lock (ReadPhoneBook) {
			for (int i = 0; i < ReadPhoneBook.Count; i++) {
				if (ReadPhoneBook [i].name.Equals (name)) {
					return ReadPhoneBook [i];
				}
			}
		}

		return null;
	}
	
	private void LoadPhoneBookFromConfig() {
		string pbstr = Config.getString(CONFIGIDX.PHONEBOOK_DATA);
		if(pbstr == null || pbstr.Length == 0)
			return;
		
		// Saved numbers are comma-joined; empty items are dropped.
		string[] szData = pbstr.Split(new char[] {','}, System.StringSplitOptions.RemoveEmptyEntries);
		for(int i = 0 ; i < szData.Length ; i++) {
			LoadPhoneBook.Add(szData[i]);
		}
	}
	
	public void SavePhoneBook() {
		string pbstr = string.Empty;
		for(int i = 0 ; i < ReadPhoneBook.Count ; i++) {
			stPhoneBookInfo pb = ReadPhoneBook[i];
			if(pb.numbers.Count > 0) {
				for(int j = 0 ; j < pb.numbers.Count ; j++) {
					if(pbstr.Length > 0)
						pbstr += ","+pb.numbers[j];
					else
						pbstr = pb.numbers[j];
				}
			}
		}
		Config.setString(CONFIGIDX.PHONEBOOK_DATA, pbstr);
	}
	
	/// <summary>
	/// Builds the list of numbers not in the saved list and returns its size; call before
	/// GetBlockOnNewPhoneBook.
	/// </summary>
	public int isNewPhoneBook() {
		NewPhoneBook = new List<string>();
		for(int i = 0 ; i < ReadPhoneBook.Count ; i++) {
			stPhoneBookInfo pb = ReadPhoneBook[i];
			if(pb.numbers.Count > 0) {
				for(int j = 0 ; j < pb.numbers.Count ; j++) {
					bool isNewNum = false;
					for(int k = 0 ; k < LoadPhoneBook.Count ; k++) {
						if(LoadPhoneBook[k].Equals(pb.numbers[j])) {
							isNewNum = true;
							break;
						}
					}
					if(!isNewNum)
						NewPhoneBook.Add(pb.numbers[j]);
				}
			}
		}
		
		return NewPhoneBook.Count;
	}
	
	/// <summary>
	/// Block n starts at index n*50 and takes up to 50 numbers of 9+ digits, each cut to its last 9
	/// digits, comma-joined.
	/// </summary>
	public string GetBlockOnNewPhoneBook(int block) {
		string bkStr = string.Empty;
		if(block*50 >= NewPhoneBook.Count)
			return bkStr;
		
		string str = string.Empty;
		int validCount = 0;
		
		for(int i = block*50 ; i < NewPhoneBook.Count ; i++) {
			str = GetNumericString(NewPhoneBook[i]);
			if(str.Length >= 9) {
				if(validCount == 0)
					bkStr = CutStringLimitFromEnd(str, 9);
				else
					bkStr += ","+CutStringLimitFromEnd(str, 9);
				validCount++;
			}
			
			if(validCount >= 50)
				break;
		}
		
		return bkStr;
	}
	
	public int GetNewPhoneDataCount() {
		return NewPhoneBook.Count;
	}
	
	/// <summary>
	/// Keeps the last limit characters: "0123456789012" with 9 gives "456789012".
	/// </summary>
	private string CutStringLimitFromEnd(string szData, int limit) {
		string str = string.Empty;
		if(szData.Length < limit) 
			return szData;
		
		for(int i = szData.Length-limit ; i < szData.Length ; i++) {
			str += szData[i];
		}
		
		return str;
	}
	
	private string GetNumericString(string szData) {
		string str = string.Empty;
		for(int i = 0 ; i < szData.Length ; i++) {
			if(szData[i] >= '0' && szData[i] <= '9') {
				str += szData[i];
			}
		}
		return str;
	}
}
