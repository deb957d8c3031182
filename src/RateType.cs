using SPMS2CRS;

namespace ElteZo
{
	/// <summary>
	///     How a month rate's values (SdhRate.RateValues.mRateType) charge a room: for its occupants (single, sharing,
	///     children), per person, or per unit.
	/// </summary>
	public enum RateType
	{
		/// <summary>
		/// Values mirror SdhRate.RateType, so casting between the two keeps meaning.
		/// </summary>
		UNIT = SdhRate.RateType.PerUnit,
		PERSON_PP = SdhRate.RateType.PerPerson,
		PERSON = SdhRate.RateType.OccupancyBased
	}
}
