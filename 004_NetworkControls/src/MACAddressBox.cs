using System.Windows.Forms;
using System;
namespace NetworkControls
{
	// makes sure everything is uppercase
	public class MACAddressBox : MaskedTextBox	{
		// if the desired mask is not set, this will be it
		private const string _defaultMask = "aa:aa:aa:aa:aa:aa";

		private System.ComponentModel.IContainer components;

		// Used for disposing stuffs
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		// creates the components container
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
		}

		public string DefaultMask
		{
			get
			{
				return _defaultMask;
			}
		}
		
		// constructor
		public MACAddressBox()
		{
			// set a default mask
			Mask = _defaultMask;
			// change text align to center
			Size = new System.Drawing.Size( 105, 20 );
			TextAlign = HorizontalAlignment.Center;
		}

		// for mask changes, restore it to _defaultMask
		protected override void OnMaskChanged(EventArgs e)
		{
			// Setting Mask raises this method again, and the comparison stops that second call
			// from recursing.
			if (Mask != _defaultMask)
			{
				Mask = _defaultMask;
			}
		}

		// on entering, we select the en-US language
		protected override void OnEnter(EventArgs e)
		{
			// set language to en-US
			InputLanguage.CurrentInputLanguage = InputLanguage.FromCulture(new System.Globalization.CultureInfo("en-US"));
			base.OnEnter(e);
		}

	// Description: Casts this masked text into byte array
	// Variables: Takes this masked text. Returns exact amount of bytes of MAC address. This is to be used for ARP and other layer 2 things only
	// Example 1: 0D:FC:A0:29:OD:FC
	// Example 2: returns byte[]: 0D -> 0b0000 1101, FC -> 0b1111 1100, A0 -> 0b1010 0000...
	// Example 3: Incomplete: 0D:FC:A0:29:OD -> does not have 6 octets. Hence no conversion for you!

	public byte[] ToByteArray()
	{
		// if the mask is not full, then return empty array and end function
		if (!MaskFull)
			return new byte[0];
		// get length of octets for byte array
		int lengthIndex = 6;
		// paramByteArray to use as return var
		byte[] paramByteArray = new byte[lengthIndex];
		// convert and save into paramByteArray
		try
		{
			for (int i = 0; i < lengthIndex; i++)
			{
				// Each group starts three characters after the previous one, so group 3 is read at
				// index 6, skipping the colon literals in Text.
				paramByteArray[i] = Convert.ToByte(Text.Substring(i * 3, 2), 16);
				// if certain, else exception
			}
		}
		catch
		{
			// return an empty array signifying that some badness happened (or something incomplete happened)
			return new byte[0];
		}
		return paramByteArray;
	}



	// runs after pressing a key.
	protected override void OnKeyPress(KeyPressEventArgs e)
	{
		// The "a" mask positions accept any letter or digit, so this parse is the hexadecimal
		// filter: a non-hex character throws and is consumed below.
		try
		{
			// hex check
			Convert.ToByte(e.KeyChar.ToString(), 16);
			if (Char.IsLower(e.KeyChar))
			{
				// The base handler receives the uppercase copy, and marking the original handled
				// keeps the lowercase character from going further.
				base.OnKeyPress(new KeyPressEventArgs(Char.ToUpper(e.KeyChar)));
				e.Handled = true;
				return;
			}
		}
		catch
		{
			// consume input
			e.Handled = true;
			return;
		}
		// else go normal way of KeyPress
		base.OnKeyPress(e);
	}

	// for MAC address wrappers. Checks if the MACTextbox is empty
	public bool MaskEmpty{ get{ return this.Text == new MACAddressBox().Text; } }
}
}
