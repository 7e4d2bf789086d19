using System.Threading.Tasks;

namespace Caltavia.Common
{
    /// <summary>
    /// The app's side of certificate validation: reports a trust failure for an address.
    /// </summary>
    public interface IRemoteCertificateValidatorImpl
    {
        Task PlaceSecurityEchoCallForAddress(string address, string host);
    }
}
