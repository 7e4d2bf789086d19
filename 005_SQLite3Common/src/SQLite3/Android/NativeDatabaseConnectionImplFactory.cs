/*
 * Exposes a single lazily created factory whose one NativeDatabaseConnectionImpl is returned to
 * every caller through the common factory interface.
 */
using System;
  
  namespace SQLite3.Android
  {
    public static class NativeDatabaseConnectionImplFactory
    {
        public static Common.INativeDatabaseConnectionImplFactory Factory { get { return factoryImpl.Value; } }

        #region Nested types

        private sealed  class FactoryImpl: Common.INativeDatabaseConnectionImplFactory
        {
            /// <summary>
            /// This is an explicit implementation, so the property is reachable only through the
            /// interface type.
            /// </summary>
            Common.INativeDatabaseConnectionImpl Common.INativeDatabaseConnectionImplFactory.NativeDatabaseConnectionImpl
            {
                get { return nativeDbConnectionImpl; }
            }

            #region Fields

            private readonly Common.INativeDatabaseConnectionImpl nativeDbConnectionImpl = new NativeDatabaseConnectionImpl();

            #endregion

        }
  
        #endregion

        #region Fields
  
        /// <summary>
        /// Lazy's default mode builds FactoryImpl only once, even when several threads read Factory
        /// for the first time together.
        /// </summary>
        private static readonly Lazy<FactoryImpl> factoryImpl = new Lazy<FactoryImpl>(() => new FactoryImpl());
  
        #endregion
    }
  }
