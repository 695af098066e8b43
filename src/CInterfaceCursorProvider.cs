/*
 * Creates interface cursors, keeps each one in a static registry in creation order and arbitrates
 * between them, with later cursors counting as on top. Cursors differ in their sources: one
 * profile, all active profiles, or every input the input controller knows. UpdateAllCursors drives
 * each cursor's Update, and each cursor asks ICanUpdateInput before reading an input, so an input
 * is read only by the newest top-layer cursor that has it. Inconsistent cursors are purged before
 * every registry access.
 */
using UnityEngine;
using System.Linq;
using System.Collections;
using System.Collections.Generic;

public class CInterfaceCursorProvider
{
    /// <summary>
    /// Bound to one profile, which is also always its LastActionProfile.
    /// </summary>
    private class CSingleProfilesInterfaceCursor : CBaseInterfaceCursor
    {
        IProfile m_profile;
        public CSingleProfilesInterfaceCursor(CWidget navigable, IProfile profile) : base(navigable)
        {
            m_profile = profile;
        }
        public override IProfile LastActionProfile
        {
            get
            {
                return m_profile;
            }
        }

        protected override IProfile[] Profiles
        {
            get
            {
                return new IProfile[] { m_profile };
            }
        }

        public override bool CanChangeToInput(IInput input)
        {
            if (input == null)
                return false;
            // Reads as (own profile's input) or (input not in use).
            return m_profile != null && input == m_profile.GetRelatedInput() || !input.InUse;
        }

        public override bool SpecificIsConsistent()
        {
            return true;
        }
    }

    private class CAllProfilesInterfaceCursor : CBaseInterfaceCursor
    {
        
        public CAllProfilesInterfaceCursor(CWidget navigable)
            : base(navigable)
        {
        }

        protected override IProfile[] Profiles
        {
            get
            {
                return CProfileController.GetInstance().GetAllActiveProfiles().ToArray();
            }
        }

        public override bool CanChangeToInput(IInput input)
        {
            return !input.InUse;
        }

        public override bool SpecificIsConsistent()
        {
            return true;
        }
    }

    /// <summary>
    /// Reads every known input, while Profiles still lists the active profiles used for recording
    /// LastActionProfile.
    /// </summary>
    private class CAllInputsInterfaceCursor : CAllProfilesInterfaceCursor
    {
        public CAllInputsInterfaceCursor(CWidget navigable) : base(navigable)
        {
        }

        protected override IInput[] Inputs
        {
            get
            {
                return CInputController.GetInstance().GetAllInputs().ToArray();
            }
        }
    }

    private static List<CBaseInterfaceCursor> s_allReferences = new List<CBaseInterfaceCursor>();
    public static IInterfaceCursor CreateAllInputsCursor(CWidget navigable)
    {
        return AddRef(new CAllInputsInterfaceCursor(navigable));
    }

    public static IInterfaceCursor CreateCursor(CWidget navigable)
    {
        return AddRef(new CAllProfilesInterfaceCursor(navigable));
    }

    static public IInterfaceCursor CreateCursor(CWidget navigable, IProfile p)
    {
        if (p == null)
            return CreateCursor(navigable);
        return AddRef(new CSingleProfilesInterfaceCursor(navigable, p));
    }

    /// <summary>
    /// Picks the first mouse-and-keyboard profile when asked and one exists, else the first active
    /// profile, giving a single-profile cursor; with no active profiles it falls back to an
    /// all-profiles cursor.
    /// </summary>
    static public IInterfaceCursor GetBestCursor(CWidget navigable, bool preferMouseKeyboard)
    {
        IList<IProfile> profiles = CProfileController.GetInstance().GetAllActiveProfiles();
        IProfile profile = null;
        if (profiles.Count > 0)
        {
            if (preferMouseKeyboard)
            {
                foreach (IProfile p in profiles)
                {
                    if (p.GetRelatedInput().isMouseKeyboard())
                    {
                        profile = p;
                        break;
                    }
                }
            }
            if (profile == null)
            {
                profile = profiles[0];
            }
        }
        if (profile != null)
        {
            return CreateCursor(navigable, profile);
        }
        return CreateCursor(navigable);
    }

    /// <summary>
    /// Walks from newest to oldest, skipping cursors not on the top layer. Example: older A and
    /// newer B, both on top and both holding pad input P: B is reached first and gets true, while A
    /// meets B first and gets false. A cursor not found on the top layer gets true.
    /// </summary>
    static public bool ICanUpdateInput(IInterfaceCursor ic, IInput p_input)
    {
        CheckConsistence();
        for (int i = s_allReferences.Count - 1; i >= 0; i--)
        {
            IInterfaceCursor temp = s_allReferences[i];
            if (!CWidgetDrawer.IsOnTopLayer(temp.NavigableWidget))
                continue;
            if (temp == ic)
            {
                return temp.HasInput(p_input);
            }
            if (temp.HasInput(p_input))
                return false;
        }
        return true;
    }

    /// <summary>
    /// Newest first, matching the priority order ICanUpdateInput uses.
    /// </summary>
    static public void UpdateAllCursors()
    {
        CheckConsistence();
        for (int i = s_allReferences.Count - 1; i >= 0; i--)
        {
            s_allReferences[i].Update();
        }
    }

    /// <summary>
    /// Unselects the cursor's widget before dropping every registry entry equal to it.
    /// </summary>
    public static void DestroyCursor(IInterfaceCursor cursor)
    {
        if (cursor != null && cursor.SelectedWidget != null)
        {
            cursor.SelectedWidget.Unselect();
        }
        CheckConsistence();
        s_allReferences.RemoveAll(arg => arg == cursor);
    }

    public static IInterfaceCursor GetRelatedCursor(CWidget w)
    {
        CheckConsistence();
        // First, that is oldest, cursor whose root contains w, or null.
        return s_allReferences.Find(obj => obj.NavigableWidget.ContainWidget(w));
    }

    private static void CheckConsistence()
    {
        s_allReferences.RemoveAll(arg => !arg.IsConsitent());
    }

    private static IInterfaceCursor AddRef(CBaseInterfaceCursor reference)
    {
        s_allReferences.Add(reference);
        return reference;
    }
    
}
