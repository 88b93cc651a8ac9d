/*
 * Contract that combines a source string and a float value into one string of parameter sets.
 */
namespace MediaContracts
{
	public interface IParameterSetLister
	{
		string ListParameterSets(string source, float value);
	}
}
