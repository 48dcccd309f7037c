namespace ZentaRix.SmartCodeDeveloper
{
	/// <summary>
	/// Growable list of text runs that CPDF417Impl splits its input into.
	/// </summary>
	public class nodeList
	{
		public int capacity;
		public int size;
		public listElement[] parray;
	}

	/// <summary>
	/// One run of the input: texttype 0 numeric, 1 text, 2 byte; start and end index the text.
	/// </summary>
	public class listElement
	{
		public int texttype;
		public int length;
		public int start;
		public int end;
	}
}
