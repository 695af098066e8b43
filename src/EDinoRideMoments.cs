/// <summary>
/// Start and finish moments of the two parts of a ride, in order.
/// </summary>
public enum EDinoRideMoments
{
	FirstPartStart,
	FirstPartFinish,
	SecondPartStart,
	SecondPartFinish
}
