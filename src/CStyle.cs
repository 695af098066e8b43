/*
 * A Unity component that stores UI style values for buttons, menu titles and labels, and lets one
 * style inherit from another through Parent. Each getter walks from this style up the Parent chain
 * and returns the value from the first style that defines it. An object field counts as defined
 * when it is not null, and a value field counts as defined when its group's IsSetted flag is true.
 * If no style in the chain defines the value, the getter falls back to this style's own field.
 */
using UnityEngine;

public class CStyle : MonoBehaviour
{
    private CStyle m_parent = null;
    public CStyle Parent
    {
        get
        {
            return m_parent;
        }
        set
        {
            // Clearing with null is always accepted. Making the style its own parent, or making
            // its direct child its parent, is ignored, as is assigning the current parent again.
            if (value != null && (value.Parent == this || Parent == value || value == this))
                return;
            m_parent = value;
        }
    }


    public bool m_buttonTextureIsSetted;
    public Texture m_buttonTexture;
    public int m_buttonTextureHorizontalLines = 8;
    public int m_buttonTextureVerticalLines = 8;
    public Texture ButtonTexture
    {
        get
        {
            // If the child has no texture and its parent holds texture T, the first pass skips the
            // child and the second returns T.
            for (CStyle curStyle = this; curStyle != null; curStyle = curStyle.Parent)
                if (curStyle.m_buttonTexture != null)
                    return curStyle.m_buttonTexture;
            // Reached only when no style in the chain has a texture, so this returns null.
            return m_buttonTexture;
        }
    }

    public CFrame[] m_buttonFrames;
    public int m_buttonNoneFrame = 1;
    public int m_buttonPressFrame = 2;
    public int m_buttonUnactiveFrame = 3;
    public CFrame[] ButtonFrames
    {
        get
        {
            for (CStyle curStyle = this; curStyle != null; curStyle = curStyle.Parent)
                if (curStyle.m_buttonFrames != null)
                    return curStyle.m_buttonFrames;
            return m_buttonFrames;
        }
    }

    public bool m_buttonStyleIsSetted;
    public int m_buttonSelectedFrame;
    public Vector2 m_buttonMargin;
    public Vector2 ButtonMargin
    {
        get
        {
            // A style with the flag set ends the walk even if its margin is (0,0).
            for (CStyle curStyle = this; curStyle != null; curStyle = curStyle.Parent)
                if (curStyle.m_buttonStyleIsSetted)
                    return curStyle.m_buttonMargin;
            return m_buttonMargin;
        }
    }

    /// <summary>
    /// One flag covers title color, anchor and font size together, so a style that sets it supplies
    /// all three and cannot inherit just one of them.
    /// </summary>
    public bool m_menuTitleStyleIsSetted;
    public Color m_menuTitleColor;
    public Color MenuTitleColor
    {
        get
        {
            for (CStyle curStyle = this; curStyle != null; curStyle = curStyle.Parent)
                if (curStyle.m_menuTitleStyleIsSetted)
                    return curStyle.m_menuTitleColor;
            return m_menuTitleColor;
        }
    }

    public TextAnchor m_menuTitleAnchor;
    public TextAnchor MenuTitleAnchor
    {
        get
        {
            for (CStyle curStyle = this; curStyle != null; curStyle = curStyle.Parent)
                if (curStyle.m_menuTitleStyleIsSetted)
                    return curStyle.m_menuTitleAnchor;
            return m_menuTitleAnchor;
        }
    }

    public int m_menuTitleFontSize;
    public int MenuTitleFontSize
    {
        get
        {
            for (CStyle curStyle = this; curStyle != null; curStyle = curStyle.Parent)
                if (curStyle.m_menuTitleStyleIsSetted)
                    return curStyle.m_menuTitleFontSize;
            return m_menuTitleFontSize;
        }
    }

    /// <summary>
    /// Like the title flag, this makes a style supply all three label colors at once.
    /// </summary>
    public bool m_labelStyleIsSetted;
    public Color m_labelSelectedColor;
    public Color LabelSelectedColor
    {
        get
        {
            for (CStyle curStyle = this; curStyle != null; curStyle = curStyle.Parent)
                if (curStyle.m_labelStyleIsSetted)
                    return curStyle.m_labelSelectedColor;
            return m_labelSelectedColor;
        }
    }
    public Color m_labelNormalColor;
    public Color LabelNormalColor
    {
        get
        {
            for (CStyle curStyle = this; curStyle != null; curStyle = curStyle.Parent)
                if (curStyle.m_labelStyleIsSetted)
                    return curStyle.m_labelNormalColor;
            return m_labelNormalColor;
        }
    }
    public Color m_labelPressedColor;
    public Color LabelPressedColor
    {
        get
        {
            for (CStyle curStyle = this; curStyle != null; curStyle = curStyle.Parent)
                if (curStyle.m_labelStyleIsSetted)
                    return curStyle.m_labelPressedColor;
            return m_labelPressedColor;
        }
    }
}
