using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

using UnityEngine;

public class CRosettaStone
{
    /// <summary>
    /// This is the "Percentage" that is gonna be ADDED to some text width and height. 
    /// So, for example, if this value == 1f, then there will be 100% more space in the text box, so, the font size is gonna be smaller.
    /// </summary>
    public const float K_GLOBAL_FONT_MULTIPLIER = 1f;

    /// <summary>
    /// The message showed if the textCode passed doesn't exists.
    /// </summary>
    public const string NOT_FINDED_ERROR = "TEXT_NOT_FOUND";

    /// <summary>
    /// Whether the localization debugging is on.
    /// </summary>
    public const bool DEBUGGING = false;

    /// <summary>
    /// All the supported languages of the game.
    /// *The first is the Defaut Language*
    /// </summary>
    private static string[] SUPPORTED_LANGUAGES = new string[] { "en", "fr", "de", "pt-BR", "zh-chs" };

    /// <summary>
    /// This defines the basic texts for each language.
    /// Each textID has an array associated because some textCodes have more then one text options.
    /// </summary>
    private static Dictionary<string, string[]> m_texts = new Dictionary<string, string[]>();

    /// <summary>
    /// A specific instance of current culture for this game.
    /// </summary>
    private static CultureInfo m_currentCulture = null;

    /// <summary>
    /// A debug variable.
    /// </summary>
    private static HashSet<string> NOT_FINDED_DEBUG = new HashSet<string>();

    /// <summary>
    /// The actual culture!
    /// </summary>
    public static CultureInfo CurrentCulture
    {
        get
        {
            return m_currentCulture;
        }
    }

    /// <summary>
    /// The texts used, each with the users that rendered it.
    /// </summary>
    public static Dictionary<string, HashSet<string>> m_debug = new Dictionary<string, HashSet<string>>()
    {

    };

    public static void RegisterDebug(string textCode, string user)
    {
        // Same parsing as Interpret: text outside angle brackets is a text code, text inside is
        // literal and not recorded.
        if (textCode.Length > 0)
        {
            int firstLetter = 0;
            int currentLetter;
            bool isCode = true;
            for (currentLetter = 0; currentLetter < textCode.Length; currentLetter++)
            {

                if (textCode[currentLetter] == '<')
                {
                    if (firstLetter != currentLetter)
                    {
                        AddDebug(GetText(textCode.Substring(firstLetter, currentLetter - firstLetter)), user);
                    }
                    firstLetter = currentLetter + 1;
                    isCode = false;
                }

                if (textCode[currentLetter] == '>')
                {
                    firstLetter = currentLetter + 1;
                    isCode = true;
                }
            }

            currentLetter--;
            // A trailing code after the last bracket is recorded only if it is not inside an open
            // bracket.
            if (textCode[currentLetter] != '>' && textCode[currentLetter] != '<' && isCode)
            {
                AddDebug(GetText(textCode.Substring(firstLetter, currentLetter - firstLetter + 1)), user);
            }
        }
    }

    private static void AddDebug(string code, string user)
    {
        if (!m_debug.ContainsKey(code))
        {
            // Each code keeps the set of users that rendered it, so repeats by one user count
            // once.
            m_debug[code] = new HashSet<string>();
        }

        m_debug[code].Add(user);
    }

    public static void GenerateDebugRelatory()
    {
        System.Text.StringBuilder relatory = new System.Text.StringBuilder("Text Codes used");
        foreach (var e in m_debug)
        {
            relatory.Append(e.Key + "{\n");
            foreach (var l in e.Value)
            {
                relatory.Append(l + ",\n");
            }
            relatory.Append("},\n");
        }

        // The data is cleared before the file is written, so one report covers only the uses since
        // the previous report.
        m_debug.Clear();

        // The file goes to the working directory, named with a UTC timestamp to seconds, so
        // reports made in the same second overwrite each other.
        File.WriteAllText("rosettaUse" + DateTime.UtcNow.ToString("yyyyMMddHHmmss", CultureInfo.InvariantCulture) + ".txt", relatory.ToString());
    }

