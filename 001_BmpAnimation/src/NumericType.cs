/*
 * Six named numeric input kinds, each taking its default value zero through five.
 */
namespace BmpAnimation
{
	public enum NumericType
	{
		Int,
		UnsignedInt,
		Float,
		UnsignedFloat,
		Digits,
		DigitsPlusChars,
	}
}
