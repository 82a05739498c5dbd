// Stand-in for SAPI, the Windows speech runtime behind the SpVoice and SpFileStream COM classes,
// which these machines do not have. The voices are Debian's espeak-ng voices (see ../ESpeak.cs).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace SpeechLib
{
    public class SpObjectTokenClass : SpObjectToken
    {
        internal readonly ESpeak.Voice Voice;
        private readonly Dictionary<string, string> attributes = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        internal SpObjectTokenClass(ESpeak.Voice voice, int lcid)
        {
            Voice = voice;
            // SAPI writes the language as a hexadecimal LCID: "411" for Japanese, "409" for US English.
            attributes["Language"] = lcid.ToString("X");
            attributes["Gender"] = voice.Gender;
            attributes["Name"] = voice.Name;
        }

        public string GetAttribute(string AttributeName)
        {
            string value;
            return attributes.TryGetValue(AttributeName, out value) ? value : null;
        }
    }

    public class SpObjectTokensClass : ISpeechObjectTokens
    {
        private readonly List<SpObjectToken> tokens;

        internal SpObjectTokensClass(List<SpObjectToken> tokens)
        {
            this.tokens = tokens;
        }

        public SpObjectToken Item(int Index)
        {
            return tokens[Index];
        }

        public IEnumerator GetEnumerator()
        {
            return tokens.GetEnumerator();
        }
    }

    public class SpFileStreamClass : SpFileStream
    {
        internal string FileName;

        public void Open(string FileName, SpeechStreamFileMode FileMode = SpeechStreamFileMode.SSFMOpenForRead, bool DoEvents = false)
        {
            if (FileMode == SpeechStreamFileMode.SSFMCreate || FileMode == SpeechStreamFileMode.SSFMCreateForWrite)
            {
                File.Create(FileName).Dispose();
            }
            else if (!File.Exists(FileName))
            {
                throw new FileNotFoundException("The stream file does not exist.", FileName);
            }
            this.FileName = FileName;
        }

        public void Close()
        {
            FileName = null;
        }
    }

    public class SpVoiceClass : SpVoice
    {
        public SpObjectToken Voice { get; set; }

        public ISpeechBaseStream AudioOutputStream { get; set; }

        public int Speak(string Text, SpeechVoiceSpeakFlags Flags = SpeechVoiceSpeakFlags.SVSFDefault)
        {
            var stream = AudioOutputStream as SpFileStreamClass;
            // Without an output stream SAPI speaks to the sound card, which these machines do not have.
            if (stream != null && stream.FileName != null)
            {
                var token = Voice as SpObjectTokenClass;
                ESpeak.Speak(token != null ? token.Voice.File : "en", Text, stream.FileName);
            }
            return 1;
        }

        // Attributes are "Name=Value" pairs separated by ';'; every required one must match.
        public ISpeechObjectTokens GetVoices(string RequiredAttributes = "", string OptionalAttributes = "")
        {
            var required = (RequiredAttributes ?? "").Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries)
                .Select(pair => pair.Split('='))
                .ToList();
            var tokens = new List<SpObjectToken>();
            foreach (var voice in ESpeak.ListVoices())
            {
                int lcid;
                try
                {
                    lcid = CultureInfo.CreateSpecificCulture(voice.Language).LCID;
                }
                // Mono maps only the cultures it knows; a voice of any other language is left out.
                catch (SystemException)
                {
                    continue;
                }
                var token = new SpObjectTokenClass(voice, lcid);
                if (required.All(pair => string.Equals(token.GetAttribute(pair[0].Trim()), pair.Length > 1 ? pair[1].Trim() : "", StringComparison.OrdinalIgnoreCase)))
                {
                    tokens.Add(token);
                }
            }
            return new SpObjectTokensClass(tokens);
        }
    }
}
