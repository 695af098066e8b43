/// <summary>
/// Builds text followed by dots whose count grows by one every m_speed seconds since construction
/// and wraps after m_maxDots. Example: speed 0.5 and maxDots 3, read 2.6 s later, gives 5 % 4 = 1
/// dot.
/// </summary>
public class CTextDotAnimation
{
	//Speed of animation, in seconds
	float m_speed;

    int m_maxDots;

	float m_startTime;

    string m_localizableText;

	public CTextDotAnimation(string localizableText, float speed, int maxDots ) 
	{
		m_speed = speed;
		m_startTime = UnityEngine.Time.time;
        m_maxDots = maxDots;
        m_localizableText = localizableText;
	}

	public override string ToString ()
	{
		int currentDots = (int)((UnityEngine.Time.time - m_startTime) / m_speed) % (m_maxDots + 1);

        string dots = "<";
        for (int i = 0; i < currentDots; i++)
        {
            dots += ".";
        }

		return m_localizableText + dots;
	}
}
