/*
 * Contract that maps a ushort request to brand names and renders any track object as a string.
 */
namespace MediaContracts
{
	public interface IMajorBrandFormatter
	{
		string[] GetBrandNames(ushort request);

		string DescribeTrack(object trackItem);
	}
}
