/*
 * Groups a list of characters with party and alliance details and keeps summed totals of their
 * stats. CalculateTotals recomputes each character's Score and then adds every stat into the party
 * totals. The totals are therefore only current after it runs following any change to Chars or
 * their stats. Clear resets the party to an empty, independent state but leaves GameNo and TurnNo
 * as they were.
 */
using System.Collections.Generic;

namespace QPS
{
    class Party
    {
        #region Member Properties

        public long TotalExp
        {
            get
            {
                return m_TotalExp;
            }

            set
            {
                m_TotalExp = value;
            }
        }

        public int Number
        {
            get
            {
                return m_Number;
            }

            set
            {
                m_Number = value;
            }
        }

        public string PartyName
        {
            get
            {
                return m_PartyName;
            }

            set
            {
                m_PartyName = value;
            }
        }

        public int TotalSk
        {
            get
            {
                return m_TotalSk;
            }

            set
            {
                m_TotalSk = value;
            }
        }

        public int TotalTO
        {
            get
            {
                return m_TotalTO;
            }

            set
            {
                m_TotalTO = value;
            }
        }

        public int TotalAW
        {
            get
            {
                return m_TotalAW;
            }

            set
            {
                m_TotalAW = value;
            }
        }

        public int TotalCh
        {
            get
            {
                return m_TotalCh;
            }

            set
            {
                m_TotalCh = value;
            }
        }

        public long TotalWS
        {
            get
            {
                return m_TotalWS;
            }

            set
            {
                m_TotalWS = value;
            }
        }

        public long TotalScore
        {
            get
            {
                return m_TotalScore;
            }

            set
            {
                m_TotalScore = value;
            }
        }

        public long TotalKills
        {
            get
            {
                return m_TotalKills;
            }

            set
            {
                m_TotalKills = value;
            }
        }

        public int AllianceNo
        {
            get
            {
                return m_AllianceNo;
            }

            set
            {
                m_AllianceNo = value;
            }
        }

        public string Alliance
        {
            get
            {
                return m_Alliance;
            }

            set
            {
                m_Alliance = value;
            }
        }

        public int GameNo
        {
            get
            {
                return m_GameNo;
            }

            set
            {
                m_GameNo = value;
            }
        }

        public int TurnNo
        {
            get
            {
                return m_TurnNo;
            }

            set
            {
                m_TurnNo = value;
            }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Zeroes every total first so that repeated calls do not accumulate. With an empty Chars
        /// list, all totals end at zero.
        /// </summary>
        public void CalculateTotals()
        {
            TotalSk = 0;
            TotalTO = 0;
            TotalAW = 0;
            TotalCh = 0;
            TotalExp = 0;
            TotalKills = 0;
            TotalWS = 0;
            TotalScore = 0;

            foreach (Char c in Chars)
            {
                // Score is recomputed before it is added, so TotalScore reflects each character's
                // current stats rather than a stale Score or the zero left by construction.
                c.CalculateScore();
                // Sk, TO, AW and Ch are summed into int totals, while Exp, Kills, WS and Score are
                // summed into long totals.
                TotalSk += c.Sk;
                TotalTO += c.TO;
                TotalAW += c.AW;
                TotalCh += c.Ch;
                TotalExp += c.Exp;
                TotalKills += c.Kills;
                TotalWS += c.WS;
                TotalScore += c.Score;
            }
        }

        /// <summary>
        /// Sets Alliance to "Independent" with AllianceNo 0, blanks the name and number, zeroes the
        /// totals by writing the fields directly, and empties Chars. GameNo and TurnNo are not
        /// touched.
        /// </summary>
        public void Clear()
        {
            m_Alliance = "Independent";
            m_AllianceNo = 0;
            m_Number = 0;
            m_PartyName = "";
            m_TotalAW = 0;
            m_TotalCh = 0;
            m_TotalExp = 0;
            m_TotalKills = 0;
            m_TotalScore = 0;
            m_TotalSk = 0;
            m_TotalTO = 0;
            m_TotalWS = 0;
            // Chars is emptied in place rather than replaced, so any other code holding this same
            // list object sees it become empty.
            Chars.Clear();
        }

        #endregion

        #region Member Variables

        private long m_TotalExp;
        private int m_Number;
        private string m_PartyName;
        private int m_TotalSk;
        private int m_TotalTO;
        private int m_TotalAW;
        private int m_TotalCh;
        private long m_TotalWS;
        private long m_TotalScore;
        private long m_TotalKills;
        private int m_AllianceNo;
        private string m_Alliance;
        private int m_GameNo;
        private int m_TurnNo;
        /// <summary>
        /// Public field that CalculateTotals reads and Clear empties. It starts as an empty list,
        /// so a new Party can be totalled before any characters are added.
        /// </summary>
        public List<Char> Chars = new List<Char>();

        #endregion

    }
}
