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
		// The modes of TRouteNumbersAddForm's search boxes: CEB_NumDigDat takes digits only
		// (a trunk's hardware number "00123"), CEB_StrDat any text (a trunk group number).
		CEB_NumDigDat,
		CEB_StrDat,
		// The modes of the E1 number tables (TE1_InCommingForm*, TE1_OutCommingForm_v2). Those
		// that mean an old mode take its value: cdt_Int and kByte (the connection limit 1-30) are
		// Int, cdt_Psevdo_SL (the mask of a number's E1 lines, 8 hex digits) is Hex, kHexBin (the
		// read-only list of subscribers, text set from code) is Any. cdt_E1_Line, a number of an
		// E1 stream or a command, takes digits only; kMAC, the outgoing number, is the same mode.
		cdt_Int = Int,
		kByte = Int,
		cdt_Psevdo_SL = Hex,
		kHexBin = Any,
		cdt_E1_Line = 7,
		kMAC = cdt_E1_Line,
	}
	
}
