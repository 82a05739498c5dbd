// Stand-in for the speech-engine library that the editor drives (VOICEVOX, COEIROINK, LMROID and
// SAPI5 engines, and the CoeFont cloud service), which is not served and whose engines are not on
// these machines. Every engine speaks with Debian's espeak-ng (see ../ESpeak.cs).
using System;
using System.IO;
using System.Linq;
using NAudio.Wave;

namespace Speech
{
    public class SpeechEngineInfo
    {
        public string LibraryName { get; set; }     // the voice
        public string EngineName { get; set; }      // the engine family
    }

    public interface ISpeechController : IDisposable
    {
    }

    public static class SpeechController
    {
        private static readonly string[] Families = { "VOICEVOX", "COEIROINK", "LMROID", "SAPI5" };

        // Read from espeak-ng once: MakeTTSVoice asks for a controller whenever the voice changes.
        private static readonly Lazy<ESpeak.Voice[]> voices = new Lazy<ESpeak.Voice[]>(
            () => ESpeak.ListVoices().Where(v => v.Language == "ja" || v.Language.StartsWith("en")).ToArray());

        private static ESpeak.Voice[] Voices()
        {
            return voices.Value;
        }

        // espeak-ng's Japanese and English voices under each family, and the one CoeFont entry.
        public static SpeechEngineInfo[] GetAllSpeechEngine(bool reload)
        {
            var voices = Voices();
            return Families.SelectMany(family => voices.Select(v => new SpeechEngineInfo { LibraryName = v.Name, EngineName = family }))
                .Concat(new[] { new SpeechEngineInfo { LibraryName = "CoeFont", EngineName = "CoeFont" } })
                .ToArray();
        }

        public static ISpeechController GetInstance(string libraryName, string engineName)
        {
            if (libraryName == "CoeFont" && engineName == "CoeFont")
            {
                return new CoeFontController();
            }
            var voice = Voices().FirstOrDefault(v => v.Name == libraryName);
            if (voice == null)
            {
                return null;
            }
            switch (engineName)
            {
                case "VOICEVOX": return new VOICEVOXController { Voice = voice };
                case "COEIROINK": return new COEIROINKController { Voice = voice };
                case "LMROID": return new LMROIDController { Voice = voice };
                case "SAPI5": return new SAPI5Controller { Voice = voice };
            }
            return null;
        }
    }

    public abstract class EngineController : ISpeechController
    {
        internal ESpeak.Voice Voice;
        private int sampleRate;

        public void SetSampleRate(int rate)
        {
            sampleRate = rate;
        }

        // Writes the text spoken to a new temporary WAV file and returns its path.
        public virtual string Record(string text)
        {
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".wav");
            ESpeak.Speak(Voice.File, text, path);
            if (sampleRate > 0)
            {
                string spoken = path;
                path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".wav");
                using (var reader = new WaveFileReader(spoken))
                using (var resampler = new MediaFoundationResampler(reader, new WaveFormat(sampleRate, reader.WaveFormat.Channels)))
                {
                    WaveFileWriter.CreateWaveFile(path, resampler);
                }
                File.Delete(spoken);
            }
            return path;
        }

        public void Dispose()
        {
        }
    }

    public class VOICEVOXController : EngineController
    {
    }

    public class COEIROINKController : EngineController
    {
    }

    public class LMROIDController : EngineController
    {
    }

    public class SAPI5Controller : EngineController
    {
    }

    // The cloud service refuses a request without its access key, secret key and font ID.
    public class CoeFontController : EngineController
    {
        private string accessKey = "", secretKey = "", fontId = "";

        public CoeFontController()
        {
            Voice = new ESpeak.Voice { Language = "ja", File = "ja" };
        }

        public void SetAccessKey(string key)
        {
            accessKey = key ?? "";
        }

        public void SetAccessSecretKey(string key)
        {
            secretKey = key ?? "";
        }

        public void SetfontID(string id)
        {
            fontId = id ?? "";
        }

        public override string Record(string text)
        {
            if (accessKey == "" || secretKey == "" || fontId == "")
            {
                return null;
            }
            return base.Record(text);
        }
    }
}