    /// <summary>
    /// The only important method of this class.
    /// This changes the actual culture, so if we are now on english and we wanna show in spanish, we need to call this to change the language, by the force.
    /// </summary>
    /// <param name="newCulture"></param>
    public static void ChangeCulture(CultureInfo newCulture)
    {
        m_currentCulture = newCulture;

        // Null falls back to English.
        if (m_currentCulture == null)
        {
            m_currentCulture = CultureInfo.GetCultureInfo("en");

            Debug.Log("Used defalt culture: " + m_currentCulture);
        }

        // The texts are reloaded before objects relocalize, so they read the new language.
        ReloadTexts();

        //Get all the Localizable objects.
        //They are in the ILozalizable Interface list.
        //And relocalizes then
        var stuffs = UnityEngine.Object.FindObjectsOfType(typeof(UnityEngine.Object));
        // Every loaded Unity object is scanned, so this costs more as the scene grows.
        foreach (var item in stuffs)
        {
            if (item is ILocalizable)
            {
                ((ILocalizable)item).Relocalize();
            }
        }
    }

    /// <summary>
    /// We can chose textParams when we call the Interpret method by passing new textCodes with the caracter &.
    /// 
    /// So, if we receive the conde "CODE&CODE2" we are gonna have a  "CODE" with the params "CODE2 and tBe rest of textParams.
    /// 
    /// </summary>
    /// <param name="textCode"></param>
    /// <param name="textParams"></param>
    /// <returns></returns>
    public static string Interpret(string textCode, params string[] textParams)
    {
        // "CODE&A&B" becomes code "CODE" with "A" and "B" placed before any given params.
        string[] codeInParams = textCode.Split('&');
        if (codeInParams.Length > 1)
        {
            textCode = codeInParams[0];
            List<string> tempList = codeInParams.ToList<string>();
            tempList.RemoveAt(0);
            tempList.AddRange(textParams);
            textParams = tempList.ToArray();
        }


        // The first call loads English when no culture has been chosen.
        if (m_currentCulture == null)
        {
            ChangeCulture(CultureInfo.GetCultureInfo("en"));
        }

        System.Text.StringBuilder intermediateText = new System.Text.StringBuilder();

        // Outside brackets is a code to translate; inside <...> is copied literally. Example:
        // "HI<, >NAME" gives GetText("HI") + ", " + GetText("NAME").
        if (textCode.Length > 0)
        {
            int firstLetter = 0;
            int currentLetter;
            bool isCode = true;
            for (currentLetter = 0; currentLetter < textCode.Length; currentLetter++)
            {

                if (textCode[currentLetter] == '<')
                {
                    if (firstLetter != currentLetter)
                    {
                        intermediateText.Append(GetText(textCode.Substring(firstLetter, currentLetter - firstLetter)));
                    }

                    firstLetter = currentLetter + 1;
                    isCode = false;
                }

                if (textCode[currentLetter] == '>')
                {
                    if (firstLetter != currentLetter)
                    {
                        intermediateText.Append(textCode.Substring(firstLetter, currentLetter - firstLetter));
                    }
                    firstLetter = currentLetter + 1;
                    isCode = true;
                }


            }
            currentLetter--;
            // A trailing segment is emitted only when the text does not end on a bracket.
            if (textCode[currentLetter] != '>' && textCode[currentLetter] != '<')
            {
                if (isCode)
                {
                    intermediateText.Append(GetText(textCode.Substring(firstLetter, currentLetter - firstLetter + 1)));
                }
                else
                {
                    intermediateText.Append(textCode.Substring(firstLetter, currentLetter - firstLetter + 1));
                }
            }
        }

        // Every param is interpreted as a text code itself before it fills {0}, {1}, ... in the
        // result.
        return string.Format(intermediateText.ToString(), textParams.Select(s => Interpret(s)).ToArray());
    }

