// Stand-in for the host's assembly ViperExceptions: only the members that AlgoFoundation uses.
using System;

namespace ViperExceptions
{
	/// <summary>An error raised in the host.</summary>
	public class ViperException : Exception
	{
		/// <summary>The parts of the host that declare error codes.</summary>
		public enum Facilities
		{
			Algorithm
		}
	}

	/// <summary>Declares an enum as the error codes of a facility.</summary>
	public class ErrorCodeDeclarationAttribute : Attribute
	{
		public ViperException.Facilities FacilityType { get; set; }
	}
}
