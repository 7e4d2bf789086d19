// Stand-in of Mono.Android's Java.Math binding: the big integer type the bindings name.
namespace Java.Math
{
    public class BigInteger : Java.Lang.Object
    {
    }
}
