// Stand-in support: the speech stand-ins (SAPI under stubs/SAPI, the Speech engines under
// stubs/Speech) speak with Debian's espeak-ng. This file lists its voices and runs it.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Text;

internal static class ESpeak
{
    internal class Voice
    {
        public string Language;     // e.g. "ja", "en-us"
        public string Gender;       // "Male" or "Female"
        public string Name;         // e.g. "Japanese", "English_(America)"
        public string File;         // e.g. "jpx/ja", what -v takes
    }

    private static string Run(string arguments)
    {
        var info = new ProcessStartInfo("espeak-ng", arguments)
        {
            UseShellExecute = false,
            RedirectStandardOutput = true,
            RedirectStandardError = true,
            StandardOutputEncoding = Encoding.UTF8
        };
        using (var process = Process.Start(info))
        {
            string output = process.StandardOutput.ReadToEnd();
            string error = process.StandardError.ReadToEnd();
            process.WaitForExit();
            if (process.ExitCode != 0)
            {
                throw new InvalidOperationException("espeak-ng: " + error);
            }
            return output;
        }
    }

    // `espeak-ng --voices` prints "Pty Language Age/Gender VoiceName File Other Languages".
    public static List<Voice> ListVoices()
    {
        var voices = new List<Voice>();
        string[] lines = Run("--voices").Split('\n');
        for (int i = 1; i < lines.Length; i++)
        {
            string[] columns = lines[i].Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
            if (columns.Length < 5)
            {
                continue;
            }
            voices.Add(new Voice
            {
                Language = columns[1],
                Gender = columns[2].EndsWith("F") ? "Female" : "Male",
                Name = columns[3],
                File = columns[4]
            });
        }
        return voices;
    }

    // Writes the text spoken by the voice to a WAV file (16-bit mono PCM at espeak-ng's rate).
    public static void Speak(string voiceFile, string text, string wavePath)
    {
        string textFile = Path.GetTempFileName();
        try
        {
            System.IO.File.WriteAllText(textFile, text ?? "", new UTF8Encoding(false));
            Run(string.Format("-v \"{0}\" -b 1 -f \"{1}\" -w \"{2}\"", voiceFile, textFile, wavePath));
        }
        finally
        {
            System.IO.File.Delete(textFile);
        }
    }
}
