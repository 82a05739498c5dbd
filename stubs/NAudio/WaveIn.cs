// Stand-in for NAudio's WaveIn (these machines have no sound device): it delivers silent buffers
// of its WaveFormat at real-time pace until StopRecording, then raises RecordingStopped.
using System;

namespace NAudio.Wave
{
    public class WaveIn : StandInDevice
    {
        public WaveFormat WaveFormat { get; set; } = new WaveFormat(8000, 16, 1);

        public event EventHandler<WaveInEventArgs> DataAvailable;

        public event EventHandler<StoppedEventArgs> RecordingStopped;

        public void StartRecording()
        {
            Start();
        }

        public void StopRecording()
        {
            RequestStop();
        }

        protected override WaveFormat Format
        {
            get { return WaveFormat; }
        }

        protected override bool Transfer(int bytes)
        {
            var buffer = new byte[bytes];
            Raise(() => DataAvailable?.Invoke(this, new WaveInEventArgs(buffer, bytes)));
            return true;
        }

        protected override void OnStopped()
        {
            RecordingStopped?.Invoke(this, new StoppedEventArgs());
        }
    }
}
