/*
 * Publishes general messages through a reactive subject and signals database reloads through an
 * event.
 */
namespace TradeDiary.Framework.ServiceModel
{
    using System;
    using System.Reactive.Subjects;
    using Autofac;

    public interface IMessagingService
    {
        ISubject<GeneralMessage> GeneralMessages { get; }

        event EventHandler<EventArgs> DatabaseReload;

        void DatabaseReloaded();
    }
}
