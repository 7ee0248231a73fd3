// Stand-in for Unity IAP's PurchaseFailureReason (UnityEngine.Purchasing): the reasons the game reads
// or the stand-in gives.
namespace UnityEngine.Purchasing
{
    public enum PurchaseFailureReason
    {
        PurchaseUnavailable,
        DuplicateTransaction
    }
}
