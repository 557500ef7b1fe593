/*
 * Checks that the extensibility Autofac module registers MessagingService as IMessagingService
 * with one instance per lifetime scope, and that the message stream delivers whatever is pushed
 * into it to its subscribers. It also checks that DatabaseReloaded raises DatabaseReload with the
 * service as the sender.
 */
using System;
using System.Collections.Generic;
using Autofac;
using TradeDiary.Database.Extensibility;
using TradeDiary.Framework.ServiceModel;

namespace TradeDiary.Tests
{
    public class MessagingTests
    {
        private static IContainer Container()
        {
            var builder = new ContainerBuilder();
            builder.RegisterModule(new DatabaseExtensibilityServiceRegistry());
            return builder.Build();
        }

        [Fact]
        public void ModuleGivesOneMessagingServicePerScopeThatDeliversMessages()
        {
            using (var container = Container())
            using (var scope = container.BeginLifetimeScope())
            using (var otherScope = container.BeginLifetimeScope())
            {
                var messaging = scope.Resolve<IMessagingService>();
                Assert.IsType<MessagingService>(messaging);
                Assert.Same(messaging, scope.Resolve<IMessagingService>());
                // Repeated resolves within one scope return the same instance, while another scope
                // gets its own.
                Assert.NotSame(messaging, otherScope.Resolve<IMessagingService>());

                var received = new List<GeneralMessage>();
                messaging.GeneralMessages.Subscribe(received.Add);
                messaging.GeneralMessages.OnNext(GeneralMessage.ClosingDatabase);
                Assert.Equal(new[] { GeneralMessage.ClosingDatabase }, received);
            }
        }

        [Fact]
        public void DatabaseReloadedRaisesTheEventAndNeedsNoSubscriber()
        {
            using (var container = Container())
            {
                var messaging = container.Resolve<IMessagingService>();
                // Called before any handler is attached, DatabaseReloaded must not throw.
                messaging.DatabaseReloaded();

                object sender = null;
                messaging.DatabaseReload += (s, e) => sender = s;
                messaging.DatabaseReloaded();
                Assert.Same(messaging, sender);
            }
        }
    }
}
