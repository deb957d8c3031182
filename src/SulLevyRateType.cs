namespace ElteZo
{
	/// <summary>
	///     How a venue's levies are worked out from a rate (SdlVenue.Levy1RateType/Levy2RateType), as the reservation screens charge them.
	/// </summary>
	public enum SulLevyRateType
	{
		/// <summary>
		/// Numbering starts at 1, so a zero value matches no member.
		/// </summary>
		LevyOnRateOnly = 1,
		AllOnRate = 2,
		AllInclusive = 3
	}
}
