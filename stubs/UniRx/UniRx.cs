// Stand-in for UniRx's small types (Unit, IScheduler, Scheduler, Disposable, Subscribe), not the library itself.
using System;

namespace UniRx
{
    public readonly struct Unit
    {
        public static readonly Unit Default = new Unit();
    }

    public interface IScheduler
    {
    }

    public static class Scheduler
    {
        public static readonly IScheduler ThreadPool = new RxScheduler(System.Reactive.Concurrency.ThreadPoolScheduler.Instance);

        internal sealed class RxScheduler : IScheduler
        {
            public readonly System.Reactive.Concurrency.IScheduler Inner;

            public RxScheduler(System.Reactive.Concurrency.IScheduler inner)
            {
                Inner = inner;
            }
        }
    }

    public static class Disposable
    {
        public static readonly IDisposable Empty = System.Reactive.Disposables.Disposable.Empty;
    }

    // Without onError, an error is thrown on the thread that delivers it (the frame pump logs it).
    public static class ObservableExtensions
    {
        public static IDisposable Subscribe<T>(this IObservable<T> source, Action<T> onNext)
        {
            return global::System.ObservableExtensions.Subscribe(source, onNext);
        }

        public static IDisposable Subscribe<T>(this IObservable<T> source, Action<T> onNext, Action<Exception> onError)
        {
            return global::System.ObservableExtensions.Subscribe(source, onNext, onError);
        }
    }
}
