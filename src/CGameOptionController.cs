/*
 * Loads player options from a JSON file next to the executable and keeps them in memory behind
 * static properties that read and write the one live instance. Awake must run before any static
 * property or Apply is used, because every accessor dereferences m_instance. Awake loads the
 * options, applies their culture, and then pushes the volumes to the mixer. OnDisable writes the
 * current options back to the same file. CGameOptionDTO is the serialized shape, and its
 * constructor supplies the defaults used whenever loading fails.
 */
using Newtonsoft.Json;
using System;
using System.Globalization;
using System.IO;
using UnityEngine;

public class CGameOptionController : CCriticalComponent
{
    private static string s_optionPath = "./dungeonland.opt";
    private static CGameOptionController m_instance;
    private CGameOptionDTO m_currentOptions;

    private void Awake()
    {
        try
        {
            // This builds an array of zero or one path, so the branch below only picks between
            // reading the file and using defaults.
            string[] files = File.Exists(s_optionPath) ? new string[] { s_optionPath } : new string[0];

            if (files.Length > 0)
            {
                string json = File.ReadAllText(files[0]);
                m_currentOptions = JsonConvert.DeserializeObject<CGameOptionDTO>(json);
                // The deserializer returns null for a file whose content is the JSON literal null,
                // so this falls back to defaults.
                if (m_currentOptions == null)
                {
                    m_currentOptions = new CGameOptionDTO();
                }
            }
            else
            {
                m_currentOptions = new CGameOptionDTO();
            }
        }
        catch
        {
            m_currentOptions = new CGameOptionDTO();
        }

        CRosettaStone.ChangeCulture(m_currentOptions.Culture);

        // The instance is set before Apply because Apply reads the volumes through the static
        // properties.
        m_instance = this;
        Apply();
    }

    public static void Apply()
    {
        // Volumes are stored as whole steps and scaled to fractions. For example, the default 7
        // becomes 0.7f.
        CMixDirector.SetGlobalVolumes(((float)FxVolume) / 10, ((float)MusicVolume) / 10);
    }

    public void OnDisable()
    {
        string json = JsonConvert.SerializeObject(m_currentOptions, Formatting.Indented);
        File.WriteAllText(s_optionPath, json);
    }

    public static int FxVolume { get { return m_instance.m_currentOptions.FxVolume; } set { m_instance.m_currentOptions.FxVolume = value; } }

    public static int MusicVolume { get { return m_instance.m_currentOptions.MusicVolume; } set { m_instance.m_currentOptions.MusicVolume = value; } }

    public static bool CloudSave { get { return m_instance.m_currentOptions.CloudSave; } set { m_instance.m_currentOptions.CloudSave = value; } }

    public static bool HelpHint { get { return m_instance.m_currentOptions.HelpHint; } set { m_instance.m_currentOptions.HelpHint = value; } }

    public static CultureInfo Culture
    {
        get { return m_instance.m_currentOptions.Culture; }
        set
        {
            // ChangeCulture runs only when the value differs. Assigning the same culture again
            // does nothing.
            if (m_instance.m_currentOptions.Culture != value)
            {
                m_instance.m_currentOptions.Culture = value;
                CRosettaStone.ChangeCulture(value);
            }
        }
    }
}

public class CGameOptionDTO
{
    /// <summary>
    /// Both volumes default to 7 and both flags default to true. The culture is the UI culture if
    /// CRosettaStone supports it, otherwise the current culture if supported, otherwise "en".
    /// </summary>
    public CGameOptionDTO()
    {
        FxVolume = 7;
        MusicVolume = 7;
        CloudSave = true;
        HelpHint = true;

        if (CRosettaStone.PossibleCultures.Contains(CultureInfo.CurrentUICulture))
            Culture = CultureInfo.CurrentUICulture;
        else if (CRosettaStone.PossibleCultures.Contains(CultureInfo.CurrentCulture))
            Culture = CultureInfo.CurrentCulture;
        else
            Culture = CultureInfo.GetCultureInfo("en");
    }

    public int FxVolume { get; set; }

    public int MusicVolume { get; set; }

    public bool CloudSave { get; set; }

    public bool HelpHint { get; set; }

    public CultureInfo Culture { get; set; }
}
