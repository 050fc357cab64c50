/*
 * Holds one character's numbered stats and derives a single Score from them. The constructor fills
 * most fields and zeroes Score, while WS and ID stay at their default of zero unless set
 * afterwards. CalculateScore must be called before Score reflects the stats, and
 * Party.CalculateTotals does this for every character it sums.
 */
namespace QPS
{
    class Char
    {
        #region Public Constructors

        public Char()
        {
        }

        /// <summary>
        /// Score starts at zero here and changes only when CalculateScore runs or the Score setter
        /// is used.
        /// </summary>
        public Char(int num, string name, string type, int sk, int to, int aw, int ch, int kills, long xp)
        {
            Number = num;
            Name = name;
            Type = type;
            Sk = sk;
            TO = to;
            AW = aw;
            Ch = ch;
            Kills = kills;
            Exp = xp;
            Score = 0;
        }

        #endregion

        #region Member Properties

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

        public string Name
        {
            get
            {
                return m_Name;
            }

            set
            {
                m_Name = value;
            }
        }

        public string Type
        {
            get
            {
                return m_Type;
            }

            set
            {
                m_Type = value;
            }
        }

        public int Sk
        {
            get
            {
                return m_Sk;
            }

            set
            {
                m_Sk = value;
            }
        }

        public int TO
        {
            get
            {
                return m_TO;
            }

            set
            {
                m_TO = value;
            }
        }

        public int AW
        {
            get
            {
                return m_AW;
            }

            set
            {
                m_AW = value;
            }
        }

        public int Ch
        {
            get
            {
                return m_Ch;
            }

            set
            {
                m_Ch = value;
            }
        }

        public int WS
        {
            get
            {
                return m_WS;
            }

            set
            {
                m_WS = value;
            }
        }

        public int Kills
        {
            get
            {
                return m_Kills;
            }

            set
            {
                m_Kills = value;
            }
        }

        public long Exp
        {
            get
            {
                return m_Exp;
            }

            set
            {
                m_Exp = value;
            }
        }

        public long Score
        {
            get
            {
                return m_Score;
            }

            set
            {
                m_Score = value;
            }
        }

        public int ID
        {
            get
            {
                return m_ID;
            }

            set
            {
                m_ID = value;
            }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Builds Score from a skill part chosen by the second character of Type, plus flat
        /// contributions from the other stats. Type must be non-null and at least two characters
        /// long, or Substring throws.
        /// </summary>
        public void CalculateScore()
        {
            int skillPoints = 0;

            switch (Type.Substring(1, 1))
            {
                case "F":
                case "P":
                    // Each level from 1 to Sk adds points by tier: 10 up to 50, then 12, 14, 16
                    // and 18 for each later band of ten, and 20 above 90. For example, Sk = 55
                    // gives 50 × 10 + 5 × 12 = 560, and an Sk of zero or less gives 0.
                    for (int i = 1; i < Sk + 1; i++)
                    {
                        if (i <= 50) skillPoints += 10;
                        if (i > 50 && i <= 60) skillPoints += 12;
                        if (i > 60 && i <= 70) skillPoints += 14;
                        if (i > 70 && i <= 80) skillPoints += 16;
                        if (i > 80 && i <= 90) skillPoints += 18;
                        if (i > 90) skillPoints += 20;
                    }
                    break;

                case "M":
                case "T":
                    // These types score every level at a flat 10, so Sk = 55 gives 550. Any other
                    // letter matches no case and leaves skillPoints at 0.
                    skillPoints = Sk * 10;
                    break;
            }

            // Exp is divided by 50 with integer division, so Exp = 149 adds 2. TO, AW and Ch each
            // count ten times, while WS and Kills count once.
            Score = skillPoints + (TO * 10) + (AW * 10) + (Ch * 10) + (Exp / 50) + WS + Kills;
        }
        #endregion

        #region Member Variables

        private int m_Number;
        private string m_Name;
        private string m_Type;
        private int m_Sk;
        private int m_TO;
        private int m_AW;
        private int m_Ch;
        private int m_WS;
        private int m_Kills;
        private long m_Exp;
        private long m_Score;
        private int m_ID;
        #endregion
    }
}
