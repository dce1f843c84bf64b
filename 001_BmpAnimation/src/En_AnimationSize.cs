/*
 * Names three sizing choices, numbered zero to two in declaration order.
 */
namespace BmpAnimation
{
	public enum En_AnimationSize
	{
		as_owner,
		as_source,
		as_image_list,
	}
}
