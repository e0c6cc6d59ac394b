namespace pKrAg7xLCupKuN1c9Xq
{
	/// <summary>Kind of a labelled receipt field (l8tEtXx9QKVFyYLkXeR).</summary>
	internal enum cwB12Hx0qjQZ6G3d1yR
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
