// Stand-in for the FMOD Ex 4.40 C# wrapper's low-level API (fmod.cs / fmod_dsp.cs, namespace FMOD): only the types the
// game calls that src/FMOD does not already declare (CAPS, DSP_* parameter enums, TAG... stay the project's). FMOD is an
// audio device: it holds the state the game reads back (volumes, channel-group tree, buffer size, software format),
// plays nothing and answers RESULT.OK. There is one output driver (0), a silent stereo device with no special caps.
// The wrapper's `System` class lives in namespace FMOD; refer to it as FMOD.System (as src/FMOD does).
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using UnityEngine;

namespace FMOD
{
    /// <summary>
    /// Imitates FMOD's low-level audio types by storing the settings the game sets and later reads
    /// back, and answers almost every call with RESULT.OK without making any sound; its RESULT
    /// codes are numbered in the order listed, not with FMOD's own values.
    /// </summary>
    public enum RESULT
    {
        OK,
        ERR_INVALID_PARAM,
        ERR_NET_SOCKET_ERROR,
        ERR_EVENT_NOTFOUND
    }

    public static class Error
    {
        public static string String(RESULT errcode)
        {
            switch (errcode)
            {
                case RESULT.OK: return "No errors.";
                case RESULT.ERR_INVALID_PARAM: return "An invalid parameter was passed to this function.";
                case RESULT.ERR_NET_SOCKET_ERROR: return "A socket error occurred.";
                case RESULT.ERR_EVENT_NOTFOUND: return "The requested event, event group, event category or event property could not be found.";
                default: return "Unknown error.";
            }
        }
    }

    [Flags]
    public enum MODE : uint
    {
        _2D = 0x00000008,
        _3D = 0x00000010,
        SOFTWARE = 0x00000040,
        CREATECOMPRESSEDSAMPLE = 0x00000200,
        OPENMEMORY_POINT = 0x10000000
    }

    [Flags]
    public enum INITFLAGS
    {
        NORMAL = 0x00000000,
        ENABLE_PROFILE = 0x00000020
    }

    public enum DEBUGLEVEL
    {
        LEVEL_NONE = 0
    }

    public enum SPEAKERMODE
    {
        STEREO = 2
    }

    public enum SOUND_FORMAT
    {
        PCM16 = 2
    }

    public enum DSP_RESAMPLER
    {
        LINEAR = 1
    }

    public enum DSP_TYPE
    {
        SFXREVERB = 19
    }

    /// <summary>Parameter indices of the I3DL2 reverb effect.</summary>
    public enum DSP_SFXREVERB
    {
        ROOM = 1,
        ROOMHF = 2,
        DECAYTIME = 3,
        DECAYHFRATIO = 4,
        REFLECTIONSLEVEL = 5,
        REFLECTIONSDELAY = 6,
        REVERBLEVEL = 7,
        REVERBDELAY = 8,
        DIFFUSION = 9,
        DENSITY = 10,
        HFREFERENCE = 11,
        ROOMLF = 12,
        LFREFERENCE = 13
    }

    public enum TAGTYPE
    {
    }

    public enum TAGDATATYPE
    {
    }

    public struct DSP_STATE
    {
    }

    public struct CREATESOUNDEXINFO
    {
        public int cbsize;
        public uint length;
    }

    public struct REVERB_PROPERTIES
    {
        public int Room;
        public int RoomHF;
        public int RoomLF;
        public float DecayTime;
        public float DecayHFRatio;
        public int Reflections;
        public float ReflectionsDelay;
        public int Reverb;
        public float ReverbDelay;
        public float HFReference;
        public float LFReference;
        public float Diffusion;
        public float Density;
    }

    public class System
    {
        private readonly ChannelGroup m_master = new ChannelGroup();
        private uint m_dspBufferLength = 1024;
        private int m_dspNumBuffers = 4;
        private int m_sampleRate = 48000;
        private SOUND_FORMAT m_format = SOUND_FORMAT.PCM16;
        private int m_outputChannels = 2;
        private int m_maxInputChannels = 6;
        private DSP_RESAMPLER m_resampler = DSP_RESAMPLER.LINEAR;

        public static RESULT FMOD_Debug_SetLevel(DEBUGLEVEL level)
        {
            return RESULT.OK;
        }

        public RESULT createChannelGroup(string name, ref ChannelGroup channelgroup)
        {
            channelgroup = new ChannelGroup();
            m_master.addGroup(channelgroup);
            return RESULT.OK;
        }

        public RESULT createDSPByType(DSP_TYPE type, ref DSP dsp)
        {
            dsp = new DSP();
            return RESULT.OK;
        }

        /// <summary>Takes the sound's data (read from memory with OPENMEMORY_POINT); nothing is decoded or played.</summary>
        public RESULT createSound(IntPtr data, MODE mode, ref CREATESOUNDEXINFO exinfo, ref Sound sound)
        {
            // The data, mode and exinfo are ignored and the call always succeeds, whereas FMOD
            // opens or decodes the data and reports an error when it cannot.
            sound = new Sound();
            return RESULT.OK;
        }