    public static void ExposeNotFinded()
    {
        string notFinded = string.Empty;

        foreach (var item in NOT_FINDED_DEBUG)
        {
            notFinded += item + ", ";
        }

        Debug.LogError("Not Finded(es): { " + notFinded + "}");
    }

    /// <summary>
    /// This tells if RoseTtaStone has the TextCode. Nothing else
    /// </summary>
    /// <param name="code">The textCode</param>
    /// <returns>Whether so, or a can't find.</returns>
    public static bool Contains(string code)
    {
        return m_texts.ContainsKey(code);
    }

    /// <summary>
    /// This returns the code of the current culture, for this Rosetta.
    /// The number of the array for texts will be choose randomly.
    /// </summary>
    /// <param name="code">The textCode</param>
    /// <returns>The random text from the textCode passed in the argument</returns>
    public static string GetText(string code)
    {
        // Codes are matched in upper case, like the keys stored by ReloadTexts.
        code = code.ToUpper();
        if (m_texts.ContainsKey(code))
        {
            string[] textFromCode = m_texts[code];
            // A code with several texts returns one at random each call.
            return textFromCode[UnityEngine.Random.Range(0, textFromCode.Length)];
        }
        else
        {
            // Missing codes are remembered for ExposeNotFinded, and the marker text is shown
            // instead.
            NOT_FINDED_DEBUG.Add(code);
            return NOT_FINDED_ERROR;
        }
    }

    /// <summary>
    /// The textCodes that are supported in this game.
    /// </summary>
    public static List<CultureInfo> PossibleCultures
    {
        get
        {
            // A new list is built on each read, in SUPPORTED_LANGUAGES order.
            return SUPPORTED_LANGUAGES.Select(k => CultureInfo.GetCultureInfo(k)).ToList<CultureInfo>();
        }
    }

    /// <summary>
    /// This Reloads all the texts after the culture has changed.
    /// To assign the new name::TextCode.
    /// </summary>
    private static void ReloadTexts()
    {
        var debugDataDic = new Dictionary<string, List<string>>();

        m_texts.Clear();

        bool debug = false;


        // Collections before and after give the memory used by the texts, for the log line.
        System.GC.Collect();
        long totalMem = System.GC.GetTotalMemory(debug);
        


        // The file is Resources/Localizations/<culture name>; a missing file leaves the table
        // empty, so every code returns the not-found text.
        TextAsset textAsset = (TextAsset)Resources.Load("Localizations/" + m_currentCulture.Name);

        if (textAsset != null)
        {
            var data = new System.Xml.XmlTextReader(new StringReader(textAsset.text));
            // No resolver is set, so no external XML resources are fetched.
            data.XmlResolver = null;

            string valName = "TAG_ERROR";

            //First element are xml data.
            data.Read();

            while (data.Read())
            {
                switch (data.NodeType)
                {
                    case System.Xml.XmlNodeType.Element:
                        // Element names are upper-cased so lookups ignore case.
                        valName = data.Name.ToUpper();
                        break;
                    case System.Xml.XmlNodeType.Text:
                        string returnValue = data.Value.Replace(@"\n", "\n");   //Replaces the escape of "return line" for the real return line! 
                        // Repeated elements with the same name accumulate as alternative texts for
                        // one code.
                        if (!debugDataDic.ContainsKey(valName))
                        {
                            debugDataDic.Add(valName, new List<string>());
                        }

                        debugDataDic[valName].Add(returnValue);

                        break;
                    case System.Xml.XmlNodeType.EndElement:
                        // Text outside any element would be stored under TAG_ERROR.
                        valName = "TAG_ERROR";
                        break;
                }


            }
            foreach (var e in debugDataDic.Keys)
            {
                m_texts.Add(e, debugDataDic[e].ToArray());
            }
        }

        System.GC.Collect();
        long newTotalMem = System.GC.GetTotalMemory(debug);

        

        Debug.LogWarning("ReloadTexts " + m_currentCulture + " and Rossetta has occupy " + (newTotalMem - totalMem) + " bytes.");
    }
}
