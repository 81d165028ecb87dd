using System;

namespace Veldazo
{
#region NotInWebDataSetAttribute
// <summary>
// Indicates a field will not get serialised into a web dataset
// </summary>
public class NotInWebDataSetAttribute : System.Attribute
{
	/// <summary>
	/// Marker with no data; only its presence on a field matters.
	/// </summary>
	public NotInWebDataSetAttribute()
	{
	}
}
#endregion
}
