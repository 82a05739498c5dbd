// Stand-in support for the sound devices WaveOut and WaveIn (NAudio drives them through winmm.dll;
// these machines have no sound device). A device of this kind moves its audio at real-time pace on
// a thread of its own and raises its events on the synchronization context it was created on, as
// NAudio's window-callback devices do.
using System;
using System.Diagnostics;
using System.Threading;

namespace NAudio.Wave
{
    public abstract class StandInDevice : IDisposable
    {
        private readonly SynchronizationContext context = SynchronizationContext.Current;
        private Thread worker;
        private volatile bool stopRequested;

        // Moves the given number of bytes; false when there is nothing more to move.
        protected abstract bool Transfer(int bytes);

        protected abstract WaveFormat Format { get; }

        protected abstract void OnStopped();

        protected void Start()
        {
            if (worker != null)
            {
                return;
            }
            stopRequested = false;
            worker = new Thread(Run) { IsBackground = true };
            worker.Start();
        }

        protected void RequestStop()
        {
            stopRequested = true;
        }

        private void Run()
        {
            var clock = Stopwatch.StartNew();
            long moved = 0;
            int block = Format.BlockAlign;
            while (!stopRequested)
            {
                long due = (long)(clock.Elapsed.TotalSeconds * Format.AverageBytesPerSecond) / block * block;
                if (due > moved && !Transfer((int)(due - moved)))
                {
                    break;
                }
                moved = Math.Max(moved, due);
                Thread.Sleep(20);
            }
            worker = null;
            Raise(OnStopped);
        }

        protected void Raise(Action action)
        {
            if (context != null)
            {
                context.Post(state => action(), null);
            }
            else
            {
                action();
            }
        }

        public void Dispose()
        {
            Thread running = worker;
            stopRequested = true;
            if (running != null && running != Thread.CurrentThread)
            {
                running.Join();
            }
        }
    }
}
