/*
 * Reads a turn results HTML file into a Party, shows the party header and a per-member stats
 * table, and copies that table to the clipboard as tab-separated text. Import runs in a fixed
 * order: ClearCurrent empties the shared CurrentParty and the form, ImportTurn scans the file line
 * by line filling CurrentParty and its Chars, then CalculateTotals fills the totals, and
 * DisplayTurn writes the text boxes and list rows. The list holds a totals row first, one row per
 * member, then an averages row. ExportCurrent reads the list view rather than CurrentParty, so
 * member rows removed with the Delete key are left out of the export.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.IO;

namespace QPS
{
    public partial class frmQPS : Form
    {
        /// <summary>
        /// One Party instance is reused for every import; ClearCurrent calls its Clear before each
        /// new file is read, and ImportTurn only appends to its Chars list.
        /// </summary>
        private Party    CurrentParty = new Party();
        /// <summary>
        /// Scratch member filled field by field from one table row, then copied into a fresh Char
        /// added to CurrentParty.Chars and set back to null, so it holds nothing between rows.
        /// </summary>
        private Char     HoldingChar;

        public frmQPS()
        {
            InitializeComponent();           
        }        

        /// <summary>
        /// Only an OK result triggers the work, and the order matters: DisplayTurn writes rows by
        /// fixed index starting at 0, so the list must already be empty, and ImportTurn appends
        /// members to whatever Chars already holds.
        /// </summary>
        private void importToolStripMenuItem_Click(object sender, EventArgs e)
        {
            openFileDialog1.Filter = "(*.htm;*.html)|*.htm;*.html";
            // Resetting FileName keeps the dialog from opening with the designer's default name or
            // the previous file in its name box.
            openFileDialog1.FileName = "";

            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                ClearCurrent();                
                ImportTurn(openFileDialog1.FileName);
                DisplayTurn();
            }
        }

        /// <summary>
        /// Scans the file once. Until the party-name header line is found, every line is ignored.
        /// After that, each line is matched by fixed text prefixes and read by fixed column
        /// offsets. Each line is handled inside a try with an empty catch, so a line too short for
        /// a Substring or a failed parse ends work on that line, and on any row loop it was in, and
        /// the scan moves on to the next line read.
        /// </summary>
        private void ImportTurn(String filename)
        {
            string line;
            string name;
            // Collects consecutive digit characters in the weapon-skill and alliance scans; it is
            // reset whenever a non-digit closes a run and after every weapon-skill row.
            string strDigits = "";
            string strAlliance = "";
            // Set once the "</PRE><H2 ALIGN=" line has given the party name; every other prefix
            // test runs only after that.
            bool isHeader = false;
            // Used only in the online layout, so that only the first "## NAME" table is read and
            // any later repeat of it is ignored.
            bool isCharHeader = false;
            // Set when a weapon-skill section header is met; checked after the scan to decide
            // whether to warn.
            bool isWSHeader = false;
            int tempInt = 0;
            int index = 0;
            int number = 0;
            char ch;
            TurnType fileType;
            // Slot n-1 holds the summed weapon skill of member n, so member numbers 1 to 15 fit.
            // Sums are added to, never reset, within one import.
            int[] weaponSkills = new int[15];

            using (StreamReader sr = new StreamReader(filename))
            {
                // The first line is used only to pick the layout and is not checked for any of the
                // header prefixes in the loop below.
                line = sr.ReadLine();

                if (line != null && line.Length > 0)
                {
                    // A first line opening with "<!" marks the file as a normal turn file. Any
                    // other first line, including an empty one or none, makes it an online turn
                    // file. This choice decides which layout branch below reads the members, weapon
                    // skills and alliance.
                    if (line.Substring(0, 2) == "<!")
                        fileType = TurnType.ttNormal;
                    else
                        fileType = TurnType.ttOnline;
                }
                else
                    fileType = TurnType.ttOnline;
                
                // Empty lines are skipped before any Substring call, since Substring(0, n) on an
                // empty string would throw.
                while ((line = sr.ReadLine()) != null)
                {
                    if (line.Length > 0)
                    {
                        try
                        {
                            if (!isHeader)
                            {
                                // The first 16 characters must match exactly, so leading spaces on
                                // this line stop it from being recognised as the header.
                                if (line.Substring(0, 16) == "</PRE><H2 ALIGN=")
                                {
                                    // The name is the text before "RESULTS". With '>' at position
                                    // 24 it starts at 25 and runs to two places before "RESULTS":
                                    // if "RESULTS" starts at 40, the name covers positions 25 to
                                    // 38, 14 characters. Otherwise it starts at 23 and stops three
                                    // places before "RESULTS".
                                    index = line.IndexOf("RESULTS");
                                    
                                    if (line.Substring(24, 1) == ">")
                                    {
                                        name = line.Substring(25, index - 26);
                                    }
                                    else
                                    {
                                        name = line.Substring(23, index - 26);
                                    }

                                    // A name ending in an apostrophe loses its last two
                                    // characters, so "ABCD'" becomes "ABC".
                                    if (name.Substring(name.Length - 1, 1) == "'")
                                    {
                                        name = name.Substring(0, name.Length - 2);
                                    }

                                    CurrentParty.PartyName = name;
                                    // From here on, lines go to the else branch and are never
                                    // checked for the name header again.
                                    isHeader = true;                                    
                                }
                            }
                            else
                            {
                                // The prefix test trims the line but the numbers are read from the
                                // untrimmed line, so the party number must sit in columns 8 to 11
                                // and the game number in 23 to 24 with no leading spaces.
                                if (line.Trim().Substring(0, 6) == "Party#")
                                {
                                    CurrentParty.Number = int.Parse(line.Substring(8, 4));
                                    CurrentParty.GameNo = int.Parse(line.Substring(23, 2));
                                }
                                else if (line.Trim().Substring(0, 5) == "Turn#")
                                {
                                    // Five characters from position 7 of the trimmed line;
                                    // int.Parse accepts surrounding spaces, so shorter numbers
                                    // padded with blanks still parse.
                                    CurrentParty.TurnNo = int.Parse(line.Trim().Substring(7, 5));
                                }
                                //Normal Turn File
                                else if (fileType == TurnType.ttNormal && line.Trim().Substring(0, 29) == "<center><table><tr><td align=")
                                {
                                    //Extracts the characters details                                                                        
                                    if (line.Trim().Substring(59, 8) == "charstat")
                                    {
                                        // The two reads skip from the table's opening line toward
                                        // the member rows; if the second line is the "## NAME"
                                        // column header, one more read reaches the first member
                                        // row.
                                        line = sr.ReadLine();                                        
                                        line = sr.ReadLine();

                                        if (line.Trim().Substring(0, 7) == "## NAME")
                                        {
                                            line = sr.ReadLine();
                                        }

                                        // Reads member rows until a trimmed line starts with
                                        // "Total". Each row becomes one Char in the party.
                                        do
                                        {
                                            HoldingChar = new Char();
                                            
                                            // The first two characters of the trimmed row are the
                                            // member number; for a one-digit number they are the
                                            // digit and a space, such as "7 ", which int.Parse
                                            // accepts.
                                            HoldingChar.Number = int.Parse(line.Trim().Substring(0, 2));
                                            HoldingChar.Name = line.Trim().Substring(2, 20).Trim();

                                            // Trimming removes the leading space a one-digit
                                            // number is padded with, so every later column sits
                                            // one place earlier than for a two-digit number:
                                            // member 7's type is read at 23, member 12's at 24.
                                            if (HoldingChar.Number < 10)
                                            {
                                                HoldingChar.Type = line.Trim().Substring(23, 5);
                                                HoldingChar.Sk = int.Parse(line.Trim().Substring(32, 2));
                                                HoldingChar.TO = int.Parse(line.Trim().Substring(35, 3));
                                                HoldingChar.AW = int.Parse(line.Trim().Substring(39, 4));
                                                HoldingChar.Ch = int.Parse(line.Trim().Substring(44, 4));
                                                HoldingChar.Kills = int.Parse(line.Trim().Substring(49, 5));
                                                HoldingChar.Exp = long.Parse(line.Trim().Substring(56, 5));
                                            }
                                            else
                                            {
                                                HoldingChar.Type = line.Trim().Substring(24, 5);
                                                HoldingChar.Sk = int.Parse(line.Trim().Substring(33, 2));
                                                HoldingChar.TO = int.Parse(line.Trim().Substring(36, 3));
                                                HoldingChar.AW = int.Parse(line.Trim().Substring(40, 4));
                                                HoldingChar.Ch = int.Parse(line.Trim().Substring(45, 4));
                                                HoldingChar.Kills = int.Parse(line.Trim().Substring(50, 5));
                                                HoldingChar.Exp = long.Parse(line.Trim().Substring(57, 5));
                                            }

                                            // The Char constructor shown takes nine values and no
                                            // weapon skill; WS is filled later from weaponSkills.
                                            CurrentParty.Chars.Add(new Char(
                                                                                HoldingChar.Number,
                                                                                HoldingChar.Name,
                                                                                HoldingChar.Type,
                                                                                HoldingChar.Sk,
                                                                                HoldingChar.TO,
                                                                                HoldingChar.AW,
                                                                                HoldingChar.Ch,
                                                                                HoldingChar.Kills,
                                                                                HoldingChar.Exp));
                                            
                                            // The next row is read before the loop test, so the
                                            // "Total" line itself is never parsed as a member.
                                            line = sr.ReadLine();
                                            HoldingChar = null;

                                        }
                                        while (line.Trim().Substring(0, 5) != "Total");                                        
                                    }
                                    else if (line.Trim().Substring(59, 9) == "weapskill")
                                    {
                                        //Extracts weapon skills
                                        isWSHeader = true;
                                        // A weapon-skill row adds its numbers to the slot of the
                                        // member number at its start.
                                        tempInt = 0;
                                        line = sr.ReadLine();
                                        
                                        do
                                        {
                                            // PadRight(2) lets a one-character trimmed line reach
                                            // Substring(0, 2) without throwing; rows that do not
                                            // start with a number, such as headings or rules, are
                                            // stepped over but still advance the reader.
                                            if (Int32.TryParse(line.Trim().PadRight(2).Substring(0,2), out index))
                                            {
                                                // From column 10 of the untrimmed row, each run of
                                                // digits is added to tempInt when a non-digit
                                                // follows it. If columns 10 onward read "  12   5 ",
                                                // tempInt ends at 17.
                                                for(int x=10; x<line.Length; x++)
                                                {
                                                    ch = line[x];

                                                    if (ch >= '0' && ch <= '9')
                                                    {
                                                        strDigits += ch.ToString();
                                                    }
                                                    else
                                                    {
                                                        if (Int32.TryParse(strDigits, out number))
                                                        {
                                                            tempInt += number;
                                                        }
                                                        number = 0;
                                                        strDigits = "";
                                                    }                                            
                                                }
                                                // Added to rather than assigned, so a member
                                                // appearing in several rows gets the sum of all of
                                                // them.
                                                weaponSkills[index - 1] = weaponSkills[index - 1] + tempInt;
                                            }
                                            // Cleared per row so one row's total never leaks into
                                            // the next member's slot.
                                            tempInt = 0;
                                            strDigits = "";
                                            line = sr.ReadLine();
                                            if (line.Trim().Length < 8)
                                            {
                                                // A blank or short line is replaced by a placeholder
                                                // with at least 8 characters, so the Substring(0, 8)
                                                // checks cannot throw and the loop goes on to the
                                                // next row.
                                                line = "*                   *";
                                            }
                                        } while (line.Trim().Substring(0, 8) != "<center>" && line.Trim().Substring(0, 8) != "--------");
                                        // Copies the sums into the members already in Chars, so
                                        // the member table must come before this section in the
                                        // file for WS to be set.
                                        foreach (Char chr in CurrentParty.Chars)
                                        {
                                            // Member number n reads slot n-1, matching how rows
                                            // were stored above.
                                            chr.WS = weaponSkills[chr.Number - 1];
                                        }
                                    }
                                    else if(line.IndexOf("ALLIANCE") > 0)
                                    {
                                        // The name starts just after the 15-character marker "OUR
                                        // ALLIANCE - " and strAlliance ends two places before
                                        // "BORDER=0".
                                        index = line.IndexOf("OUR ALLIANCE - ") + 15;
                                        tempInt = line.IndexOf("BORDER=0") - 2;

                                        strAlliance = line.Substring(index, tempInt - index);
                                        // The stored alliance name stops five characters earlier
                                        // than strAlliance.
                                        CurrentParty.Alliance = line.Substring(index, tempInt - index - 5);

                                        // Every digit run in strAlliance that is followed by a
                                        // non-digit overwrites AllianceNo, so the last such run
                                        // wins: in "AB 7 CD 42 E" it ends as 42.
                                        for (int x = 0; x < strAlliance.Length; x++)
                                        {
                                            ch = strAlliance[x];

                                            if (ch >= '0' && ch <= '9')
                                            {
                                                strDigits += ch.ToString();
                                            }
                                            else
                                            {
                                                if (Int32.TryParse(strDigits, out number))
                                                {
                                                    CurrentParty.AllianceNo = number;
                                                }
                                                number = 0;
                                                strDigits = "";
                                            }
                                        }
                                    }
                                }
                                //Online Turn File
                                else if(fileType == TurnType.ttOnline)
                                {
                                    // In the online layout the member rows begin on the very next
                                    // line after the "## NAME" header, with no extra lines skipped
                                    // as in the normal layout.
                                    if (line.Trim().Substring(0, 7) == "## NAME" && !isCharHeader)
                                    {
                                        line = sr.ReadLine();

                                        do
                                        {
                                            // Rows are parsed with the same column offsets as the
                                            // normal layout, including the one-place shift for
                                            // member numbers below 10.
                                            HoldingChar = new Char();

                                            HoldingChar.Number = int.Parse(line.Trim().Substring(0, 2));
                                            HoldingChar.Name = line.Trim().Substring(2, 20).Trim();

                                            if (HoldingChar.Number < 10)
                                            {
                                                HoldingChar.Type = line.Trim().Substring(23, 5);
                                                HoldingChar.Sk = int.Parse(line.Trim().Substring(32, 2));
                                                HoldingChar.TO = int.Parse(line.Trim().Substring(35, 3));
                                                HoldingChar.AW = int.Parse(line.Trim().Substring(39, 4));
                                                HoldingChar.Ch = int.Parse(line.Trim().Substring(44, 4));
                                                HoldingChar.Kills = int.Parse(line.Trim().Substring(49, 5));
                                                HoldingChar.Exp = long.Parse(line.Trim().Substring(56, 5));
                                            }
                                            else
                                            {
                                                HoldingChar.Type = line.Trim().Substring(24, 5);
                                                HoldingChar.Sk = int.Parse(line.Trim().Substring(33, 2));
                                                HoldingChar.TO = int.Parse(line.Trim().Substring(36, 3));
                                                HoldingChar.AW = int.Parse(line.Trim().Substring(40, 4));
                                                HoldingChar.Ch = int.Parse(line.Trim().Substring(45, 4));
                                                HoldingChar.Kills = int.Parse(line.Trim().Substring(50, 5));
                                                HoldingChar.Exp = long.Parse(line.Trim().Substring(57, 5));
                                            }

                                            // As in the normal layout, WS is not passed here and
                                            // is filled from weaponSkills afterwards.
                                            CurrentParty.Chars.Add(new Char(
                                                                                HoldingChar.Number,
                                                                                HoldingChar.Name,
                                                                                HoldingChar.Type,
                                                                                HoldingChar.Sk,
                                                                                HoldingChar.TO,
                                                                                HoldingChar.AW,
                                                                                HoldingChar.Ch,
                                                                                HoldingChar.Kills,
                                                                                HoldingChar.Exp));

                                            line = sr.ReadLine();
                                            HoldingChar = null;

                                        }
                                        while (line.Trim().Substring(0, 5) != "Total");

                                        // Stops any later "## NAME" line in this file from adding
                                        // the same members again.
                                        isCharHeader = true;                                        
                                    }
                                    else if(line.Trim().Substring(0, 7) == "##  BY ")
                                    {
                                        //Extracts weapon skills
                                        isWSHeader = true;
                                        // The online weapon-skill section starts at a line
                                        // beginning "##  BY " and runs until a line starting with
                                        // "<center>", with the same per-row digit summing as the
                                        // normal layout.
                                        tempInt = 0;
                                        line = sr.ReadLine();
                                        
                                        do
                                        {
                                            // Rows without a leading number are stepped over, as
                                            // in the normal layout.
                                            if (Int32.TryParse(line.Trim().PadRight(2).Substring(0, 2), out index))
                                            {
                                                for (int x = 10; x < line.Length; x++)
                                                {
                                                    ch = line[x];

                                                    if (ch >= '0' && ch <= '9')
                                                    {
                                                        strDigits += ch.ToString();
                                                    }
                                                    else
                                                    {
                                                        if (Int32.TryParse(strDigits, out number))
                                                        {
                                                            tempInt += number;
                                                        }
                                                        number = 0;
                                                        strDigits = "";
                                                    }
                                                }
                                                // Summed into the member's slot, so repeated rows
                                                // for one member add up.
                                                weaponSkills[index - 1] = weaponSkills[index - 1] + tempInt;
                                            }
                                            tempInt = 0;
                                            strDigits = "";
                                            line = sr.ReadLine();
                                            if (line.Trim().Length < 8)
                                            {
                                                // The placeholder is at least 8 characters long, so
                                                // the loop test's Substring(0, 8) can run on a short
                                                // or blank line.
                                                line = "*                   *";
                                            }
                                        } while (line.Trim().Substring(0, 8) != "<center>");
                                        // Only members already read get a WS value, so the member
                                        // table has to come first here as well.
                                        foreach (Char chr in CurrentParty.Chars)
                                        {
                                            chr.WS = weaponSkills[chr.Number - 1];
                                        }                                    
                                    }
                                    else if (line.IndexOf("ALLIANCE") > 0 && line.Trim().Substring(0, 29) == "<center><table><tr><td align=")
                                    {
                                        // Same extraction as the normal layout; the line must also
                                        // start with the table prefix to reach this branch.
                                        index = line.IndexOf("OUR ALLIANCE - ") + 15;
                                        tempInt = line.IndexOf("BORDER=0") - 2;

                                        strAlliance = line.Substring(index, tempInt - index);
                                        CurrentParty.Alliance = line.Substring(index, tempInt - index - 5);

                                        // AllianceNo ends as the last digit run that is followed
                                        // by a non-digit character.
                                        for (int x = 0; x < strAlliance.Length; x++)
                                        {
                                            ch = strAlliance[x];

                                            if (ch >= '0' && ch <= '9')
                                            {
                                                strDigits += ch.ToString();
                                            }
                                            else
                                            {
                                                if (Int32.TryParse(strDigits, out number))
                                                {
                                                    CurrentParty.AllianceNo = number;
                                                }
                                                number = 0;
                                                strDigits = "";
                                            }
                                        }
                                    }
                                }
                            }                            
                        }
                        catch (Exception)
                        {
                        }
                    }
                }
                // The warning comes after the whole file is read; totals are still computed, with
                // WS left at whatever the members hold.
                if (!isWSHeader)
                {
                    MessageBox.Show("No weapon skills have been found, as such your score will not reflect true total", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
                // Runs once all members and WS values are in place, and before DisplayTurn reads
                // the Total fields.
                CurrentParty.CalculateTotals();
            }
        }

        /// <summary>
        /// Expects an empty list: the totals row is written through Items[0] and member x through
        /// Items[x + 1], so rows already present would shift those indexes.
        /// </summary>
        private void DisplayTurn()
        {
            txtPartyNo.Text = CurrentParty.Number.ToString();
            txtParty.Text = CurrentParty.PartyName;
            txtAllianceNo.Text = CurrentParty.AllianceNo.ToString();
            txtAlliance.Text = CurrentParty.Alliance;
            txtGame.Text = CurrentParty.GameNo.ToString();
            txtTurn.Text = CurrentParty.TurnNo.ToString();

            // Each row gets eleven cells in column order: the name, then ten subitems for Type,
            // Sk, TO, AW, Ch, WS, Kills, Kills%, Exp and Score.
            listView1.Items.Add("Group Totals");
            listView1.Items[0].SubItems.Add("");            
            listView1.Items[0].SubItems.Add(CurrentParty.TotalSk.ToString());
            listView1.Items[0].SubItems.Add(CurrentParty.TotalTO.ToString());
            listView1.Items[0].SubItems.Add(CurrentParty.TotalAW.ToString());
            listView1.Items[0].SubItems.Add(CurrentParty.TotalCh.ToString());
            listView1.Items[0].SubItems.Add(CurrentParty.TotalWS.ToString());
            listView1.Items[0].SubItems.Add(CurrentParty.TotalKills.ToString());
            // The totals row always shows 100 in the Kills% column.
            listView1.Items[0].SubItems.Add("100");
            listView1.Items[0].SubItems.Add(CurrentParty.TotalExp.ToString());
            listView1.Items[0].SubItems.Add(CurrentParty.TotalScore.ToString());

            for (int x = 0; x < CurrentParty.Chars.Count(); x++)
            {
                listView1.Items.Add(CurrentParty.Chars[x].Name);
                listView1.Items[x + 1].SubItems.Add(CurrentParty.Chars[x].Type);
                listView1.Items[x + 1].SubItems.Add(CurrentParty.Chars[x].Sk.ToString());
                listView1.Items[x + 1].SubItems.Add(CurrentParty.Chars[x].TO.ToString());
                listView1.Items[x + 1].SubItems.Add(CurrentParty.Chars[x].AW.ToString());
                listView1.Items[x + 1].SubItems.Add(CurrentParty.Chars[x].Ch.ToString());
                listView1.Items[x + 1].SubItems.Add(CurrentParty.Chars[x].WS.ToString());
                listView1.Items[x + 1].SubItems.Add(CurrentParty.Chars[x].Kills.ToString());

                if (CurrentParty.TotalKills > 0)
                {
                    // Share of party kills with one decimal: 3 kills out of 8 gives 37.5.
                    listView1.Items[x + 1].SubItems.Add((Convert.ToDouble(CurrentParty.Chars[x].Kills) * 100 / Convert.ToDouble(CurrentParty.TotalKills)).ToString("F01"));
                }
                else
                {
                    // With no party kills the share is shown as 0 instead of dividing by zero.
                    listView1.Items[x + 1].SubItems.Add("0");
                }
                listView1.Items[x + 1].SubItems.Add(CurrentParty.Chars[x].Exp.ToString());
                listView1.Items[x + 1].SubItems.Add(CurrentParty.Chars[x].Score.ToString());
            }
            // Each total is divided by the member count; Sk to Kills use one decimal (26 over 4
            // gives "6.5") except Kills, Exp and Score, which round to whole numbers, and the
            // Kills% cell is left blank.
            listView1.Items.Add("Group Average");
            listView1.Items[listView1.Items.Count - 1].SubItems.Add("");
            listView1.Items[listView1.Items.Count - 1].SubItems.Add((Convert.ToDouble(CurrentParty.TotalSk) / Convert.ToDouble(CurrentParty.Chars.Count())).ToString("F01"));
            listView1.Items[listView1.Items.Count - 1].SubItems.Add((Convert.ToDouble(CurrentParty.TotalTO) / Convert.ToDouble(CurrentParty.Chars.Count())).ToString("F01"));
            listView1.Items[listView1.Items.Count - 1].SubItems.Add((Convert.ToDouble(CurrentParty.TotalAW) / Convert.ToDouble(CurrentParty.Chars.Count())).ToString("F01"));
            listView1.Items[listView1.Items.Count - 1].SubItems.Add((Convert.ToDouble(CurrentParty.TotalCh) / Convert.ToDouble(CurrentParty.Chars.Count())).ToString("F01"));
            listView1.Items[listView1.Items.Count - 1].SubItems.Add((Convert.ToDouble(CurrentParty.TotalWS) / Convert.ToDouble(CurrentParty.Chars.Count())).ToString("F01"));
            listView1.Items[listView1.Items.Count - 1].SubItems.Add((Convert.ToDouble(CurrentParty.TotalKills) / Convert.ToDouble(CurrentParty.Chars.Count())).ToString("F0"));
            listView1.Items[listView1.Items.Count - 1].SubItems.Add("");
            listView1.Items[listView1.Items.Count - 1].SubItems.Add((Convert.ToDouble(CurrentParty.TotalExp) / Convert.ToDouble(CurrentParty.Chars.Count())).ToString("F0"));
            listView1.Items[listView1.Items.Count - 1].SubItems.Add((Convert.ToDouble(CurrentParty.TotalScore) / Convert.ToDouble(CurrentParty.Chars.Count())).ToString("F0"));

            listView1.Refresh();
        }

        /// <summary>
        /// Also empties the clipboard, so text from an earlier export is gone after Clear or a new
        /// import.
        /// </summary>
        private void ClearCurrent()
        {
            Clipboard.Clear();
            CurrentParty.Clear();
            txtTurn.Text = "";
            txtParty.Text = "";
            txtGame.Text = "";
            txtPartyNo.Text = "";
            txtAllianceNo.Text = "";
            txtAlliance.Text = "";
            listView1.Items.Clear();
            listView1.Invalidate();
        }

        /// <summary>
        /// Builds text with three blocks: a line of game number, party name, party number, turn,
        /// alliance and alliance number, separated by tabs; a line of column titles, each followed
        /// by a tab; then one tab-separated line per list row. A blank line ends it.
        /// </summary>
        private void ExportCurrent()
        {            
            StringBuilder strClipboard = new StringBuilder();
            
            strClipboard.Append(CurrentParty.GameNo.ToString() + "\t" + CurrentParty.PartyName);
            strClipboard.Append("\t" + CurrentParty.Number + "\t" + CurrentParty.TurnNo);
            strClipboard.Append("\t" + CurrentParty.Alliance + "\t" + CurrentParty.AllianceNo.ToString() + "\r\n");

            // The heading line ends with a trailing tab because every column title is followed by
            // one.
            for (int x = 0; x < listView1.Columns.Count; x++)
            {
                strClipboard.Append(listView1.Columns[x].Text + "\t");
            }

            strClipboard.Append("\r\n");

            // Rows come from the list view as currently shown, so deleted member rows are absent
            // while the totals and averages rows are exported as displayed.
            for (int x = 0; x < listView1.Items.Count; x++)
            {
                strClipboard.Append(listView1.Items[x].Text);

                // Starts at 1 because SubItems[0] holds the same text as the item's Text, which
                // was appended just before.
                for (int y = 1; y < listView1.Columns.Count; y++)
                {
                    strClipboard.Append("\t" + listView1.Items[x].SubItems[y].Text);
                }
                strClipboard.Append("\r\n");
            }
            strClipboard.Append("\r\n");
            
            // The clipboard is replaced, not appended to, so each export overwrites the one
            // before.
            Clipboard.Clear();            
            Clipboard.SetText(strClipboard.ToString());

            MessageBox.Show("Stats Exported to Clipboard", "Export", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Application.Exit();
        }

        private void clearToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ClearCurrent();
        }

        private void btnExport_Click(object sender, EventArgs e)
        {
            ExportCurrent();
        }

        /// <summary>
        /// The Delete key removes the first selected row, but only a member row.
        /// </summary>
        private void listView1_KeyDown(object sender, KeyEventArgs e)
        {
            if (listView1.SelectedItems.Count != 0)
            {
                int iPosition;

                iPosition = listView1.SelectedItems[0].Index;

                // The totals row (index 0) and the averages row (the last index) can never be
                // deleted, and more than three rows are required, so at least one member stays:
                // with totals, three members and averages (five rows) indexes 1 to 3 can go, and
                // with one member (three rows) nothing can.
                if (iPosition != 0 && iPosition != listView1.Items.Count - 1 && listView1.Items.Count > 3)
                {
                    if (e.KeyCode == Keys.Delete)
                    {
                        listView1.SelectedItems[0].Remove();
                    }
                }                
            }
        }
    }
}
