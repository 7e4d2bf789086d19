// Stand-in of Mono.Android's Android.Util: the units of a text size.
namespace Android.Util
{
    public enum ComplexUnitType
    {
        Px = 0,
        Dip = 1,
        Sp = 2,
    }
}
