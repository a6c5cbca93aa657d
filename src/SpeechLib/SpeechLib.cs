/*
 * Declares SAPI automation interfaces and the Speak flag enum for calling the speech engine
 * through COM. ISpeechVoice.GetVoices returns an ISpeechObjectTokens collection, and its Item
 * tokens can be assigned to Voice before Speak is called with a combination of
 * SpeechVoiceSpeakFlags.
 */
using System;
using System.Collections;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;


namespace SpeechLib
{
    // 
    // Enumerations:
    // 

    /// <summary>
    /// Flags used to control the behavior of the SpVoice::Speak method.
    /// </summary>
    [TypeIdentifier("c866ca3a-32f7-11d2-9602-00c04f8ee628", "SpeechLib.SpeechVoiceSpeakFlags")]
    public enum SpeechVoiceSpeakFlags
    {
        /// <summary>
        /// Each flag is a single bit, so flags combine with bitwise OR. For example, SVSFlagsAsync
        /// | SVSFPurgeBeforeSpeak = 3.
        /// </summary>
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
        /// <summary>
        /// Zero, the same value as SVSFDefault, so selecting neither parse bit means autodetect.
        /// </summary>
        SVSFParseAutodetect = 0,
        SVSFNLPMask = 64,
        /// <summary>
        /// 128 | 256 = 384, the two parse-mode bits.
        /// </summary>
        SVSFParseMask = 384,
        /// <summary>
        /// 1 + 2 + 4 + ... + 256 = 511, every defined bit up to SVSFParseSsml.
        /// </summary>
        SVSFVoiceMask = 511,
        /// <summary>
        /// -512 is the bitwise complement of 511, so it covers every bit above the voice mask.
        /// </summary>
        SVSFUnusedFlags = -512,
    }

    // 
    // Interfaces:
    // 

    [ComImport, DefaultMember("Item"), Guid("9285B776-2E7B-4BC0-B53E-580EB6FA967F")]
    [TypeIdentifier]
    public interface ISpeechObjectTokens : IEnumerable
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0)]
        [return: MarshalAs(UnmanagedType.Interface)]
        SpObjectToken Item([In] int Index);
    }
    [ComImport, Guid("269316D8-57BD-11D2-9EEE-00C04F797396"), TypeIdentifier]
    public interface ISpeechVoice
    {
        [DispId(2)]
        SpObjectToken Voice
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(2)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall), DispId(2)]
            [param: In, MarshalAs(UnmanagedType.Interface)]
            set;
        }
        [MethodImpl(MethodImplOptions.InternalCall), DispId(12)]
        int Speak([In, MarshalAs(UnmanagedType.BStr)] string Text, [In] SpeechVoiceSpeakFlags Flags = SpeechVoiceSpeakFlags.SVSFDefault);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(17)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ISpeechObjectTokens GetVoices([In, MarshalAs(UnmanagedType.BStr)] string RequiredAttributes = "", [In, MarshalAs(UnmanagedType.BStr)] string OptionalAttributes = "");
    }
}
