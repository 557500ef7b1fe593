namespace TradeDiary
{
    /// <summary>
    /// Answer chosen when the account ID in a statement differs from the stored one.
    /// </summary>
    public enum AccountIDResult
    {
        /// <summary>
        /// DO nothing, leave current value
        /// </summary>
        Ignore,

        /// <summary>
        /// AccountID not found
        /// </summary>
        None,

        /// <summary>
        /// Update AccountID
        /// </summary>
        Update,

        /// <summary>
        /// Create a new account
        /// </summary>
        CreateNewAccount,

        /// <summary>
        /// Create a new account and apply for all
        /// </summary>
        CreateNewForAll,
    }
}
