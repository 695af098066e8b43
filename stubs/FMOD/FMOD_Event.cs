// Stand-in for the FMOD Ex 4.40 C# wrapper's event API (fmod_event.cs, FMOD Designer events, namespace FMOD): only the
// types the game calls. An audio device that plays nothing:
// - EventSystem.load takes a project (the bytes of a .fev). Real .fev files aren't here, so a project is read as UTF-8
//   text, one event path per line as getEvent takes it (e.g. "dungeonland/Generic Feedback/FB_TRAIN_STOP"); blank lines
//   are skipped. getEvent knows only the events of the loaded projects and answers ERR_EVENT_NOTFOUND for any other
//   name; events have no parameters (getParameter answers ERR_EVENT_NOTFOUND). A line "cue:NAME" is no event: it
//   declares the interactive-music cue NAME (cues are numbered in load order).
// - An event keeps its state: start makes it PLAYING with its channels active, stop ends both. Nothing plays, so an
//   event has no known length (EVENT_INFO.lengthms is -1, "realtime") and never finishes by itself: its callback is
//   never called.
// - There is one event category, "master"; the music cues are those the loaded projects declare; there are no reverb
//   presets (getReverbPreset answers ERR_EVENT_NOTFOUND). Everything else answers RESULT.OK.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text;
using UnityEngine;

namespace FMOD
{
    public delegate RESULT EVENT_CALLBACK(IntPtr eventraw, EVENT_CALLBACKTYPE type, IntPtr param1, IntPtr param2, IntPtr userdata);

    public enum EVENT_CALLBACKTYPE
    {
        EVENTFINISHED = 4
    }

    public enum EVENT_MODE
    {
        DEFAULT = 0,
        INFOONLY = 1
    }

    [Flags]
    public enum EVENT_INITFLAGS
    {
        NORMAL = 0
    }

    [Flags]
    public enum EVENT_STATE
    {
        PLAYING = 0x08,
        CHANNELSACTIVE = 0x10
    }

    public struct EVENT_INFO
    {
        /// <summary>Length in milliseconds; -1 when the event plays in realtime (no fixed length).</summary>
        public int lengthms;
    }

    public struct EVENT_LOADINFO
    {
        public uint size;
        public uint loadfrommemory_length;
    }

    public struct MUSIC_ITERATOR
    {
        /// <summary>Points at the current MUSIC_ENTITY; IntPtr.Zero past the last one.</summary>
        public IntPtr value;
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct MUSIC_ENTITY
    {
        public uint id;
        [MarshalAs(UnmanagedType.LPStr)]
        public string name;
    }

    public static class Event_Factory
    {
        public static RESULT EventSystem_Create(ref EventSystem eventsystem)
        {
            eventsystem = new EventSystem();
            return RESULT.OK;
        }
    }

    public class EventSystem
    {
        private readonly System m_system = new System();
        private readonly List<EventProject> m_projects = new List<EventProject>();
        private readonly List<EventCategory> m_categories = new List<EventCategory>();
        private readonly HashSet<string> m_banks = new HashSet<string>();
        private readonly MusicSystem m_musicSystem = new MusicSystem();

        internal EventSystem()
        {
            ChannelGroup group = null;
            m_system.createChannelGroup("master", ref group);
            m_categories.Add(new EventCategory("master", group));
        }

        public RESULT init(int maxchannels, INITFLAGS flags, IntPtr extradriverdata, EVENT_INITFLAGS eventflags)
        {
            return RESULT.OK;
        }

        public RESULT getSystemObject(ref System system)
        {
            system = m_system;
            return RESULT.OK;
        }

        /// <summary>Reads the project's text (loadfrommemory_length bytes when given), one event path per line.</summary>
        public RESULT load(byte[] data, ref EVENT_LOADINFO loadinfo, ref EventProject project)
        {
            if (data == null)
            {
                return RESULT.ERR_INVALID_PARAM;
            }
            int length = loadinfo.loadfrommemory_length > 0 ? (int)Math.Min(loadinfo.loadfrommemory_length, (uint)data.Length) : data.Length;
            List<string> events = new List<string>();
            foreach (string line in Encoding.UTF8.GetString(data, 0, length).Split('\n'))
            {
                string path = line.Trim();
                if (path.StartsWith("cue:"))
                {
                    m_musicSystem.AddCue(path.Substring(4).Trim());
                }
                else if (path.Length > 0)
                {
                    events.Add(path);
                }
            }
            project = new EventProject(this, events);
            m_projects.Add(project);
            return RESULT.OK;
        }

