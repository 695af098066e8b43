/*
 * A lazily created singleton on a scene-persistent GameObject runs the profile pick flow and hands
 * callers a future. That future completes with the chosen or newly created profile, or fails when
 * the user backs out. Handler methods are named after the button tags they serve, and they receive
 * events because each popup adds the singleton as a listener. The create-profile popup opens on
 * top of the selection popup. Confirming it can complete the flow directly, and deleting a profile
 * goes through a confirmation dialog.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class CProfileSelectionController : CCriticalComponent
{
	private static string s_profileScreenPath = "SelectProfileNew";
	private static string s_createNewProfileScreenPath = "CreateNewProfile";
	
	/// <summary>
	/// Created on the first GetInstance call and never replaced afterwards.
	/// </summary>
	private static CProfileSelectionController m_instance = null;
	
	/// <summary>
	/// Static, unlike the create popup, so IsOpen can read it without an instance.
	/// </summary>
	private static CWidget m_profilePopUp = null;
	private CWidget m_createPopUp = null;

	private IPromise m_profilePromise = null;
	
	/// <summary>
	/// Creates the promise right away, while the screen appears two frames later through the
	/// coroutine, so the caller holds the future before any UI exists.
	/// </summary>
	public CTypedFuture< IProfile > GetProfileSelectionScreen()
	{
		StartCoroutine ("OpenProfileSelectionScreen");
		
		GetInstance().m_profilePromise = CAsyncController.GetInstance().StartInfinityAsync();

		return new CTypedFuture<IProfile>(GetInstance().m_profilePromise.GetFuture());
	}
	
	public static CProfileSelectionController GetInstance()
	{
		if(m_instance == null)
		{
			GameObject go = new GameObject("CProfileSelectionController");
			// Keeps the controller alive across scene loads while a pick is pending.
			DontDestroyOnLoad(go);
			m_instance = go.AddComponent<CProfileSelectionController>();
		}
		
		return m_instance;
	}
	
	private IEnumerator OpenProfileSelectionScreen()
	{
		// Waits two frames before building the screen.
		yield return null;
		yield return null;
		
		GameObject screenPrefab = (GameObject) Resources.Load(s_profileScreenPath);
		GameObject go = (GameObject) Instantiate( screenPrefab );
		m_profilePopUp = go.GetComponentInChildren<CWidget>();
		
		CPageSelection page = m_profilePopUp.GetComponentInChildren<CPageSelection>();
		
		if(page != null)
		{
			// Enables Select and Delete only while the page reports a selection, and disables them
			// again on unselection.
			page.OnSelection += delegate{
				m_profilePopUp.ExecuteOnTagged<CWidget>("btnSelect", delegate(CWidget button) {
					button.Activate();
				});
				
				m_profilePopUp.ExecuteOnTagged<CWidget>("btnDelete", delegate(CWidget button) {
					button.Activate();
				});
			};
			
			page.OnUnselection += delegate{
				m_profilePopUp.ExecuteOnTagged<CWidget>("btnSelect", delegate(CWidget button) {
					button.Deactivate();
				});
				
				m_profilePopUp.ExecuteOnTagged<CWidget>("btnDelete", delegate(CWidget button) {
					button.Deactivate();
				});
			};
		}
		
		m_profilePopUp.AddEventListener( GetInstance() );
		CWidgetDrawer.PromoteWidgetToTopLayer( m_profilePopUp );
		// Puts the popup on the top draw layer and gives it a cursor driven by all inputs.
		CInterfaceCursorProvider.CreateAllInputsCursor(m_profilePopUp);
	}
	
	public static bool IsOpen
	{
		get { return m_profilePopUp != null; }
	}
	
	/// <summary>
	/// A null profile only closes the screen and leaves the promise pending.
	/// </summary>
	private void ClosePopUp(IProfile p)
	{
		if(p != null)
		{
			m_profilePromise.Trigger(new CAsyncObjectResponse(p));
		}
		
		Destroy( m_profilePopUp.gameObject );
	}
	
	
	protected void CSelectedProfileEvent( CSelectedProfileEvent e )
	{
		ClosePopUp( e.m_selectedProfile );
		e.Skip();
	}
	
	protected void CButtonEvent_btnCreateNewProfile( CButtonEvent btn )
	{
		GameObject screenPrefab = (GameObject) Resources.Load(s_createNewProfileScreenPath);
		GameObject go = (GameObject) Instantiate( screenPrefab );
		m_createPopUp = go.GetComponentInChildren<CWidget>();
		m_createPopUp.AddEventListener( GetInstance() );   
		
		CTextBox tbox = m_createPopUp.GetComponentInChildren<CTextBox>();
		m_createPopUp.ExecuteOnTagged<CLabel>("lblLimit", delegate(CLabel lbl) {
			// Shows the textbox limit in the label code, for example "MaximumProfileNameSize<12"
			// when the limit is 12.
			lbl.TextCode = "MaximumProfileNameSize<" + tbox.m_maxCharacters;
		});


		
		CWidgetDrawer.PromoteWidgetToTopLayer (m_createPopUp);
		CInterfaceCursorProvider.CreateAllInputsCursor (m_createPopUp);
		btn.Skip();
	}
	
	/// <summary>
	/// An empty name does nothing and keeps the popup open. A duplicate name shows a message and
	/// also keeps it open, so the user can edit the name. Any other exception is logged and closes
	/// the creation screen.
	/// </summary>
	protected void CButtonEvent_btnComfirmCreateNewProfile( CButtonEvent btn )
	{
		try
		{
			string playerName = m_createPopUp.GetComponentInChildren<CTextBox>().Text;
			
			if(playerName != string.Empty)
			{
				IProfile player = CProfileController.GetInstance().CreateProfile(playerName);
				
				if(player != null)
				{
					// A new profile completes the flow at once, closing the selection screen as
					// well.
					ClosePopUp( player );
				}
				
				DeleteProfileCreationScreen();
			}
		}
		catch(CProfileNameAlreadyExistsException)
		{
			CDialogsService.GetInstance().ShowMessageDialog((IProfile) null, "ProfileNameAlreadyExists");
		}
		catch(System.Exception except)
		{
			Debug.Log("Error to create profile " + m_createPopUp.GetComponentInChildren<CTextBox>().Text + "  " + except.StackTrace + " " + except.ToString());
			DeleteProfileCreationScreen();
		}
		
		btn.Skip();
	}
	
	private void DeleteProfileCreationScreen()
	{
		// Removes the listener before destroying the creation screen.
		m_createPopUp.RemoveEventListener(this);
		Destroy( m_createPopUp.gameObject );
	}
	
	protected void CButtonEvent_btnBackCreateNewProfile( CButtonEvent btn )
	{
		DeleteProfileCreationScreen();
		btn.Skip();
	}
	
	protected void CButtonEvent_btnSelect( CButtonEvent btn )
	{
		IInterfaceCursor cur = CInterfaceCursorProvider.GetRelatedCursor(btn.GetSender());
		CPageSelection page = m_profilePopUp.GetComponentInChildren<CPageSelection>();

		if(!page.SelectionIsValid)
			return;

		CProfileInfoHolder profile = null;
		
		if(page != null)
			profile = page.GetChild(page.CurrentSelection).GetComponentInChildren<CProfileInfoHolder>();
		else
			profile = cur.NavigableWidget.GetComponentInChildren<CProfileInfoHolder>();
		
		if(profile)
		{
			ClosePopUp( profile.Profile );
		}
		
		btn.Skip();
	}
	
	protected void CButtonEvent_btnBack( CButtonEvent btn )
	{
		// Backing out fails the future with an error object instead of giving a profile.
		m_profilePromise.Trigger(new CAsyncErrorObject());
		Destroy( m_profilePopUp.gameObject );
		btn.Skip();
	}
	
	protected void CButtonEvent_btnDelete( CButtonEvent btn )
	{
		IInterfaceCursor cur = CInterfaceCursorProvider.GetRelatedCursor(btn.GetSender());
		CPageSelection page = m_profilePopUp.GetComponentInChildren<CPageSelection>();

		if(!page.SelectionIsValid)
			return;

		CProfileInfoHolder profile = null;
		
		// Captured along with profile by the dialog callback, so the list can be refreshed after
		// the deletion.
		CNewProfileLister lister = cur.NavigableWidget.GetComponentInChildren<CNewProfileLister>();
		if(page != null)
			profile = page.GetChild(page.CurrentSelection).GetComponentInChildren<CProfileInfoHolder>();
		else
			profile = cur.NavigableWidget.GetComponentInChildren<CProfileInfoHolder>();
		
		if(profile != null)
		{
			// The dialog text code ends with the profile name, for example
			// "DeleteProfileConfirmation< Ana ?".
			CTypedFuture<bool> fut = CDialogsService.GetInstance().ShowConfirmationDialog((IProfile)null , "DeleteProfileConfirmation< " + profile.Profile.ProfileName() + " ?" , ECursorType.ALL_INPUTS);
			fut.OnCompletion = delegate(CAsyncResponse r) {
				// Deletes only when the dialog completed successfully and its value is true.
				if(r is CAsyncSuccessObject && fut.Value)
				{
					CProfileController.GetInstance().DeleteProfile(profile.Profile);
					lister.UpdateEntries();
				}
			};
		}
		
		btn.Skip();
	}
}
