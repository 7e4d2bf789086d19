// Stand-in of Mono.Android's Javax.Crypto bindings (with .Interfaces and .Spec): the engine
// classes, Diffie-Hellman key interfaces and parameter spec the bindings name.
using Java.Security;

namespace Javax.Crypto
{
    public class Cipher : Java.Lang.Object
    {
    }

    public class KeyAgreement : Java.Lang.Object
    {
    }

    public class KeyGenerator : Java.Lang.Object
    {
    }

    public class Mac : Java.Lang.Object
    {
    }

    public class SecretKeyFactory : Java.Lang.Object
    {
    }
}

namespace Javax.Crypto.Interfaces
{
    public interface IDHKey : Android.Runtime.IJavaObject, Java.Interop.IJavaPeerable
    {
    }

    public interface IDHPrivateKey : IDHKey, IPrivateKey
    {
    }

    public interface IDHPublicKey : IDHKey, IPublicKey
    {
    }
}

namespace Javax.Crypto.Spec
{
    public class DHParameterSpec : Java.Lang.Object
    {
    }
}