        public RESULT getEvent(string name, EVENT_MODE mode, ref Event evnt)
        {
            foreach (EventProject project in m_projects)
            {
                int index = project.IndexOf(name);
                if (index >= 0)
                {
                    evnt = new Event(index);
                    return RESULT.OK;
                }
            }
            return RESULT.ERR_EVENT_NOTFOUND;
        }

        public RESULT getCategory(string name, ref EventCategory category)
        {
            foreach (EventCategory known in m_categories)
            {
                if (known.Name == name)
                {
                    category = known;
                    return RESULT.OK;
                }
            }
            return RESULT.ERR_EVENT_NOTFOUND;
        }

        public RESULT getCategoryByIndex(int index, ref EventCategory category)
        {
            if (index < 0 || index >= m_categories.Count)
            {
                return RESULT.ERR_INVALID_PARAM;
            }
            category = m_categories[index];
            return RESULT.OK;
        }

        public RESULT getNumCategories(ref int numcategories)
        {
            numcategories = m_categories.Count;
            return RESULT.OK;
        }

        public RESULT getMusicSystem(ref MusicSystem musicsystem)
        {
            musicsystem = m_musicSystem;
            return RESULT.OK;
        }

        public RESULT getReverbPreset(string name, ref REVERB_PROPERTIES prop, ref int index)
        {
            return RESULT.ERR_EVENT_NOTFOUND;
        }

        public RESULT preloadFSB(string filename, int streaminstance, Sound sound)
        {
            m_banks.Add(filename + "#" + streaminstance);
            return RESULT.OK;
        }

        public RESULT unloadFSB(string filename, int streaminstance)
        {
            return m_banks.Remove(filename + "#" + streaminstance) ? RESULT.OK : RESULT.ERR_INVALID_PARAM;
        }

        public RESULT update()
        {
            return RESULT.OK;
        }

        /// <summary>Unloads every project: their events are no longer known.</summary>
        public RESULT unload()
        {
            m_projects.Clear();
            return RESULT.OK;
        }

        public RESULT release()
        {
            m_projects.Clear();
            foreach (EventCategory category in m_categories)
            {
                category.Free();
            }
            m_categories.Clear();
            return RESULT.OK;
        }

        internal void Unload(EventProject project)
        {
            m_projects.Remove(project);
        }
    }

    public class EventProject
    {
        private readonly EventSystem m_owner;
        private readonly List<string> m_events;

        internal EventProject(EventSystem owner, List<string> events)
        {
            m_owner = owner;
            m_events = events;
        }

        /// <summary>Unloads the project from its event system.</summary>
        public RESULT release()
        {
            m_owner.Unload(this);
            return RESULT.OK;
        }

        internal int IndexOf(string name)
        {
            return m_events.IndexOf(name);
        }
    }

    public class Event
    {
        private readonly int m_index;
        private EVENT_STATE m_state;

        public Event()
        {
        }

        internal Event(int index)
        {
            m_index = index;
        }

        public RESULT start()
        {
            m_state = EVENT_STATE.PLAYING | EVENT_STATE.CHANNELSACTIVE;
            return RESULT.OK;
        }

        public RESULT stop()
        {
            m_state = 0;
            return RESULT.OK;
        }

        public RESULT release()
        {
            m_state = 0;
            return RESULT.OK;
        }

        public RESULT getState(ref EVENT_STATE state)
        {
            state = m_state;
            return RESULT.OK;
        }

        /// <summary>index is the event's index in its project; name is not given (IntPtr.Zero).</summary>
        public RESULT getInfo(ref int index, ref IntPtr name, ref EVENT_INFO info)
        {
            index = m_index;
            name = IntPtr.Zero;
            info.lengthms = -1;
            return RESULT.OK;
        }

