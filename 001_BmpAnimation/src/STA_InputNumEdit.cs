using System.Windows.Forms;

namespace BmpAnimation{
	/// <summary>
	/// Each member's value is its radix, so it can be passed straight to base conversions.
	/// </summary>
	public enum NumberSystem{
		x2 = 2,
		x8 = 8,
		x10 = 10,
		x16 = 16		
	}	
	
	/// <summary>
	/// Any is 0, so it is the default value.
	/// </summary>
	public enum En_CEB_DataType{
		Any=0,
		Int,
		Float,
		Hex,
		Digits,		
	}
	
}
