// An offer unlocked by reaching goal values on a progress track.
public class UnlockOffer
{
	public double[] goalValues = new double[0];

	public double GetGoalVal(int index)
	{
		return goalValues[index];
	}
}
