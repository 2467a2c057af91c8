using System;
using System.Reflection;

namespace LitJson

{
	/// <summary>
	/// Per-member record for mapping; IsField tells whether Info is a field or a property, and Type
	/// is the member's value type.
	/// </summary>
	internal struct PropertyMetadata
	{
		public MemberInfo Info;
		public bool       IsField;
		public Type       Type;
	}


	/// <summary>
	/// Returns a fresh wrapper each call.
	/// </summary>
	public delegate IJsonWrapper WrapperFactory ();
}
