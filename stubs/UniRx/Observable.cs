// Stand-in for UniRx's Observable, not the library itself: System.Reactive does the Rx work, the frame pump the main-thread parts.
using System;
using System.Collections;
using System.Threading;
using System.Reactive.Disposables;
using UnityEngine;
using Rx = System.Reactive.Linq.Observable;

namespace UniRx
{
    public static class Observable
    {
        public static IObservable<T> Create<T>(Func<IObserver<T>, IDisposable> subscribe)
        {
            return Rx.Create(subscribe);
        }

        // Runs at once on the thread pool; the result is kept for late subscribers.
        public static IObservable<T> Start<T>(Func<T> function)
        {
            return Rx.Start(function);
        }

        public static IObservable<Unit> Start(Action action)
        {
            return Rx.Select(Rx.Start(action), _ => Unit.Default);
        }

        // On the main thread time is counted in frames with Time.deltaTime; off it (no frame loop to wait for) in real time.
        public static IObservable<long> Timer(TimeSpan dueTime)
        {
            return Rx.Defer(() => MainThread.IsCurrent ? FrameTimer(dueTime, null) : Rx.Timer(dueTime));
        }

        public static IObservable<long> Interval(TimeSpan period)
        {
            return Rx.Defer(() => MainThread.IsCurrent ? FrameTimer(period, period) : Rx.Interval(period));
        }

        private static IObservable<long> FrameTimer(TimeSpan dueTime, TimeSpan? period)
        {
            return Rx.Create<long>(observer =>
            {
                var elapsed = 0f;
                var next = (float)dueTime.TotalSeconds;
                var count = 0L;
                return MainThread.EveryFrame(() =>
                {
                    elapsed += Time.deltaTime;
                    if (elapsed < next)
                        return true;
                    observer.OnNext(count++);
                    if (period == null)
                    {
                        observer.OnCompleted();
                        return false;
                    }
                    next = Math.Max(next + (float)period.Value.TotalSeconds, elapsed);
                    return true;
                });
            });
        }

        public static IObservable<long> EveryUpdate()
        {
            return Rx.Create<long>(observer =>
            {
                var count = 0L;
                return MainThread.EveryFrame(() =>
                {
                    observer.OnNext(count++);
                    return true;
                });
            });
        }

        // The coroutine runs on the main thread and stops at its next step once the subscription is disposed.
        public static IObservable<T> FromCoroutine<T>(Func<IObserver<T>, CancellationToken, IEnumerator> coroutine)
        {
            return Rx.Create<T>(observer =>
            {
                var cancel = new CancellationDisposable();
                void Run()
                {
                    if (!cancel.IsDisposed)
                        MainThread.CoroutineHost.StartCoroutine(Steps(coroutine(observer, cancel.Token), cancel.Token));
                }
                if (MainThread.IsCurrent)
                    Run();
                else
                    MainThread.Post(Run);
                return cancel;
            });
        }

        private static IEnumerator Steps(IEnumerator routine, CancellationToken token)
        {
            while (!token.IsCancellationRequested && routine.MoveNext())
                yield return routine.Current;
        }

        public static IObservable<T> ObserveOnMainThread<T>(this IObservable<T> source)
        {
            return Rx.Create<T>(observer =>
            {
                var stop = new BooleanDisposable();
                void Post(Action action) => MainThread.Post(() =>
                {
                    if (!stop.IsDisposed)
                        action();
                });
                var subscription = global::System.ObservableExtensions.Subscribe(source,
                    x => Post(() => observer.OnNext(x)),
                    e => Post(() => observer.OnError(e)),
                    () => Post(observer.OnCompleted));
                return new CompositeDisposable(stop, subscription);
            });
        }

        public static IObservable<T> ObserveOn<T>(this IObservable<T> source, IScheduler scheduler)
        {
            return Rx.ObserveOn(source, ((Scheduler.RxScheduler)scheduler).Inner);
        }

        public static IObservable<T> SubscribeOn<T>(this IObservable<T> source, IScheduler scheduler)
        {
            return Rx.SubscribeOn(source, ((Scheduler.RxScheduler)scheduler).Inner);
        }

        // Completes once the GameObject is destroyed (checked at each frame start).
        public static IObservable<T> TakeUntilDestroy<T>(this IObservable<T> source, GameObject target)
        {
            return Rx.TakeUntil(source, Rx.Create<Unit>(observer => MainThread.EveryFrame(() =>
            {
                if (target != null)
                    return true;
                observer.OnNext(Unit.Default);
                return false;
            })));
        }

        public static IObservable<TR> Select<T, TR>(this IObservable<T> source, Func<T, TR> selector)
        {
            return Rx.Select(source, selector);
        }

        // Subscribes to the next observable with the source's last value; an empty source completes empty.
        public static IObservable<TR> ContinueWith<T, TR>(this IObservable<T> source, Func<T, IObservable<TR>> selector)
        {
            return Rx.SelectMany(Rx.TakeLast(source, 1), selector);
        }

        // Real-time timeout on the thread pool (System.TimeoutException).
        public static IObservable<T> Timeout<T>(this IObservable<T> source, TimeSpan dueTime)
        {
            return Rx.Timeout(source, dueTime);
        }

        public static IObservable<T> CatchIgnore<T, TException>(this IObservable<T> source, Action<TException> errorAction)
            where TException : Exception
        {
            return Rx.Catch(source, (TException e) =>
            {
                errorAction(e);
                return Rx.Empty<T>();
            });
        }

        // Reports each TException to onError (which may rethrow to stop), then subscribes again after delay,
        // retryCount tries in all; the last error goes on to the subscriber.
        public static IObservable<T> OnErrorRetry<T, TException>(this IObservable<T> source, Action<TException> onError, int retryCount, TimeSpan delay)
            where TException : Exception
        {
            return Rx.Defer(() =>
            {
                var tries = 1;
                IObservable<T> attempt = null;
                attempt = Rx.Catch(source, (TException e) =>
                {
                    onError(e);
                    return tries++ < retryCount ? Rx.SelectMany(Timer(delay), _ => attempt) : Rx.Throw<T>(e);
                });
                return attempt;
            });
        }

        public static T Wait<T>(this IObservable<T> source)
        {
            return Rx.Wait(source);
        }
    }
}
