// Stand-in of Unity IAP (UnityEngine.Purchasing): a billing service that these machines lack.
namespace UnityEngine.Purchasing
{
    public enum PurchaseProcessingResult { Complete, Pending }
}

namespace UnityEngine.Purchasing.Extension
{
    public interface IStore { }
}
