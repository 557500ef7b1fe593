/*
 * Returns an IDisposable, so a transaction's scope can be bounded with a using block.
 */
namespace TradeDiary.Framework.ServiceModel
{
    using System;
    using Autofac;

    public interface IDatabaseTransactionService
    {
        IDisposable Transaction();
    }
}
