namespace SdlDefault
{
	/// <summary>
	///     How a room type's rate is charged (SdhRate.RateValues.mRateType): per unit, per person, or per room for two.
	/// </summary>
	public class eRateType
	{
		public const int rtUnit = 0;
		public const int rtPP = 1;
		public const int rt2Pax = 2;
	}
}
