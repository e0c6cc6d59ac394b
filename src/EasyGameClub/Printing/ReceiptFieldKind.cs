namespace EasyGameClub.Printing
{
	/// <summary>Kind of a labelled receipt field (ReceiptField).</summary>
	internal enum ReceiptFieldKind
	{
		Session,
		VoucherNumber,
		PaymentItem,
		Blank,
		UserName,
		MachineNumber,
		Address,
		CardNumber,
		Branch,
		CardBalance,
		AmountDue,
		RefundAmount,
		PreviousBalance
	}
}
