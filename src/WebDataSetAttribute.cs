using System;

namespace Veldazo
{
#region WebDataSetAttribute
// <summary>
// Indicates a class will be serialised into a web dataset 
// in preference to writing the whole datagram
// </summary>
public class WebDataSetAttribute : System.Attribute
{
	/// <summary>
	/// Marker with no data; only its presence on a class matters.
	/// </summary>
	public WebDataSetAttribute()
	{
	}
}
#endregion
}