        public RESULT getDSPBufferSize(ref uint bufferlength, ref int numbuffers)
        {
            bufferlength = m_dspBufferLength;
            numbuffers = m_dspNumBuffers;
            return RESULT.OK;
        }

        public RESULT setDSPBufferSize(uint bufferlength, int numbuffers)
        {
            m_dspBufferLength = bufferlength;
            m_dspNumBuffers = numbuffers;
            return RESULT.OK;
        }

        /// <summary>
        /// caps is the project's own FMOD.CAPS (src/FMOD/FMOD_System.cs), which this assembly can't name, so it is taken
        /// as any enum and answered as 0 (CAPS.NONE).
        /// </summary>
        public RESULT getDriverCaps<TCaps>(int id, ref TCaps caps, ref int controlpaneloutputrate, ref SPEAKERMODE controlpanelspeakermode)
            where TCaps : struct, Enum
        {
            if (id != 0)
            {
                return RESULT.ERR_INVALID_PARAM;
            }
            // These are fixed answers, unlike FMOD, which reports the caps, output rate and
            // speaker mode of the chosen output driver.
            caps = default(TCaps);
            controlpaneloutputrate = 48000;
            controlpanelspeakermode = SPEAKERMODE.STEREO;
            return RESULT.OK;
        }

        public RESULT getMasterChannelGroup(ref ChannelGroup channelgroup)
        {
            channelgroup = m_master;
            return RESULT.OK;
        }

        public RESULT setSoftwareFormat(int samplerate, SOUND_FORMAT format, int numoutputchannels, int maxinputchannels, DSP_RESAMPLER resamplemethod)
        {
            m_sampleRate = samplerate;
            m_format = format;
            m_outputChannels = numoutputchannels;
            m_maxInputChannels = maxinputchannels;
            m_resampler = resamplemethod;
            return RESULT.OK;
        }

        public RESULT getSoftwareFormat(ref int samplerate, ref SOUND_FORMAT format, ref int numoutputchannels, ref int maxinputchannels, ref DSP_RESAMPLER resamplemethod, ref int bits)
        {
            samplerate = m_sampleRate;
            format = m_format;
            numoutputchannels = m_outputChannels;
            maxinputchannels = m_maxInputChannels;
            resamplemethod = m_resampler;
            // bits is always 16, whatever format was set, while FMOD derives it from the format.
            bits = 16;
            return RESULT.OK;
        }

        public RESULT set3DListenerAttributes(int listener, ref Vector3 pos, ref Vector3 vel, ref Vector3 forward, ref Vector3 up)
        {
            // The listener is ignored here, whereas FMOD uses its position and orientation for 3D
            // sound.
            return RESULT.OK;
        }

        public RESULT set3DSettings(float dopplerscale, float distancefactor, float rolloffscale)
        {
            return RESULT.OK;
        }

        public RESULT setSpeakerMode(SPEAKERMODE speakermode)
        {
            return RESULT.OK;
        }
    }

    public class Sound
    {
        public RESULT release()
        {
            return RESULT.OK;
        }
    }

    /// <summary>A node of the mixing tree: a group belongs to at most one parent group.</summary>
    public class ChannelGroup
    {
        private readonly List<ChannelGroup> m_groups = new List<ChannelGroup>();
        private ChannelGroup m_parent;
        private float m_volume = 1f;

        public RESULT addDSP(DSP dsp, ref DSPConnection connection)
        {
            // The DSP is not added to the group's chain, unlike in FMOD, and the connection
            // returned is a new empty object.
            connection = new DSPConnection();
            return RESULT.OK;
        }

        /// <summary>Moves group under this one, out of the group it was in.</summary>
        public RESULT addGroup(ChannelGroup group)
        {
            if (group == null || group == this)
            {
                return RESULT.ERR_INVALID_PARAM;
            }
            group.Detach();
            group.m_parent = this;
            m_groups.Add(group);
            return RESULT.OK;
        }

        public RESULT getGroup(int index, ref ChannelGroup group)
        {
            if (index < 0 || index >= m_groups.Count)
            {
                return RESULT.ERR_INVALID_PARAM;
            }
            group = m_groups[index];
            return RESULT.OK;
        }

        public RESULT getNumGroups(ref int numgroups)
        {
            numgroups = m_groups.Count;
            return RESULT.OK;
        }

        public RESULT getVolume(ref float volume)
        {
            volume = m_volume;
            return RESULT.OK;
        }

        public RESULT setVolume(float volume)
        {
            m_volume = volume;
            return RESULT.OK;
        }

        /// <summary>Takes the group out of the tree.</summary>
        public RESULT release()
        {
            Detach();
            return RESULT.OK;
        }

        private void Detach()
        {
            if (m_parent != null)
            {
                m_parent.m_groups.Remove(this);
                m_parent = null;
            }
        }
    }

    public class DSP
    {
        public RESULT setActive(bool active)
        {
            return RESULT.OK;
        }

        public RESULT setParameter(int index, float value)
        {
            // The value is ignored, whereas FMOD applies it to the effect's parameter.
            return RESULT.OK;
        }
    }

    public class DSPConnection
    {
    }
}
