namespace ZentaRix.SmartCodeDeveloper
{
	/// <summary>
	/// Character codes and strings that the EAN/UPC input checks compare with.
	/// </summary>
	public static class CAggregateString
	{
		public const sbyte CARAT_0 = 48;
		public const sbyte CARAT_7 = 55;
		public const sbyte CARAT_8 = 56;
		public const sbyte CARAT_9 = 57;
		public const string ZERO_STR = "0";
	}
}
