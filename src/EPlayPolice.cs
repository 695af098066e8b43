public enum EPlayPolice
{
	/// <summary>
	/// Sequential values from zero; the two continuous variants wrap back to index zero after the
	/// last element.
	/// </summary>
	RANDOM_ON_START              = 0x000,    // parametrized random on start
	RANDOM_ON_PLAY               = 0x001,    // parametrized random on play
	ZERO_START_SEQUENCE          = 0x002,    // always begin at index zero, elements are selected sequentially in the order they are in the array
	RANDOM_START_SEQUENCE        = 0x003,    // first played element is always random, elements are selected sequentially

	// continuous
	ZERO_START_CONTINUOS_SEQUENCE     = 0x004,    // play again from first index after done playing the last index, starts always in first element
	RANDOM_START_CONTINUOS_SEQUENCE  = 0x005    // play again from first index after done playing the last index, starts always in random element
};
