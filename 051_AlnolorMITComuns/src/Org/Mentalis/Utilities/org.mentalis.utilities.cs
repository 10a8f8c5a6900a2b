using System;

namespace Org.Mentalis.Utilities {
	
	/// <summary>
	/// The exception that is thrown when your application doesn't have the required privilege.
	/// </summary>
	public class PrivilegeException : Exception {
		/// <summary>
		/// Creates a new PrivilegeException instance.
		/// </summary>
		public PrivilegeException() {
			
		}
		/// <summary>
		/// Creates a new PrivilegeException instance.
		/// </summary>
		/// <param name="message">The message that describes the reason for the exception.</param>
		public PrivilegeException(string message) : base(message) {
			
		}
	} // PrivilegeException ends
	
} // Org.Mentalis.Utilities
