using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace Caltavia.Common
{
    /// <summary>An acccount</summary>
    [DataContract]
    public sealed class Account
    {
        /// <summary>The username</summary>
        [DataMember]
        public string Username { get; set; }

        /// <summary>The account properties</summary>
        [DataMember]
        public Dictionary<string, string> Properties
        {
            get { return properties; }
            // The setter copies the entries into the owned dictionary instead of keeping the
            // caller's instance. Later changes to the passed dictionary are therefore not seen,
            // and the getter always returns the same instance.
            set
            {
                // Assigning null leaves the account with an empty property set rather than a null
                // one.
                properties.Clear();

                if (value != null)
                {
                    foreach (string key in value.Keys)
                    {
                        properties.Add(key, value[key]);
                    }
                }
            }
        }

        /// <summary>Contains the actual properties</summary>
        [IgnoreDataMember]
        private readonly Dictionary<string, string> properties = new Dictionary<string, string>();

        /// <summary>Default constructor</summary>
        public Account()
          : this(string.Empty)
        {
        }

        /// <summary>Creates an account with given username</summary>
        /// <param name="username">The username</param>
        public Account(string username)
          : this(username, null)
        {
        }

        /// <summary>Creates an account with given username and properties</summary>
        /// <param name="username">The username</param>
        /// <param name="properties">The properties</param>
        public Account(string username, IDictionary<string, string> properties)
        {
            Username = username;
            // A private copy is made here, and the setter copies it again into the owned
            // dictionary.
            Properties = properties?.ToDictionary(p => p.Key, p => p.Value) ?? new Dictionary<string, string>();
        }

        /// <summary>Gets a string description of entity containing username and properties</summary>
        /// <returns>
        /// A string description
        /// </returns>
        public override string ToString()
        {
            return "Username=" + Username + ", Properties=[" + string.Join(", ", Properties.Select(p => p.Key + "=" + p.Value)) + "]]";
        }
    }
}
