/*
 * Registers MessagingService as the IMessagingService implementation in an Autofac container, with
 * one instance shared per lifetime scope.
 */
using Autofac;
using TradeDiary.Framework.ServiceModel;

namespace TradeDiary.Database.Extensibility
{
    public class DatabaseExtensibilityServiceRegistry : Module
    {
        protected override void Load(ContainerBuilder builder)
        {
            builder.RegisterType<MessagingService>().As<IMessagingService>().InstancePerLifetimeScope();
        }
    }
}
