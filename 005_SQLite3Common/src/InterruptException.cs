using System;

namespace SQLite3.Common
{
	/// <summary>
	/// Thrown when an interrupt has been requested.
	/// </summary>
	public class InterruptException : Exception
	{
		#region Constructor

		/// <summary>
		/// Initializes a new instance of the <see cref="SQLite3.Common.InterruptException"/> class.
		/// </summary>
		public InterruptException() { }

		/// <summary>
		/// Initializes a new instance of the <see cref="SQLite3.Common.InterruptException"/> class.
		/// </summary>
		/// <param name="message">Message.</param>
		public InterruptException(String message) : base(message) { }

		/// <summary>
		/// Initializes a new instance of the <see cref="SQLite3.Common.InterruptException"/> class.
		/// </summary>
		/// <param name="message">Message.</param>
		/// <param name="exception">Exception.</param>
		public InterruptException(String message, Exception exception) : base(message, exception) { }

		#endregion /// Constructor
	}
}
