/*
 * Declares a three-level logger that takes format strings, and a stopwatch exposing its start time
 * and elapsed span.
 */
using System;

namespace Utils.Common
{
	public interface ILogImpl
	{
		void Info(string log, params object[] args);
		void Warning(string log, params object[] args);
		void Error(string log, params object[] args);
	}
	
	public interface IStopwatch
	{
		TimeSpan Elapsed { get; }

		DateTime StartTime { get; }
	}
}
