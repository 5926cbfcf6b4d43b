// Stand-in for Mono.Android's Android.Runtime namespace (Android does not run here): the calendar
// renderers import it but use nothing from it.
namespace Android.Runtime
{
    public enum JniHandleOwnership
    {
        DoNotTransfer = 0,
        TransferLocalRef = 1,
        TransferGlobalRef = 2
    }
}
