// Stand-in of Mono.Android's Org.Json binding: a JSON object holding named values.
using System.Collections.Generic;

namespace Org.Json
{
    public class JSONObject : Java.Lang.Object
    {
        private readonly Dictionary<string, object> values = new Dictionary<string, object>();

        public JSONObject Put(string name, string value) => PutValue(name, value);

        public JSONObject Put(string name, int value) => PutValue(name, value);

        private JSONObject PutValue(string name, object value)
        {
            if (name == null)
                throw new JSONException("Names must be non-null");
            values[name] = value;
            return this;
        }
    }

    public class JSONException : Java.Lang.Exception
    {
        public JSONException(string message) : base(message)
        {
        }
    }
}
