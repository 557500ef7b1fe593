/*
 * Offers two notification channels: a DatabaseReload event fired by calling DatabaseReloaded, and
 * one Subject, created with the object, through which GeneralMessage values are both published and
 * received.
 */
using System;
using System.Reactive.Subjects;
using TradeDiary.Database.Extensibility.Model;

namespace TradeDiary.Framework.ServiceModel
{
    public class MessagingService : IMessagingService
    {
        public event EventHandler<EventArgs>                    DatabaseReload;

        public ISubject<GeneralMessage>                         GeneralMessages { get; private set; } = new Subject<GeneralMessage>();

        public void                                             DatabaseReloaded()
        {
            // Raised only when someone has subscribed.
            DatabaseReload?.Invoke(this, EventArgs.Empty);
        }
    }
}
