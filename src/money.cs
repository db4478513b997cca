/*
 * Shows the shared coin total as up to five digit sprites. Start loads moneyAmount from the
 * "moneybox" preference, and the store writes to the same static field, so purchases show without
 * reloading. Each frame Update first applies the visibility flags from the previous frame. It then
 * splits the amount into decimal digits and sets new flags by magnitude. Last, it gives each digit
 * sprite the name of its digit.
 */
using UnityEngine;

public class money : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		moneyAmount = PlayerPrefs.GetInt ("moneybox");
		Debug.Log (moneyAmount);
	}
	public int[]digits;
	/// <summary>
	/// Static, so other scripts read and change the same total; a value outside 0 to 99999 matches
	/// no range below and leaves digits and flags as they were.
	/// </summary>
	static public int moneyAmount=0;
	/// <summary>
	/// In Update, showDigit1 to showDigit4 control digitObjects[0] to [3].
	/// </summary>
	public bool showDigit0 = true,showDigit1,showDigit2,showDigit3,showDigit4;
	public UISprite money1;
	public UISprite money2;
	public UISprite money3;
	public UISprite money4;
	public UISprite money5;
	/// <summary>
	/// Needs at least four entries, and digits needs at least five.
	/// </summary>
	public GameObject[] digitObjects;
	 
	// Update is called once per frame
	void Update () {
		// These flags were set by the previous frame's range blocks, so a change in the amount
		// reaches visibility one frame after it reaches the sprites.
		if(!showDigit1)
		{
			digitObjects[0].SetActive(false);
			digitObjects[1].SetActive(false);
			digitObjects[2].SetActive(false);
			digitObjects[3].SetActive(false);	
		}
		if(!showDigit2)
		{
			digitObjects[1].SetActive(false);
			digitObjects[2].SetActive(false);
			digitObjects[3].SetActive(false);	
		}
		if(!showDigit3)
		{
			digitObjects[2].SetActive(false);
			digitObjects[3].SetActive(false);	
		}
		if(!showDigit4)
		{
			digitObjects[3].SetActive(false);	
		}
		
		
		// Lower flags are set whenever a higher one is, so the net result is that the first n
		// objects are active, n being the count of true flags; with 1 and 2 true, [0] and [1] end
		// on and [2] and [3] off.
		if(showDigit1)
		{
			digitObjects[0].SetActive(true);
			digitObjects[1].SetActive(false);
			digitObjects[2].SetActive(false);
			digitObjects[3].SetActive(false);	
		}
		if(showDigit2)
		{
			digitObjects[1].SetActive(true);
			digitObjects[2].SetActive(false);
			digitObjects[3].SetActive(false);	
		}
		if(showDigit3)
		{
			digitObjects[2].SetActive(true);
			digitObjects[3].SetActive(false);	
		}
		if(showDigit4)
		{
			digitObjects[3].SetActive(true);	
		}
		
		
		// Every range computes all digits the same way and differs only in which flags it raises;
		// 4372 gives digits 2, 7, 3, 4, 0 with flags 1 to 3 true and 4 false.
		if (moneyAmount >= 0 && moneyAmount < 10) {
			showDigit0=true;
			digits [0] = moneyAmount % 10;
			showDigit1=false;
			digits [1] = moneyAmount / 10 % 10;
			showDigit2=false;
			digits [2] = moneyAmount / 100 % 10;
			showDigit3=false;
			digits [3] = moneyAmount / 1000 % 10;
			showDigit4=false;
			// The top digit needs no modulo, since the highest matched range stays below 100000
			// and this gives 0 to 9.
			digits [4] = moneyAmount / 10000;				
		}
		
		if (moneyAmount >= 10 && moneyAmount < 100) {
			showDigit0=true;
			digits [0] = moneyAmount % 10;
			showDigit1=true;
			digits [1] = moneyAmount / 10 % 10;
			showDigit2=false;
			digits [2] = moneyAmount / 100 % 10;
			showDigit3=false;
			digits [3] = moneyAmount / 1000 % 10;
			showDigit4=false;
			digits [4] = moneyAmount / 10000;				
		}
		
		if (moneyAmount >= 100 && moneyAmount < 1000) {
			showDigit0=true;
			digits [0] = moneyAmount % 10;
			showDigit1=true;
			digits [1] = moneyAmount / 10 % 10;
			showDigit2=true;
			digits [2] = moneyAmount / 100 % 10;
			showDigit3=false;
			digits [3] = moneyAmount / 1000 % 10;
			showDigit4=false;
			digits [4] = moneyAmount / 10000;				
		}
		
		if (moneyAmount >= 1000 && moneyAmount < 10000) {
			showDigit0=true;
			digits [0] = moneyAmount % 10;
			showDigit1=true;
			digits [1] = moneyAmount / 10 % 10;
			showDigit2=true;
			digits [2] = moneyAmount / 100 % 10;
			showDigit3=true;
			digits [3] = moneyAmount / 1000 % 10;
			showDigit4=false;
			digits [4] = moneyAmount / 10000;				
		}
		
		if (moneyAmount >= 10000 && moneyAmount < 100000) {
			showDigit0=true;
			digits [0] = moneyAmount % 10;
			showDigit1=true;
			digits [1] = moneyAmount / 10 % 10;
			showDigit2=true;
			digits [2] = moneyAmount / 100 % 10;
			showDigit3=true;
			digits [3] = moneyAmount / 1000 % 10;
			showDigit4=true;
			digits [4] = moneyAmount / 10000;	
			}
		
		// money1 shows the ones digit, money2 the tens, and so on up to money5 for ten-thousands;
		// a digit outside 0 to 9 would leave its sprite unchanged.
		if (digits [0] == 0) {
				money1.spriteName = "0";
		} 
		if (digits [0] == 1) {
				money1.spriteName = "1";
		} 
		if (digits [0] == 2) {
				money1.spriteName = "2";
		} 
		if (digits [0] == 3) {
				money1.spriteName = "3";
		} 
		if (digits [0] == 4) {
				money1.spriteName = "4";
		} 
		if (digits [0] == 5) {
				money1.spriteName = "5";
		} 
		if (digits [0] == 6) {
				money1.spriteName = "6";
		} 
		if (digits [0] == 7) {
				money1.spriteName = "7";
		} 
		if (digits [0] == 8) {
				money1.spriteName = "8";
		} 
		if (digits [0] == 9) {
				money1.spriteName = "9";
		} 
		
		if (digits [1] == 0) {
			money2.spriteName = "0";
		} 
		if (digits [1] == 1) {
			money2.spriteName = "1";
		} 
		if (digits [1] == 2) {
			money2.spriteName = "2";
		} 
		if (digits [1] == 3) {
			money2.spriteName = "3";
		} 
		if (digits [1] == 4) {
			money2.spriteName = "4";
		} 
		if (digits [1] == 5) {
			money2.spriteName = "5";
		} 
		if (digits [1] == 6) {
			money2.spriteName = "6";
		} 
		if (digits [1] == 7) {
			money2.spriteName = "7";
		} 
		if (digits [1] == 8) {
			money2.spriteName = "8";
		} 
		if (digits [1] == 9) {
			money2.spriteName = "9";
		}
		
		if (digits [2] == 0) {
			money3.spriteName = "0";
		} 
		if (digits [2] == 1) {
			money3.spriteName = "1";
		} 
		if (digits [2] == 2) {
			money3.spriteName = "2";
		} 
		if (digits [2] == 3) {
			money3.spriteName = "3";
		} 
		if (digits [2] == 4) {
			money3.spriteName = "4";
		} 
		if (digits [2] == 5) {
			money3.spriteName = "5";
		} 
		if (digits [2] == 6) {
			money3.spriteName = "6";
		} 
		if (digits [2] == 7) {
			money3.spriteName = "7";
		} 
		if (digits [2] == 8) {
			money3.spriteName = "8";
		} 
		if (digits [2] == 9) {
			money3.spriteName = "9";
		}
		
		if (digits [3] == 0) {
			money4.spriteName = "0";
		} 
		if (digits [3] == 1) {
			money4.spriteName = "1";
		} 
		if (digits [3] == 2) {
			money4.spriteName = "2";
		} 
		if (digits [3] == 3) {
			money4.spriteName = "3";
		} 
		if (digits [3] == 4) {
			money4.spriteName = "4";
		} 
		if (digits [3] == 5) {
			money4.spriteName = "5";
		} 
		if (digits [3] == 6) {
			money4.spriteName = "6";
		} 
		if (digits [3] == 7) {
			money4.spriteName = "7";
		} 
		if (digits [3] == 8) {
			money4.spriteName = "8";
		} 
		if (digits [3] == 9) {
			money4.spriteName = "9";
		}
		
		if (digits [4] == 0) {
			money5.spriteName = "0";
		} 
		if (digits [4] == 1) {
			money5.spriteName = "1";
		} 
		if (digits [4] == 2) {
			money5.spriteName = "2";
		} 
		if (digits [4] == 3) {
			money5.spriteName = "3";
		} 
		if (digits [4] == 4) {
			money5.spriteName = "4";
		} 
		if (digits [4] == 5) {
			money5.spriteName = "5";
		} 
		if (digits [4] == 6) {
			money5.spriteName = "6";
		} 
		if (digits [4] == 7) {
			money5.spriteName = "7";
		} 
		if (digits [4] == 8) {
			money5.spriteName = "8";
		} 
		if (digits [4] == 9) {
			money5.spriteName = "9";
		}
	}
}
