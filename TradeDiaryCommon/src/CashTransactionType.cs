namespace TradeDiary.Common
{
    /// <summary>
    /// Value 1 is not used; keep existing numbers stable, since they may be stored.
    /// </summary>
    public enum CashTransactionType
    {
        Deposit = 0,
        Withdraw = 2,
        InterestPaid = 3,
        InterestReceived = 4,
        Dividend = 5,
        PaymentInLieuDividend = 6,
        OtherFee = 7,
        Tax = 8,
        Swap = 9,
        Bonus = 10,
        Adjustment = 11,
        BondInterestPaid = 12,
        BondInterestReceived = 13,
        /// <summary>
        /// Generic fee from IB statement
        /// </summary>
        Fee = 14,
        /// <summary>
        /// Dont known used in IB statement... probably used in futures contracts
        /// </summary>
        CashSettlement = 15,
        /// <summary>
        /// New members continue the numbering after existing ones.
        /// </summary>
        AdvisorFees = 16,
        /// <summary>
        /// Received from fund distributions
        /// </summary>
        Distribution = 17,
        WithholdingTax = 18,
        SalesTax = 19,
    }
}
