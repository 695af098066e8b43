using UnityEngine;
using System.Collections.Generic;

using System.Text;

public class CInputMapping : IInputCollection
{
    /// <summary>
    /// The arrays are sized from the enum name counts so that casting any enum value to int gives a
    /// valid index. This assumes the enum values run 0..n-1.
    /// </summary>
    private IInputButton[] m_buttonsArray = new IInputButton[System.Enum.GetNames(typeof(EInputButtons)).Length];
    private CUnityCompositeAxis4way[] m_axisArray = new CUnityCompositeAxis4way[System.Enum.GetNames(typeof(EInputAxis)).Length];
    private List<EInputButtons> m_allButtonsMapped = new List<EInputButtons>();
    private List<EInputAxis> m_allAxisMapped = new List<EInputAxis>();

    public CInputMapping() { }

    public CInputMapping(string filePath)
    {
        Deserialize(filePath);
    }

    //mapping a "button"
    //could be just a probably (boolean) presses of "a", or something like (a && b), where a and b are InputButtons
    public void MapTo(EInputButtons btnTag, IInputButton btn)
    {
        //always removing any intersections that will exist for a new composite
        RemoveIntersection(btn);

        //and keeping track of all Identifiers mapped to a button
        if (!m_allButtonsMapped.Contains(btnTag))
            m_allButtonsMapped.Add(btnTag);

        //zero cost lookup table, one shot, no need to even check for existing binding
        m_buttonsArray[(int)btnTag] = btn;
    }

    //axis => a 2d vector
    public void MapTo(EInputAxis axisTag, CUnityCompositeAxis4way axis)
    {
        //always removing any intersections that will exist for a new composite
        RemoveIntersection(axis);

        //and keeping track of all Identifiers mapped to an axis
        if (!m_allAxisMapped.Contains(axisTag))
            m_allAxisMapped.Add(axisTag);

        //zero cost lookup table, one shot, no need to even check for existing binding
        m_axisArray[(int)axisTag] = axis;
    }

    public CUnityCompositeAxis4way GetAxis(EInputAxis p_axis)
    {
        return m_axisArray[(int)p_axis];
    }

    public IInputButton GetButton(EInputButtons p_btn)
    {
        return m_buttonsArray[(int)p_btn];
    }

    #region IInputCollection Interface

    //if any axis or buttons used by me are used by this new mapping, I should unmap them

    //at the moment, axix create intersections with buttons (if the buttons are simple buttons)

    public List<IInputCollection> GetAllBasicAxis()
    {
        List<IInputCollection> allAxisMapped = new List<IInputCollection>();

        // Collects the basic axes of every axis and button that is still mapped, so intersections
        // can be checked against them.
        foreach (CUnityCompositeAxis4way axis in m_axisArray)
        {
            if (axis == null)
                continue;

            allAxisMapped.AddRange(axis.GetAllBasicAxis());
        }

        foreach (IInputButton button in m_buttonsArray)
        {
            if (button == null)
                continue;

            allAxisMapped.AddRange(button.GetAllBasicAxis());
        }

        return allAxisMapped;
    }

    public List<IInputCollection> GetAllBasicButtons()
    {
        List<IInputCollection> allButtonsMapped = new List<IInputCollection>();

        foreach (CUnityCompositeAxis4way axis in m_axisArray)
        {
            if (axis == null)
                continue;

            allButtonsMapped.AddRange(axis.GetAllBasicButtons());
        }

        foreach (IInputButton button in m_buttonsArray)
        {
            if (button == null)
                continue;

            allButtonsMapped.AddRange(button.GetAllBasicButtons());
        }

        return allButtonsMapped;
    }

