// Stand-in for ReactiveUI.WPF: the builder step that sets ReactiveUI up for a WPF application.
using System.Windows.Threading;
using ReactiveUI.Primitives.Concurrency;

namespace ReactiveUI.Builder
{
    public static class WpfReactiveUIBuilderExtensions
    {
        /// <summary>
        /// Registers ReactiveUI's platform services and makes the main-thread scheduler run work on the WPF
        /// dispatcher of the calling (UI) thread. A later WithMainThreadScheduler call replaces that scheduler.
        /// </summary>
        public static IReactiveUIBuilder WithWpf(this IReactiveUIBuilder builder)
        {
            var dispatcher = Dispatcher.CurrentDispatcher;
            return builder
                .WithPlatformServices()
                .WithMainThreadScheduler(new SynchronizationContextSequencer(new DispatcherSynchronizationContext(dispatcher)));
        }
    }
}
