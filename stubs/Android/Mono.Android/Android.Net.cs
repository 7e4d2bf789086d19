// Stand-in of Mono.Android's Android.Net: the content Uri type.
namespace Android.Net
{
    public abstract class Uri : Java.Lang.Object
    {
    }
}
