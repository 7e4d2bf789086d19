// Stand-in of Mono.Android's Org.Json binding: the JSON object type the bindings name.
namespace Org.Json
{
    public class JSONObject : Java.Lang.Object
    {
    }
}
