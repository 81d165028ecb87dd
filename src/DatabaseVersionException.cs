using System;

namespace Veldazo
{
#region DatabaseVersionException
// <summary>
// The server database is of the wrong version for this executable
// </summary>
public class DatabaseVersionException : Exception
{
	/// <summary>
	/// Carries only a message; no inner exception is kept with it.
	/// </summary>
	public DatabaseVersionException(string s)
		: base(s) { }
}
#endregion
}
