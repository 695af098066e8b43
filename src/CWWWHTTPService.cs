/*
 * HTTP client offering a blocking GET over a socket connection, a blocking POST through Unity WWW,
 * and asynchronous GET and POST. Asynchronous callbacks run only when AnswerCallbacks is called,
 * so something must call it repeatedly. Every request carries the user agent set beforehand
 * through SetUserAgent.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.IO;
using Ionic.Zlib;
using SharpPIGS;
using HttpLibrary;
using UnityEngine;

public class CWWWHTTPService : IHTTPService
{
	private string m_userAgent;

	public CWWWHTTPService ()
	{
	}

	public void SetUserAgent (string p_userAgent)
	{
		m_userAgent = p_userAgent;
	}

	public string GET(string p_URI) {
		HttpMessage.Request request = new HttpMessage.Request (null, "GET");
		request.Headers.Add ("User-Agent", m_userAgent);

		HttpConnection connection = new HttpSocketConnection2 ();
		HttpMessage.Response p_response = (HttpMessage.Response) connection.Send (p_URI, request);

		return GetStringResponse (p_response);
	}

	private string GetStringResponse (HttpMessage.Response p_response)
	{
		// Reads chunks of at most 1024 bytes with a 15-second timeout, decoding each as ASCII,
		// until a read returns nothing or ContentLength bytes have arrived. Example: a
		// ContentLength of 2500 needs at least three reads, such as 1024, 1024 and 452.
		StringBuilder sb = new StringBuilder ((int)p_response.ContentLength);

		int localRet = 0;
		int totalRet = 0;

		p_response.Stream.ReadTimeout = 15000;

		do {
			byte[] temporaryBuffer = new byte[1024];
			localRet = p_response.Stream.Read (temporaryBuffer, 0, temporaryBuffer.Length);

			string aux = System.Text.Encoding.ASCII.GetString (temporaryBuffer, 0, localRet);

			sb.Append (aux);
			totalRet += localRet;
		} while(localRet > 0 && totalRet < (int)p_response.ContentLength);

		return sb.ToString ();
	}

	public string POST(string p_URI, string p_payload)
	{
		Hashtable headers = new Hashtable();
		headers.Add("User-Agent", m_userAgent);

		byte[] payload = System.Text.Encoding.ASCII.GetBytes(p_payload);
		WWW www = new WWW(p_URI, payload, headers);
		// Spins on the calling thread until WWW finishes.
		while (!www.isDone) {}
		
		return www.text;
	}
	
	public void AsyncGET(string p_URI, Action<string> p_callback)
	{
		Hashtable headers = new Hashtable();
		headers.Add("User-Agent", m_userAgent);

		WWW www = new WWW(p_URI, null, headers);
		// The request starts now, and AnswerCallbacks delivers its result later.
		m_pendingCallbacks.Add(new PendingCallback(www, p_callback));
	}

	public void AsyncPOST(string p_URI, string p_payload, Action<string> p_callback)
	{
		Hashtable headers = new Hashtable();
		headers.Add("User-Agent", m_userAgent);
		
		byte[] payload = System.Text.Encoding.ASCII.GetBytes(p_payload);
		WWW www = new WWW(p_URI, payload, headers);
		m_pendingCallbacks.Add(new PendingCallback(www, p_callback));
	}

	private List<PendingCallback> m_pendingCallbacks = new List<PendingCallback>();


	public void AnswerCallbacks()
	{
		// Walks backwards so that RemoveAt does not shift entries still to be visited. Finished
		// requests fire their callback with the response text and are then dropped.
		for (int i = m_pendingCallbacks.Count - 1; i >= 0 ; i--)
		{
			PendingCallback cb = m_pendingCallbacks[i];
			if (cb.m_www.isDone)
			{
				cb.m_callback(cb.m_www.text);
				m_pendingCallbacks.RemoveAt(i);
			}
		}
	}

	private class PendingCallback
	{
		public PendingCallback(WWW m_www, Action<string> m_callback)
		{
			this.m_www = m_www;
			this.m_callback = m_callback;
		}
		
		public WWW m_www;
		public Action<string> m_callback;
	}
}
