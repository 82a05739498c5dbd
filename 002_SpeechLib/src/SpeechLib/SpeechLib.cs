/*
 * Declares the COM interfaces of the SAPI automation library that the console tool uses to pick a
 * voice and speak text into a wave file. SpVoice and SpFileStream carry CoClass attributes, so
 * `new` on either one creates the COM object. An SpFileStream, being an ISpeechBaseStream, can be
 * assigned to ISpeechVoice.AudioOutputStream so that Speak writes into it. GetVoices returns
 * ISpeechObjectTokens, whose enumerator yields SpObjectToken entries that are read through
 * GetAttribute. Each member is dispatched through COM by its DispId.
 */
using System;
using System.Collections;
using System.Diagnostics.CodeAnalysis;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace SpeechLib
{
    [ComImport]
    [Guid("AF67F125-AB39-4E93-B4A2-CC2E66E182A7")]
    [TypeIdentifier]
    public interface ISpeechFileStream : ISpeechBaseStream
    {
        /// <summary>
        /// FileMode defaults to read, so a caller writing audio must pass a create mode, as the
        /// tool does with SSFMCreateForWrite (3).
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(100)]
        void Open([MarshalAs(UnmanagedType.BStr), In] string FileName, [In] SpeechStreamFileMode FileMode = SpeechStreamFileMode.SSFMOpenForRead, [In] bool DoEvents = false);

        [DispId(101)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Close();
    }

    [ComImport]
    [DefaultMember("Item")]
    [Guid("9285B776-2E7B-4BC0-B53E-580EB6FA967F")]
    [TypeIdentifier]
    public interface ISpeechObjectTokens : IEnumerable
    {
        /// <summary>
        /// DispId 0 is the COM default member, matching DefaultMember("Item"), so Index picks one
        /// token of the collection.
        /// </summary>
        [DispId(0)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        SpObjectToken Item([In] int Index);

        /// <summary>
        /// DispId -4 is the standard new-enumerator id; the custom marshaler wraps the returned COM
        /// enumerator as an IEnumerator, which is what lets foreach walk the voice tokens.
        /// </summary>
        [DispId(-4)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new IEnumerator GetEnumerator();
    }

    [ComImport]
    [TypeIdentifier]
    [Guid("269316D8-57BD-11D2-9EEE-00C04F797396")]
    public interface ISpeechVoice
    {
        /// <summary>
        /// Getter and setter share DispId 2; assigning a token taken from GetVoices changes the
        /// voice used by later Speak calls.
        /// </summary>
        [DispId(2)]
        SpObjectToken Voice
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(2)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(2)]
            [param: MarshalAs(UnmanagedType.Interface), In]
            set;
        }

        /// <summary>
        /// Speak writes its audio to whatever stream is set here, so it has to be assigned before
        /// Speak is called.
        /// </summary>
        [DispId(4)]
        ISpeechBaseStream AudioOutputStream
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(4)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(4)]
            [param: MarshalAs(UnmanagedType.Interface), In]
            set;
        }

        [DispId(12)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int Speak([MarshalAs(UnmanagedType.BStr), In] string Text, [In] SpeechVoiceSpeakFlags Flags = SpeechVoiceSpeakFlags.SVSFDefault);

        /// <summary>
        /// RequiredAttributes filters the returned tokens, for example "gender=male" in the tool.
        /// </summary>
        [DispId(17)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ISpeechObjectTokens GetVoices([MarshalAs(UnmanagedType.BStr), In] string RequiredAttributes = "", [MarshalAs(UnmanagedType.BStr), In] string OptionalAttributes = "");
    }
    /// <summary>
    /// The base of every SAPI stream; the voice writes its audio into the one set as
    /// AudioOutputStream.
    /// </summary>
    [ComImport]
    [Guid("6450336F-7D49-4CED-8097-49D6DEE37294")]
    [TypeIdentifier]
    public interface ISpeechBaseStream
    {
    }

    /// <summary>
    /// A voice token, as listed by GetVoices; attributes such as Language (a hex LCID, "411" for
    /// Japanese), Gender and Name are read by name.
    /// </summary>
    [ComImport]
    [Guid("C74A3ADC-B727-4500-A84A-B526721C8B8C")]
    [TypeIdentifier]
    public interface SpObjectToken
    {
        [DispId(6)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetAttribute([MarshalAs(UnmanagedType.BStr), In] string AttributeName);
    }

    /// <summary>
    /// Shares ISpeechVoice's GUID; the CoClass attribute makes `new SpVoice()` create an
    /// SpVoiceClass object and return it as this interface.
    /// </summary>
    [ComImport]
    [Guid("269316D8-57BD-11D2-9EEE-00C04F797396")]
    [CoClass(typeof(SpVoiceClass))]
    public interface SpVoice : ISpeechVoice
    {
    }

    /// <summary>
    /// Same pattern as SpVoice: `new SpFileStream()` creates an SpFileStreamClass object that is
    /// used through ISpeechFileStream.
    /// </summary>
    [ComImport]
    [Guid("AF67F125-AB39-4E93-B4A2-CC2E66E182A7")]
    [CoClass(typeof(SpFileStreamClass))]
    public interface SpFileStream : ISpeechFileStream
    {
    }
}
