// Stand-in of Mono.Android's Java.IO binding: the serializable marker the bindings name.
using Android.Runtime;
using Java.Interop;

namespace Java.IO
{
    public interface ISerializable : IJavaObject, IJavaPeerable
    {
    }
}

namespace Java.IO
{
    public class IOException : Java.Lang.Exception
    {
        public IOException(string detailMessage) : base(detailMessage)
        {
        }
    }
}