        public RESULT getParameter(string name, ref EventParameter parameter)
        {
            return RESULT.ERR_EVENT_NOTFOUND;
        }

        public RESULT set3DAttributes(ref Vector3 position, ref Vector3 velocity)
        {
            return RESULT.OK;
        }

        public RESULT setVolume(float volume)
        {
            return RESULT.OK;
        }

        public RESULT setCallback(EVENT_CALLBACK callback, IntPtr userdata)
        {
            return RESULT.OK;
        }

        public void setRaw(IntPtr eventraw)
        {
        }
    }

    public class EventParameter
    {
        public RESULT setValue(float value)
        {
            return RESULT.OK;
        }
    }

    public class EventCategory
    {
        private ChannelGroup m_channelGroup;
        private IntPtr m_name;
        private float m_volume = 1f;

        public EventCategory()
        {
        }

        internal EventCategory(string name, ChannelGroup channelGroup)
        {
            Name = name;
            m_channelGroup = channelGroup;
            m_name = Marshal.StringToHGlobalAnsi(name);
        }

        internal string Name { get; private set; }

        public RESULT getChannelGroup(ref ChannelGroup channelgroup)
        {
            channelgroup = m_channelGroup;
            return RESULT.OK;
        }

        /// <summary>name points at the category's name (ANSI), valid until the event system is released.</summary>
        public RESULT getInfo(ref int index, ref IntPtr name)
        {
            name = m_name;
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

        public RESULT setPaused(bool paused)
        {
            return RESULT.OK;
        }

        internal void Free()
        {
            Marshal.FreeHGlobal(m_name);
            m_name = IntPtr.Zero;
        }
    }

    /// <summary>The interactive music system: the cues the loaded projects declare, each with its id (its number).</summary>
    public class MusicSystem
    {
        private readonly List<string> m_cues = new List<string>();
        private int m_next;

        internal void AddCue(string name)
        {
            m_cues.Add(name);
        }

        // The iterator points at a MUSIC_ENTITY of the cue it stands on, valid until the next call.
        private RESULT Point(ref MUSIC_ITERATOR iterator, int index)
        {
            if (iterator.value != IntPtr.Zero)
            {
                Marshal.DestroyStructure(iterator.value, typeof(MUSIC_ENTITY));
                Marshal.FreeHGlobal(iterator.value);
                iterator.value = IntPtr.Zero;
            }
            m_next = index + 1;
            if (index < m_cues.Count)
            {
                MUSIC_ENTITY entity = new MUSIC_ENTITY { id = (uint)index, name = m_cues[index] };
                iterator.value = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(MUSIC_ENTITY)));
                Marshal.StructureToPtr(entity, iterator.value, false);
            }
            return RESULT.OK;
        }

        public RESULT getCues(ref MUSIC_ITERATOR iterator, string filter)
        {
            iterator.value = IntPtr.Zero;
            return Point(ref iterator, 0);
        }

        public RESULT getNextCue(ref MUSIC_ITERATOR iterator)
        {
            return Point(ref iterator, m_next);
        }

        public RESULT prepareCue(uint id, ref MusicPrompt prompt)
        {
            if (id >= m_cues.Count)
            {
                return RESULT.ERR_INVALID_PARAM;
            }
            prompt = new MusicPrompt();
            return RESULT.OK;
        }

        public RESULT getVolume(ref float volume)
        {
            volume = 1f;
            return RESULT.OK;
        }

        public RESULT setPaused(bool paused)
        {
            return RESULT.OK;
        }

        public RESULT reset()
        {
            return RESULT.OK;
        }

        public RESULT freeSoundData(bool waituntilready)
        {
            return RESULT.OK;
        }
    }

    public class MusicPrompt
    {
        private bool m_active;

        public RESULT begin()
        {
            m_active = true;
            return RESULT.OK;
        }

        public RESULT end()
        {
            m_active = false;
            return RESULT.OK;
        }

        public RESULT isActive(ref bool active)
        {
            active = m_active;
            return RESULT.OK;
        }

        public RESULT release()
        {
            return RESULT.OK;
        }
    }
}
