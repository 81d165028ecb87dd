using System;

namespace Veldazo
{
#region EODNoResultsFoundException
// <summary>
// No results have been found from EOD
// </summary>
public class EODNoResultsFoundException : Exception
{
	/// <summary>
	/// Carries only a message; no inner exception is kept with it.
	/// </summary>
	public EODNoResultsFoundException(string message)
		: base(message)
	{
	}
}
#endregion
}