    public void RemoveIntersection(IInputCollection c)
    {
        List<EInputButtons> buttonsToRemove = new List<EInputButtons>();
        foreach (EInputButtons btnId in this.m_allButtonsMapped)
        {
            IInputButton btn = m_buttonsArray[(int)btnId];
            if (btn == null)
                continue;

            // Conflicting basic bindings are unmapped. Composite ones get the removal passed down
            // so only their conflicting parts are stripped.
            if (btn.IsBasic())
            {
                // A trigger button conflicts when the collection uses its underlying axis. Any
                // basic button conflicts when it is among the collection's basic buttons or equals
                // it.
                if (btn is CUnityInputTriggerButton && c.GetAllBasicAxis().Contains(((CUnityInputTriggerButton)btn).GetAllBasicAxis()[0]) || c.GetAllBasicButtons().Contains(btn) || c.Equals(btn))
                    buttonsToRemove.Add(btnId);
            }
            else
            {
                btn.RemoveIntersection(c);
            }
        }

        //Remove the button that is a simple key
        foreach (EInputButtons b in buttonsToRemove)
        {
            m_buttonsArray[(int)b] = null;
        }


        List<EInputAxis> axisToRemove = new List<EInputAxis>();
        foreach (EInputAxis axisId in m_allAxisMapped)
        {
            CUnityCompositeAxis4way axis = m_axisArray[(int)axisId];
            if (axis == null)
                continue;

            if (axis.IsBasic())
            {
                if (c.GetAllBasicAxis().Contains(axis) || c.Equals(axis))
                    axisToRemove.Add(axisId);
            }
            else
            {
                axis.RemoveIntersection(c);
            }
        }

        foreach (EInputAxis a in axisToRemove)
        {
            m_axisArray[(int)a] = null;
        }
    }
    #endregion

    public IList<EInputButtons> GetAllMappedButtons()
    {
        return m_allButtonsMapped.AsReadOnly();
    }

    public IList<EInputAxis> GetAllMappedAxis()
    {
        return m_allAxisMapped.AsReadOnly();
    }

    /// <summary>
    /// A tag that was mapped and then cleared by an intersection makes the whole mapping
    /// incomplete.
    /// </summary>
    public bool IsComplete()
    {
        //all mapped buttons should give true to IsComplete
        foreach (EInputButtons btn in m_allButtonsMapped)
        {
            IInputButton thisButton = m_buttonsArray[(int)btn];
            if (thisButton == null)
                return false;

            if (!thisButton.IsComplete())
                return false;

        }

        //all mapped axes should give true to IsComplete
        foreach (EInputAxis axis in m_allAxisMapped)
        {
            IInputAxis thisAxis = m_axisArray[(int)axis];
            if (thisAxis == null)
                return false;

            if (!thisAxis.IsComplete())
                return false;
        }

        return true;
    }

    public string Serialize()
    {
        // Throws, so callers should check IsComplete before saving.
        if (!IsComplete())
            throw new UnityException("Can't serialize incomplete mapping");

        StringBuilder strBuilder = new StringBuilder();

        for (int i = 0; i < m_buttonsArray.Length; i++)
        {
            IInputButton btn = m_buttonsArray[i];
            if (btn == null)
                continue;

            // One "TAG=serialized" line per binding; buttons are written first, then axes, each in
            // enum order.
            strBuilder.Append(((EInputButtons)i).ToString()).Append("=").Append(btn.Serialize()).Append("\n");
        }

        for (int i = 0; i < m_axisArray.Length; i++)
        {
            CUnityCompositeAxis4way axis = m_axisArray[i];
            if (axis == null)
                continue;

            strBuilder.Append(((EInputAxis)i).ToString()).Append("=").Append(axis.Serialize()).Append("\n");
        }

        return strBuilder.ToString();
    }

    private void Deserialize(string filePath)
    {
        string[] input = System.IO.File.ReadAllLines(filePath);
        char[] sep = new char[] { '=' };

        foreach (string inputLine in input)
        {
            // Splits on every '=', so only the first two tokens are used, and a serialized binding
            // that contains '=' is cut short.
            string[] tokensInLine = inputLine.Split(sep);
            try
            {
                // Any line that fails as a button is retried as an axis. If that fails too, the
                // exception leaves the constructor, so a blank line aborts loading.
                EInputButtons buttonTag = (EInputButtons)System.Enum.Parse(typeof(EInputButtons), tokensInLine[0]);
                CStackDeserializer buttonDeserializer = new CStackDeserializer(tokensInLine[1], true);
                IInputButton button = buttonDeserializer.GetButton();
                MapTo(buttonTag, button);
            }
            catch (System.Exception)
            {
                EInputAxis axisTag = (EInputAxis)System.Enum.Parse(typeof(EInputAxis), tokensInLine[0]);
                CStackDeserializer axisDeserializer = new CStackDeserializer(tokensInLine[1], true);
                CUnityCompositeAxis4way axis = (CUnityCompositeAxis4way)axisDeserializer.GetAxis();
                MapTo(axisTag, axis);
            }
        }
    }
}
