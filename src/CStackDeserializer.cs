/*
 * Rebuilds input buttons and axes from text of the form name(params), which can nest. The public
 * GetButton and GetAxis parse the trimmed stored string, and their private overloads call each
 * other recursively: triggerButton wraps an axis, buttonAxis wraps a button and 4way wraps four
 * axes. InitialSplit separates the name from its parameter text, and SplitParameters breaks that
 * text at top-level commas.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Reconstroi botoes e eixos de entrada a partir de sua forma serializada, ex.: "4way(...,...,...,...)".
/// </summary>
public class CStackDeserializer
{
    private string m_serialized;
    private bool m_registerUpdatables;

    public CStackDeserializer(string serializedData, bool registerUpdatables)
    {
        // Only the outer string is trimmed. InitialSplit drops the last character blindly, so a
        // trailing space would be removed instead of the ')'.
        m_serialized = serializedData.Trim();
        m_registerUpdatables = registerUpdatables;
    }

    public IInputButton GetButton()
    {
        return GetButton(m_serialized);
    }

    private IInputButton GetButton(string toParse)
    {
        string[] parts = InitialSplit(toParse);

        if (parts[0] == "triggerButton")
        {
            return new CUnityInputTriggerButton(GetAxis(parts[1]), m_registerUpdatables);
        }

        if (parts[0] == "keycodeButton")
        {
            KeyCode keyCode = (KeyCode)Enum.Parse(typeof(KeyCode), parts[1]);
            return new CUnityKeyCodeButton(keyCode);
        }

        if (parts[0] == "nativeButton")
        {
            string[] parameters = SplitParameters(parts[1]);
            uint device = uint.Parse(parameters[0]);
            uint button = uint.Parse(parameters[1]);
            return new CNativeInputButton(device, button, m_registerUpdatables);
        }

        // Any unrecognized name lands here and uses the whole parameter text as the input name.
        return new CUnityInputButton(parts[1]);
    }

    public IInputAxis GetAxis()
    {
        return GetAxis(m_serialized);
    }

    private IInputAxis GetAxis(string toParse)
    {
        string[] parts = InitialSplit(toParse);

        if (parts[0] == "4way")
        {
            // Exactly four parameters are read; fewer throws IndexOutOfRangeException, and extras
            // are ignored.
            string[] parameters = SplitParameters(parts[1]);
            IInputAxis first = GetAxis(parameters[0]);
            IInputAxis second = GetAxis(parameters[1]);
            IInputAxis third = GetAxis(parameters[2]);
            IInputAxis fourth = GetAxis(parameters[3]);
            return new CUnityCompositeAxis4way(first, second, third, fourth);
        }

        if (parts[0] == "buttonAxis")
        {
            return new CButtonToAxis(GetButton(parts[1]));
        }

        if (parts[0] == "nativeAxis")
        {
            string[] parameters = SplitParameters(parts[1]);
            uint device = uint.Parse(parameters[0]);
            CriticalInput.CriticalInput_Axis axis = (CriticalInput.CriticalInput_Axis)Enum.Parse(typeof(CriticalInput.CriticalInput_Axis), parameters[1]);
            EAxisDirections direction = (EAxisDirections)Enum.Parse(typeof(EAxisDirections), parameters[2]);
            return new CNativeAxis(device, axis, direction);
        }

        // Any other name is read as axisName,direction, where direction must name an
        // EAxisDirections value or Enum.Parse throws.
        parts = SplitParameters(parts[1]);
        string axisName = parts[0];
        string directionName = parts[1];
        return new CUnityAxis(axisName, (EAxisDirections)Enum.Parse(typeof(EAxisDirections), directionName));
    }

    /// <summary>
    /// Remove o ultimo caractere e separa o nome do tipo dos seus parametros.
    /// </summary>
    private string[] InitialSplit(string toParse)
    {
        // Example: "buttonAxis(keycodeButton(A))" becomes ["buttonAxis", "keycodeButton(A)"], and
        // the inner text keeps its ')'. Input without '(' yields one part, so callers fail when
        // they read parts[1].
        toParse = toParse.Substring(0, toParse.Length - 1);
        return toParse.Split(new char[] { '(' }, 2);
    }

    /// <summary>
    /// Separa os parametros por virgula, ignorando as virgulas dentro de parenteses.
    /// </summary>
    public static string[] SplitParameters(string toParse)
    {
        List<string> result = new List<string>();
        int depth = 0;
        int start = 0;
        char[] chars = toParse.ToCharArray();

        // Commas count only at depth 0: "u(X,Y),v(Z,W)" splits at index 6 into ["u(X,Y)",
        // "v(Z,W)"].
        for (int i = 0; i < chars.Length; i++)
        {
            char current = chars[i];
            if (current == '(')
            {
                depth++;
            }
            else if (current == ')')
            {
                depth--;
            }
            else if (current == ',' && depth == 0)
            {
                result.Add(toParse.Substring(start, i - start));
                start = i + 1;
            }
        }

        // The tail after the last split is always added, so an empty string gives one empty
        // element.
        result.Add(toParse.Substring(start, toParse.Length - start));
        return result.ToArray();
    }
}
