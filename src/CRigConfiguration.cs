/*
 * Loads key=value settings from a text file when the component wakes, validates them and exposes
 * them through static getters backed by the first instance. Awake reads the file, stores each
 * allowed key into the matching m_ field by reflection, then checks role, method, room and IP
 * together. Any exception marks the component halted, which makes OnGUI draw the message and
 * IsHalted report true, and the exception is then rethrown.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Net;
using System;
using System.IO;

public class CRigConfiguration : MonoBehaviour {
	/// <summary>
	/// Opened with File.OpenText, so a relative name resolves against the process's current
	/// directory.
	/// </summary>
	public string m_configFile = "rig.txt";
	public string m_doNotEditAnythingBelowThis;
	public string m_role;
	public string m_room;
	public string m_method;
	public string m_ip;
	public bool m_halted;
	public string m_haltMessage;
	/// <summary>
	/// These getters read the first instance, so they throw a null reference before any instance
	/// has woken.
	/// </summary>
	public static string Role { get {return m_instance.m_role;} }
	public static string Room { get {return m_instance.m_room;} }
	public static string Method { get {return m_instance.m_method;} }
	public static string Ip { get {return m_instance.m_ip;} }
	private static CRigConfiguration m_instance;
	/// <summary>
	/// Each key maps to a public field named m_ plus the key, e.g. room to m_room.
	/// </summary>
	private static List<string> m_allowedFields  = new List<string>(){"role", "room", "method", "ip"};
	private static List<string> m_allowedMethods = new List<string>(){"direct", "broadcast", "masterserver"};
	private static List<string> m_allowedRoles   = new List<string>(){"client", "server"};
	private void Awake() {
		// A later instance keeps the first one's settings and loads nothing.
		if (m_instance != null) return;
		m_instance = this;
		try {
			ReadFile(m_configFile);
			CheckParameters();
		}
		catch (Exception ex) {
			HaltExecution("Fatal error parsing configuration file " + m_configFile + ". Cause:\r\n" + ex);
			throw ex;
		}
	}
	private void HaltExecution(string message) {
		m_halted = true;
		m_haltMessage = message;
	}
	private void OnGUI() {
		if (m_halted) {
			int sw = Screen.width;
			int sh = Screen.height;
			GUI.skin.textArea.alignment = TextAnchor.UpperLeft;
			GUI.skin.textArea.wordWrap = true;
			// The box sits centred at half the screen size, e.g. on 1920 by 1080 it spans 960 by
			// 540 starting at 480, 270.
			GUI.TextArea(new Rect(sw/4, sh/4, sw/2, sh/2), m_haltMessage);
		}
	}
	public static bool IsHalted() {
		if (m_instance == null) return false;
		return m_instance.m_halted;
	}
	private void ReadFile(string p_filename) {
		int lineNo = 0;
		string line;
		using (StreamReader reader = File.OpenText(p_filename)) {
			while ((line = reader.ReadLine()) != null) {
				// Lines are trimmed; blank lines and lines starting with # are skipped, and the
				// rest are lowercased, values included.
				lineNo++; line = line.Trim();
				if (line.Length == 0) continue;
				if (line[0] == '#') continue;
				line = line.ToLower();
				
				// Start splitting the variable name from the value.
				string[] split = line.Split('='); // Now split[0] = variable name, split[1] = value.
				// A line without = has no split[1] and throws, and text after a second = is
				// dropped; e.g. "Room = 3" gives field room with value 3.
				split[0] = split[0].Trim(); split[1] = split[1].Trim();
				if (!m_allowedFields.Contains(split[0])) throw new UnityException("Invalid field '" + split[0] + "' in line " + lineNo);
				ApplyReflection(split[0], split[1], lineNo);
			}
		}
	}
	private void ApplyReflection(string field, string value, int p_lineNumber) {
		Type thisType = this.GetType();
		System.Reflection.FieldInfo fi = thisType.GetField("m_"+field, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance);
		if (fi == null) throw new UnityException("Unable to apply field '" + field + "' via reflection on line +" + p_lineNumber + ". This is a sad, sad day...");
		fi.SetValue(this, value);
	}
	private void CheckParameters() {
		// Check for values consistency
		// Must be a valid Role
		if (!m_allowedRoles.Contains(m_role)) throw new UnityException("Field 'Role' contains an invalid value '" + m_role + "'. Allowed values are " + String.Join(", ", m_allowedRoles.ToArray()) + ".");
		// Must be a valid Method
		if (!m_allowedMethods.Contains(m_method)) throw new UnityException("Field 'Method' contains an invalid value '" + m_method + "'. Allowed values are " + String.Join(", ", m_allowedMethods.ToArray()) + ".");
		// Room must be a positive number
		if (m_method != "direct") {
			// The room is checked only for the broadcast and masterserver methods; it must parse
			// as a byte and not be 0, so "0" or "abc" fail.
			byte roomNumber = 0;
			if (!byte.TryParse(m_room, out roomNumber) || roomNumber < 1) throw new UnityException("Field 'Room' doesn't contain a valid room number (" + m_room + "'). The room number must be between 1 and 127.");
		}
		// IP must be resolved
		if ( (m_method == "direct" && m_role == "client") || (m_method == "masterserver" && m_ip != String.Empty) ) {
			// Runs for a direct client or a masterserver with a non-empty IP; a host name is
			// replaced by the first address DNS returns.
			IPAddress[] addresses = Dns.GetHostAddresses(m_ip);
			if (addresses.Length == 0) throw new UnityException("Could not solve the 'IP' field to a valid IP address (" + m_ip + "').");
			m_ip = addresses[0].ToString();
		}
	}
}
