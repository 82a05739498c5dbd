// Stand-in for NAudio's MediaFoundationResampler, which needs Windows Media Foundation. It turns a
// PCM source into 16-bit PCM of the requested rate and channel count with NAudio.Core's channel
// conversion and WDL resampler.
using System;
using NAudio.Wave.SampleProviders;

namespace NAudio.Wave
{
    public class MediaFoundationResampler : IWaveProvider, IDisposable
    {
        private readonly IWaveProvider output;

        public MediaFoundationResampler(IWaveProvider sourceProvider, WaveFormat outputFormat)
        {
            ISampleProvider samples = sourceProvider.ToSampleProvider();
            if (samples.WaveFormat.Channels == 1 && outputFormat.Channels == 2)
            {
                samples = new MonoToStereoSampleProvider(samples);
            }
            else if (samples.WaveFormat.Channels == 2 && outputFormat.Channels == 1)
            {
                samples = new StereoToMonoSampleProvider(samples);
            }
            if (samples.WaveFormat.SampleRate != outputFormat.SampleRate)
            {
                samples = new WdlResamplingSampleProvider(samples, outputFormat.SampleRate);
            }
            output = new SampleToWaveProvider16(samples);
        }

        // Media Foundation's quality (1 to 60); the WDL resampler has a single quality.
        public int ResamplerQuality { get; set; } = 60;

        public WaveFormat WaveFormat
        {
            get { return output.WaveFormat; }
        }

        public int Read(byte[] buffer, int offset, int count)
        {
            return output.Read(buffer, offset, count);
        }

        public void Dispose()
        {
        }
    }
}
