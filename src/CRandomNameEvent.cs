/*
 * Builds a random name from alternating consonants and vowels and shows it in a label. A name is
 * built once at Start and again whenever the random button sends a button event. Start fills the
 * shared consonant list with every letter from a to z that isn't a vowel before the first name.
 */
using System.Collections.Generic;
using UnityEngine;



public class CRandomNameEvent : MonoBehaviour, IEventListener
{	

	public CLabel m_nameLabel;
	public CButton m_randomButton;
	
	static System.Random RND = new System.Random();


	static List<char> vogals = new List<char>(new char[]{'a', 'e', 'i', 'o', 'u'});
	static List<char> consoants = new List<char>();

	private string m_name;

	void Start()
	{
		for (char c = 'a'; c <= 'z'; c++)
		{
			// The Contains check stops a second instance's Start from adding letters to the static
			// list again.
			if (!vogals.Contains(c) && !consoants.Contains(c))
			{
				consoants.Add(c);
			}
		}

		HandleEvent(new CButtonEvent(m_randomButton, null));
		CWidget w = GetComponent<CWidget>();
		if (w != null)
		{
			w.AddEventListener(this);
		}
	}

	char RandomConsoant()
	{
		return consoants[RND.Next(consoants.Count)];
	}

	char RandomVogal()
	{
		return vogals[RND.Next(vogals.Count)];
	}

	public void HandleEvent(IEvent e)
	{
		if (e is CButtonEvent && e.GetSender() == m_randomButton)
		{
			m_name = string.Empty;
			// The length is 4 to 8 letters. Counting down, even remainders add a vowel and odd
			// ones a consonant, so every name ends in a vowel: 5 gives vowel, consonant, vowel,
			// consonant, vowel, and 4 starts with a consonant.
			int times = 4+RND.Next(5);
			while(times > 0)
			{
				times--;
				if (times%2 == 0)
				{
					m_name += RandomVogal();
				}
				else
				{
					m_name += RandomConsoant();
				}
			}
			m_nameLabel.TextCode = "<" + m_name;
		}
	}
}
