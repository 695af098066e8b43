/*
 * Provides an in-game code console that persists across scene loads and keeps ten text pages as
 * files in the working directory. Awake loads each page and OnDisable writes them all back. OnGUI
 * edits the current page, switches pages and, on RUN, saves the page before passing its text to
 * ExecuteCode. ExecuteCode wraps the text in a generated method body and compiles it against every
 * loaded assembly that has a file on disk.
 */
using System;
using System.IO;
using System.Reflection;
using System.Collections.Generic;

using UnityEngine;

using TAttribute = System.Attribute;
using TAssembly = System.Reflection.Assembly;

using TDynamicExecutor = DynamicExecutor.Executor;


public class CIngameConsole : MonoBehaviour
{
	private const int m_numPages = 10;

	public bool m_showing = false;

	int m_currentPage = 0;

	string m_entry = string.Empty;

	string[] m_pages = new string[m_numPages];


	/// <summary>
	/// Entered code replaces the ###code### marker, so it runs inside a try block that logs its
	/// exceptions. Run returns null unless the entered code returns first.
	/// </summary>
	static string m_basic = @"namespace DynamicExecutor
{

	public class Generated
	{
		public object Run(object data)
		{
				try
				{
				###code###
				}
				catch(System.Exception e)
				{
					Debug.Log(e);
				}
				return null;
		}
	}
	
}";

	void Awake()
	{
		for (int i = 0; i < m_numPages; i++)
		{
			string filename = ("./inGameConsole" + i + ".txt");

			if (File.Exists(filename))
			{
				m_pages[i] = File.ReadAllText(filename);
			}
			else
			{
				m_pages[i] = string.Empty;
			}
		}

		// The editor starts on page 0, which matches the initial value of m_currentPage.
		m_entry = m_pages[0];

		//Simple persist
		DontDestroyOnLoad(gameObject);

	}

	void OnDisable()
	{
		//Save always on quit
		for (int i = 0; i < m_numPages; i++)
		{
			File.WriteAllText("./inGameConsole" + i + ".txt", m_pages[i]);
		}
	}

	void Update()
	{

	}

	public void OnGUI()
	{
		if (m_showing)
		{
			//bring to top
			GUI.depth = -99999;
			Rect textEditorRect = new Rect(0, 0, Screen.width - m_numPages, Screen.height / 2f);
			Rect buttonRect = new Rect(0, Screen.height / 2f + 25f, Screen.width - m_numPages, 20);

			int xOff = 0;
			for (int i = 0; i < m_numPages; i++)
			{

				Rect pageInputArea = new Rect(
					xOff,
					Screen.height / 2f + 2f,
					(50),
					(20)
					);

				if (GUI.Button(pageInputArea, i.ToString()))
				{
					// The current text is stored and saved before page i is loaded, so switching
					// pages never drops unsaved edits.
					m_pages[m_currentPage] = m_entry;
					File.WriteAllText("./inGameConsole" + m_currentPage + ".txt", m_entry);
					m_entry = m_pages[i];
					m_currentPage = i;
				}
			
				xOff += 55;
			}

			Rect clerInputArea = new Rect(
				xOff,
				Screen.height / 2f + 2f,
				(50),
				(20)
				);

			if (GUI.Button(clerInputArea, "Clear"))
			{
				m_entry = string.Empty;
			}
	
			m_entry = GUI.TextArea(textEditorRect, m_entry);

			// This runs every frame, so the stored page always mirrors the editor and Clear also
			// empties the stored page.
			m_pages[m_currentPage] = m_entry;

			if (GUI.Button(buttonRect, "RUN"))
			{
				File.WriteAllText("./inGameConsole" + m_currentPage + ".txt", m_entry);
				ExecuteCode(m_entry);
			}	
		}
	}

	public static void ExecuteCode(string code)
	{
		List<string> assemblies = new List<string>();

		Assembly[] allAssemblies = AppDomain.CurrentDomain.GetAssemblies();
		foreach (Assembly assembly in allAssemblies)
		{
			// Dynamic assemblies or ones loaded from memory give no file path and are skipped.
			string reference;
			try
			{
				reference = new Uri(assembly.CodeBase).LocalPath;
			}
			catch (Exception)
			{
				continue;
			}

			if (File.Exists(reference))
			{
				assemblies.Add(reference);
			}
		}

		string newCode = @"using System;
using UnityEngine;
using System.Collections.Generic;
" + m_basic.Replace("###code###", code);

		string errors = TDynamicExecutor.Execute(newCode, assemblies);

		// Any non-empty string returned by Execute is logged as an error.
		if (errors.Length > 0)
		{
			Debug.LogError(errors);
		}
	}

	public static void DoIt()
	{
		Debug.Log("Y did it");
	}
}
