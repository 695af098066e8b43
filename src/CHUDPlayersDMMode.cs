/*
 * Fills three seat labels, each with its seat's player name and colour or with a grey bot label,
 * and refreshes them every frame; clients deactivate the labels at start. Seats are written only
 * when exactly three exist, and m_labels must then hold at least three labels.
 */
using UnityEngine;

public class CHUDPlayersDMMode : MonoBehaviour
{

    #region members

    public CLabel[] m_labels;

    #endregion members


    #region methods

    void Start()
    {
        if (CNetwork.IsServer())
            UpdateSeats();
        else
            DesactivateHud();
    }

    void DesactivateHud()
    {
        for (int i = 0; i < m_labels.Length; ++i)
            m_labels[i].Deactivate();
    }

    void Update()
    {
        UpdateSeats();
    }

    void UpdateSeats()
    {
        CGameSeat[] characterSeats = CGameController.GetInstance().GetAllGameSeats();

        if (characterSeats.Length != 3)
            return;

        for (int i = 0; i < characterSeats.Length; ++i)
        {
            if (characterSeats[i].IsBot)
            {
                m_labels[i].TextCode = "<AI BOT";
                // Grey at 166/255 on each channel marks bot seats.
                m_labels[i].m_desiredColor = new Color(166 / 255f, 166 / 255f, 166 / 255f);
            }
            else
            {
                m_labels[i].TextCode = "<" + characterSeats[i].Profile.ProfileName();
                m_labels[i].m_desiredColor = characterSeats[i].SeatColor;
            }
        }
    }
    #endregion methods
}
