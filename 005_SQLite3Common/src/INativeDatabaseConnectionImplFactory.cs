/*
 * Hands out the platform's native connection implementation.
 */
namespace SQLite3.Common
  {
    public interface INativeDatabaseConnectionImplFactory
    {
        INativeDatabaseConnectionImpl NativeDatabaseConnectionImpl { get; }
    }
  }
