// Stand-in for NAudio's WaveOut (these machines have no sound device): it reads its source at
// real-time pace and discards the audio, so the position advances and PlaybackStopped comes at the
// end of the source or after Stop.
using System;

namespace NAudio.Wave
{
    public class WaveOut : StandInDevice
    {
        private IWaveProvider source;
        private long position;

        public int DeviceNumber { get; set; }

        public int DesiredLatency { get; set; } = 300;

        public PlaybackState PlaybackState { get; private set; } = PlaybackState.Stopped;

        public WaveFormat OutputWaveFormat
        {
            get { return source.WaveFormat; }
        }

        public event EventHandler<StoppedEventArgs> PlaybackStopped;

        public void Init(IWaveProvider waveProvider)
        {
            source = waveProvider;
        }

        public void Play()
        {
            PlaybackState = PlaybackState.Playing;
            Start();
        }

        public void Stop()
        {
            RequestStop();
        }

        // Bytes played so far.
        public long GetPosition()
        {
            return System.Threading.Interlocked.Read(ref position);
        }

        protected override WaveFormat Format
        {
            get { return source.WaveFormat; }
        }

        protected override bool Transfer(int bytes)
        {
            var buffer = new byte[bytes];
            int read = source.Read(buffer, 0, bytes);
            System.Threading.Interlocked.Add(ref position, read);
            return read == bytes;
        }

        protected override void OnStopped()
        {
            PlaybackState = PlaybackState.Stopped;
            PlaybackStopped?.Invoke(this, new StoppedEventArgs());
        }
    }
}
