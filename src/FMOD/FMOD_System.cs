/*
 * Managed-side declarations for calling the FMOD audio library: capability flags, a CD
 * table-of-contents struct laid out for marshaling, callback delegate signatures, and enums naming
 * DSP effect parameters and channel options. Most enum values are set explicitly, so an entry's
 * number, not its position, decides what it means. Nothing here holds state or runs logic; the
 * types only fix shapes and values.
 */
namespace FMOD
{
    using global::System;
    using global::System.Runtime.InteropServices;
    using global::System.Text;

    /// <summary>
    /// Bit flags: each nonzero value is a distinct power of two, so capabilities combine with
    /// bitwise OR, e.g. HARDWARE | OUTPUT_MULTICHANNEL gives 5.
    /// </summary>
    public enum CAPS
    {
        HARDWARE = 1,
        HARDWARE_EMULATED = 2,
        NONE = 0,
        OUTPUT_FORMAT_PCM16 = 0x10,
        OUTPUT_FORMAT_PCM24 = 0x20,
        OUTPUT_FORMAT_PCM32 = 0x40,
        OUTPUT_FORMAT_PCM8 = 8,
        OUTPUT_FORMAT_PCMFLOAT = 0x80,
        OUTPUT_MULTICHANNEL = 4,
        REVERB_LIMITED = 0x2000
    }

    /// <summary>
    /// Sequential ANSI layout; each array is marshaled inline as exactly 100 ints, so the native
    /// size stays fixed whatever numtracks holds.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet=CharSet.Ansi)]
    public struct CDTOC
    {
        public int numtracks;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst=100)]
        public int[] min;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst=100)]
        public int[] sec;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst=100)]
        public int[] frame;
    }

    public delegate float CB_3D_ROLLOFFCALLBACK(IntPtr channelraw, float distance);

    /// <summary>
    /// Both values are negative, so they cannot collide with any non-negative index.
    /// </summary>
    public enum CHANNELINDEX
    {
        FREE = -1,
        REUSE = -2
    }

    public delegate RESULT CHANNEL_CALLBACK(IntPtr channelraw, CHANNEL_CALLBACKTYPE type, IntPtr commanddata1, IntPtr commanddata2);

    /// <summary>
    /// MAX equals the count of the four kinds before it, 0 to 3.
    /// </summary>
    public enum CHANNEL_CALLBACKTYPE
    {
        END = 0,
        MAX = 4,
        OCCLUSION = 3,
        SYNCPOINT = 2,
        VIRTUALVOICE = 1
    }

    public enum DELAYTYPE
    {
        DSPCLOCK_END = 2,
        DSPCLOCK_PAUSE = 3,
        DSPCLOCK_START = 1,
        END_MS = 0,
        MAX = 4
    }

    /// <summary>
    /// Members are listed alphabetically, but the explicit values set the real order: DRYMIX is 0
    /// and FEEDBACK is 7.
    /// </summary>
    public enum DSP_CHORUS
    {
        DELAY = 4,
        DEPTH = 6,
        DRYMIX = 0,
        FEEDBACK = 7,
        RATE = 5,
        WETMIX1 = 1,
        WETMIX2 = 2,
        WETMIX3 = 3
    }

    public enum DSP_COMPRESSOR
    {
        ATTACK = 1,
        GAINMAKEUP = 3,
        RELEASE = 2,
        THRESHOLD = 0
    }

    public delegate RESULT DSP_CREATECALLBACK(ref FMOD.DSP_STATE dsp_state);

    public delegate RESULT DSP_DIALOGCALLBACK(ref FMOD.DSP_STATE dsp_state, IntPtr hwnd, bool show);

    public enum DSP_DISTORTION
    {
        LEVEL
    }

    public enum DSP_ECHO
    {
        DECAYRATIO = 1,
        DELAY = 0,
        DRYMIX = 3,
        MAXCHANNELS = 2,
        WETMIX = 4
    }

    public enum DSP_FFT_WINDOW
    {
        BLACKMAN = 4,
        BLACKMANHARRIS = 5,
        HAMMING = 2,
        HANNING = 3,
        MAX = 6,
        RECT = 0,
        TRIANGLE = 1
    }

    public enum DSP_FLANGE
    {
        DEPTH = 2,
        DRYMIX = 0,
        RATE = 3,
        WETMIX = 1
    }

    public delegate RESULT DSP_GETPARAMCALLBACK(ref FMOD.DSP_STATE dsp_state, int index, ref float val, StringBuilder valuestr);

    public enum DSP_HIGHPASS
    {
        CUTOFF,
        RESONANCE
    }
}
