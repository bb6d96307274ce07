using System;
using Mitanor.MelnoRen;
using Mitanor.MelnoRen.Exceptions;

namespace Mitanor.SDK.Exceptions
{
	/// <summary>
	/// Exception which use when a referenced Object/Variable you want to manipulate is null
	/// </summary>
	public class NullObjectException : PaseoException
	{
		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="throwingFunction">Name of the function that throws this exception</param>
		public NullObjectException(string throwingFunction)
		{
			// Error number 110 identifies a null reference or a missing item in every SDK method
			// that throws this exception.
			PaseoErrorNumber = 110;
			if(RessMgr != null)
			{
				// The message is only localized when a resource manager is present. Otherwise
				// LocalizedMessage stays at whatever the base class set.
				LocalizedMessage = String.Format(RessMgr.GetRessource("Exceptions.Generic.NullReference"),throwingFunction);
			}
		}
	}
}
