/*
 * Enumerations passed to SAPI calls, with file modes for SpFileStream.Open and flag bits for
 * ISpeechVoice.Speak, each matched by the GUID and name in its TypeIdentifier.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace SpeechLib
{
    [TypeIdentifier("c866ca3a-32f7-11d2-9602-00c04f8ee628", "SpeechLib.SpeechStreamFileMode")]
    public enum SpeechStreamFileMode
    {
        SSFMOpenForRead = 0,
        SSFMOpenReadWrite = 1,
        SSFMCreate = 2,
        SSFMCreateForWrite = 3
    }

    [TypeIdentifier("c866ca3a-32f7-11d2-9602-00c04f8ee628", "SpeechLib.SpeechVoiceSpeakFlags")]
    public enum SpeechVoiceSpeakFlags
    {
        SVSFDefault = 0,
        SVSFlagsAsync = 1,
        SVSFPurgeBeforeSpeak = 2,
        SVSFIsFilename = 4,
        SVSFIsXML = 8,
        SVSFIsNotXML = 16,
        SVSFPersistXML = 32,
        SVSFNLPSpeakPunc = 64,
        SVSFParseSapi = 128,
        SVSFParseSsml = 256,
        SVSFParseAutodetect = 0,
        SVSFNLPMask = 64,
        /// <summary>
        /// Masks are unions of flags: 384 = 128 + 256, and 511 covers every bit from 1 to 256;
        /// SVSFUnusedFlags is -512, the complement of 511.
        /// </summary>
        SVSFParseMask = 384,
        SVSFVoiceMask = 511,
        SVSFUnusedFlags = -512
    }
}
