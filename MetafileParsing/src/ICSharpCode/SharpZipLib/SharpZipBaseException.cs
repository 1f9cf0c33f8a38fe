using System;

namespace ICSharpCode.SharpZipLib
{
	/// <summary>
	/// The exception the library throws for its own errors.
	/// </summary>
	public class SharpZipBaseException : ApplicationException
	{
		public SharpZipBaseException(string message)
			: base(message)
		{
		}
	}
}
