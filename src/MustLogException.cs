using System;

namespace Veldazo
{
#region MustLogException
// <summary>
// An exception that must be logged in the site log to show
// to the user on the site under any circumstances
// </summary>
public class MustLogException : Exception
{
	/// <summary>
	/// The cause is kept as InnerException alongside the message.
	/// </summary>
	public MustLogException(string s, Exception innerException)
		: base(s, innerException) { }
}
#endregion
}
