/// <summary>
/// Nine transaction error codes numbered 0 to 8; SKErrorNone is the last value, 8, while zero is
/// SKErrorUnknown.
/// </summary>
public enum IOSTransactionErrorCode
{
	SKErrorUnknown = 0,
	SKErrorClientInvalid = 1,
	SKErrorPaymentCanceled = 2,
	SKErrorPaymentInvalid = 3,
	SKErrorPaymentNotAllowed = 4,
	SKErrorStoreProductNotAvailable = 5,
	SKErrorPaymentNoPurchasesToRestore = 6,
	SKErrorPaymentServiceNotInitialized = 7,
	SKErrorNone = 8,
}
