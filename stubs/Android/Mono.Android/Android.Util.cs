// Stand-in of Mono.Android's Android.Util: a map from int keys to Java objects.
namespace Android.Util
{
    public class SparseArray : Java.Lang.Object
    {
    }
}
