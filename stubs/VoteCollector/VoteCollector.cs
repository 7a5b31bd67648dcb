// Stand-in for the library of the wireless keypads' base station (VoteWorks.VoteCollector). The
// base station is a device that these machines lack, so this class holds only the members that
// the program calls: it always connects as a plugged-in base does, holds no licence and refuses
// every key, and reports the keys of the registered keypads that a test presses with PressKey.

namespace VoteWorks.VoteCollector
{
	/// <summary>
	/// Reports a key pressed on a keypad: 1 Yes, 2 No, 3 Abstain
	/// </summary>
	public delegate void KeyPressedEventHandler(int keypad, int key);

	/// <summary>
	/// Stand-in for the base station's collector
	/// </summary>
	public class VoteCollector
	{
		private bool connected;
		private int firstKeypad;
		private int keypadCount;

		/// <summary>
		/// Raised for a key of a registered keypad while connected
		/// </summary>
		public event KeyPressedEventHandler KeyPressed;

		/// <summary>
		/// Sends a licence key to the base. The licence check stays in force: every key is refused.
		/// </summary>
		public bool SetLicense(string key)
		{
			return false;
		}

		/// <summary>
		/// Gets the licence that the base holds: none, so no fields
		/// </summary>
		public string GetLicenseInfo()
		{
			return string.Empty;
		}

		/// <summary>
		/// Connects the base with the keypads firstKeypad .. firstKeypad + count - 1
		/// </summary>
		public bool Connect(int firstKeypad, int count, bool connectedLED, bool accessible)
		{
			this.firstKeypad = firstKeypad;
			this.keypadCount = count;
			this.connected = true;
			return true;
		}

		public void Disconnect()
		{
			this.connected = false;
		}

		/// <summary>
		/// Makes a keypad press a key, for tests
		/// </summary>
		public void PressKey(int keypad, int key)
		{
			if (this.connected && keypad >= this.firstKeypad && keypad < this.firstKeypad + this.keypadCount && this.KeyPressed != null)
				this.KeyPressed(keypad, key);
		}
	}
}
