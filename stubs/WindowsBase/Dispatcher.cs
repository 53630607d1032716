// Stand-in for WPF's Dispatcher (WindowsBase): Mono's lacks DispatcherOperation.GetAwaiter, and a
// Windows Forms message loop never runs Mono's Dispatcher queue. This one posts each call to the
// current thread's SynchronizationContext, the Windows Forms one once the form exists.
namespace System.Windows.Threading
{
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Threading;
    using System.Threading.Tasks;

    public sealed class Dispatcher
    {
        readonly SynchronizationContext context;

        Dispatcher(SynchronizationContext context)
        {
            this.context = context;
        }

        public static Dispatcher CurrentDispatcher => new Dispatcher(SynchronizationContext.Current ?? new SynchronizationContext());

        public DispatcherOperation BeginInvoke(Delegate method, params object[] args)
        {
            DispatcherOperation operation = new DispatcherOperation();
            context.Post(state =>
            {
                try
                {
                    method.DynamicInvoke(args);
                    operation.Completion.SetResult(null);
                }
                catch (TargetInvocationException ex)
                {
                    operation.Completion.SetException(ex.InnerException);
                }
            }, null);
            return operation;
        }
    }

    public sealed class DispatcherOperation
    {
        internal readonly TaskCompletionSource<object> Completion = new TaskCompletionSource<object>();

        public TaskAwaiter GetAwaiter() => ((Task)Completion.Task).GetAwaiter();
    }
}
