/*
 * Waits on a task and reports failure as false instead of throwing. A faulted task's exception
 * chain is flattened into one logged message. In the overloads that take a token, cancellation
 * through that token is rethrown so callers still see it.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace Utils.Common
{
	public static class ThreadUtils
	{
		public static bool TryWait(this Task task, TimeSpan timeout)
		{
			try
			{
				return task.Wait(timeout);
			}
			catch (Exception e)
			{
				Log.Error("Task was not finished: {0}", GenerateMessageFromException(e));
				return false;
			}
		}

		public static bool TryWait(this Task task, CancellationToken ct)
		{
			try
			{
				task.Wait(ct);
				return true;
			}
			catch (OperationCanceledException)
			{
				throw;
			}
			catch (Exception e)
			{
				Log.Error("Task was not finished: {0}", GenerateMessageFromException(e));
				return false;
			}
		}
		
		public static bool TryWait(this Task task, TimeSpan timeout, CancellationToken ct)
		{
			try
			{
				// The timeout is cast to whole milliseconds, so fractions are dropped. For
				// example, 1.9 ms waits 1 ms.
				return task.Wait((int)timeout.TotalMilliseconds, ct);
			}
			catch (OperationCanceledException)
			{
				throw;
			}
			catch (Exception e)
			{
				Log.Error("Task was not finished: {0}", GenerateMessageFromException(e));
				return false;
			}
		}

		private static string GenerateMessageFromException(Exception e)
		{
			var msgList = new List<string>();
			while (e != null)
			{
				msgList.Add($"{e.Message ?? string.Empty}\n{e.StackTrace ?? string.Empty}");
				e = e.InnerException;
			}
			if (msgList.Count <= 0)
				return null;
			// Each inner exception follows the separator, with the outermost exception first.
			return string.Join("\n\nbecause of:\n", msgList);
		}

	}
}
