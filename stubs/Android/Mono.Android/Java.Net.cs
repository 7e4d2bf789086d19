// Stand-in of Mono.Android's Java.Net binding: the address type the bindings name.
namespace Java.Net
{
    public class InetAddress : Java.Lang.Object
    {
    }
}
