/*
 * Drives the main form through reflection on its private members: each test builds a turn file
 * line by line, writes it to a temp file and imports it by calling ClearCurrent, ImportTurn and
 * DisplayTurn in that order, then reads back the text boxes, the list columns or the clipboard.
 * Message boxes and dialogs block, so Closing runs the call while a timer shuts them and reports
 * their captions. RunMain starts the real entry point instead, for the tests that need a running
 * message loop. The last two tests use Char and Party directly, without the form.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace QPS.Tests
{
    // The form holds the clipboard and modal boxes, so the tests run one at a time.
    [Collection("QPS")]
    public class QPSTests : IDisposable
    {
        /// <summary>
        /// Static is included so that the same flags find the static Main as well as the form's
        /// instance handlers and fields.
        /// </summary>
        const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;
        /// <summary>
        /// The order matches the expected values in AssertWolves and the first line of the export.
        /// </summary>
        static readonly string[] Fields = { "txtGame", "txtParty", "txtPartyNo", "txtTurn", "txtAlliance", "txtAllianceNo" };
        /// <summary>
        /// The title carries the alliance name and its number in parentheses; the tests expect
        /// "Night Watch" and "17" from it.
        /// </summary>
        const string Alliance = "<center><table><tr><td align=center><table title=\"OUR ALLIANCE - Night Watch (17)\" BORDER=0>";

        /// <summary>
        /// xUnit builds a new instance for each test, so every test gets its own form and temp
        /// file.
        /// </summary>
        readonly frmQPS form = new frmQPS();
        readonly string file = Path.GetTempFileName();

        public void Dispose()
        {
            // Disposing here releases the form, and deleting the file removes the temp file that
            // GetTempFileName created.
            form.Dispose();
            File.Delete(file);
        }

        object Call(string method, params object[] args)
        {
            // A misspelled name makes GetMethod return null and fails with a
            // NullReferenceException; exceptions thrown inside the method come back wrapped in a
            // TargetInvocationException.
            return typeof(frmQPS).GetMethod(method, Private).Invoke(form, args);
        }

        T Get<T>(string field)
        {
            return (T)typeof(frmQPS).GetField(field, Private).GetValue(form);
        }

        ListView List { get { return Get<ListView>("listView1"); } }

        string[] Column(int column)
        {
            // Sub-item 0 is the item text, the Name column.
            return List.Items.Cast<ListViewItem>().Select(i => i.SubItems[column].Text).ToArray();
        }

        // Runs the action while a timer closes every other form that opens (message boxes, the open
        // dialog), and returns their captions.
        static List<string> Closing(Action action)
        {
            // An empty list means no box was shown, which the import tests assert.
            var captions = new List<string>();
            // A Forms timer ticks on the UI thread only while messages are pumped, so it fires
            // inside the modal loop of a box that the action opens.
            using (var timer = new Timer { Interval = 300 })
            {
                timer.Tick += (s, e) =>
                {
                    // The list is copied first because closing a form changes OpenForms during the
                    // loop.
                    foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => !(f is frmQPS)).ToList())
                    {
                        captions.Add(f.Text);
                        f.Close();
                    }
                };
                timer.Start();
                action();
            }
            return captions;
        }

        // What File > Import does once the dialog returns OK.
        List<string> Import(IEnumerable<string> lines)
        {
            File.WriteAllLines(file, lines);
            return Closing(() =>
            {
                Call("ClearCurrent");
                Call("ImportTurn", file);
                Call("DisplayTurn");
            });
        }

        static string Member(int n, string name, string type, int sk, int to, int aw, int ch, int kills, long exp)
        {
            // For example, Member(1, "Aldric", "HF", 55, 3, 2, 1, 4, 1000) pads the type to "HF
            // "; the export test expects the type with those trailing spaces.
            return string.Format("{0,2} {1,-20} {2,-5}    {3,2} {4,3} {5,4} {6,4} {7,5}  {8,5}", n, name, type, sk, to, aw, ch, kills, exp);
        }

        static string Table(string kind)
        {
            // The opening tag is padded to 59 characters, so the kind word starts at column 59.
            return "<center><table><tr><td align=center>".PadRight(59) + kind + ">";
        }

        static string[] Head(string first)
        {
            // The turn is written as "00015" and is expected to show as "15".
            return new[] { first, "</PRE><H2 ALIGN=\"CENTER\">Iron Wolves RESULTS</H2>", "Party#  1234     Game# 42", "Turn#  00015" };
        }

        /// <summary>
        /// "Total" closes the roster, and Corwin's two-digit number checks the right-aligned number
        /// column.
        /// </summary>
        static readonly string[] Members =
        {
            Member(1, "Aldric", "HF", 55, 3, 2, 1, 4, 1000),
            Member(2, "Bryn", "EM", 20, 1, 1, 1, 0, 500),
            Member(10, "Corwin the Long", "DP", 10, 0, 0, 0, 12, 149),
            "Total",
        };

        // Member 1 has two rows; the alliance line comes first, so its column must not leak in. Blank
        // rows don't end the table, and Bryn's last run, not counted, must not run into the next row.
        static readonly string[] Skills = { "", " 1        5  3  ", "   ", " 2        7 9", "10        1  2 ", " 1        2  " };

        static IEnumerable<string> NormalFile()
        {
            return Head("<!DOCTYPE HTML>").Concat(new[] { Table("charstat"), "<tr>", "## NAME" }).Concat(Members)
                .Concat(new[] { Alliance, Table("weapskill") }).Concat(Skills).Concat(new[] { "--------" });
        }

        /// <summary>
        /// Here the roster and skill sections are found by their headings rather than by the table
        /// kinds, and the file ends with "&lt;center&gt;" instead of a dashed line, yet
        /// AssertWolves expects the same result.
        /// </summary>
        static IEnumerable<string> OnlineFile()
        {
            return Head("<html>").Concat(new[] { "## NAME" }).Concat(Members)
                .Concat(new[] { Alliance, "##  BY  SKILL" }).Concat(Skills).Concat(new[] { "<center>" });
        }

        void AssertWolves()
        {
            Assert.Equal(new[] { "42", "Iron Wolves", "1234", "15", "Night Watch", "17" },
                Fields.Select(t => Get<TextBox>(t).Text));
            Assert.Equal(new[] { "Group Totals", "Aldric", "Bryn", "Corwin the Long", "Group Average" }, Column(0));
            // Sk totals 55 + 20 + 10 = 85, and the average is 85 / 3 = 28.33, shown as "28.3".
            Assert.Equal(new[] { "85", "55", "20", "10", "28.3" }, Column(2));
            // The WS values follow from Skills: Aldric gets 5 + 3 + 2 = 10, Bryn gets 7, and
            // Corwin gets 1 + 2 = 3, for a total of 20.
            Assert.Equal(new[] { "20", "10", "7", "3", "6.7" }, Column(6));
            // Kills% is each member's share of the 16 kills, so 4 gives 25.0 and 12 gives 75.0;
            // the average row leaves it blank.
            Assert.Equal(new[] { "100", "25.0", "0.0", "75.0", "" }, Column(8));
            // The score average is 1018 / 3 = 339.33, shown as "339".
            Assert.Equal(new[] { "1018", "654", "247", "117", "339" }, Column(10));
        }

        // Starts the program as its users do, runs onShown on its window once, and closes the window
        // if onShown leaves it open. Returns whether onShown ran once only.
        static bool RunMain(Action<frmQPS> onShown)
        {
            // The first tick runs onShown and any later tick closes the window, so a count of one
            // means onShown itself ended the program.
            int ticks = 0;
            using (var timer = new Timer { Interval = 500 })
            {
                timer.Tick += (s, e) =>
                {
                    // Single throws unless exactly one main window is open.
                    frmQPS shown = Application.OpenForms.OfType<frmQPS>().Single();
                    if (ticks++ == 0)
                        onShown(shown);
                    else
                        shown.Close();
                };
                timer.Start();
                // Main blocks in Application.Run until the window closes, and the timer ticks
                // inside that loop.
                typeof(frmQPS).Assembly.GetType("QPS.Program").GetMethod("Main", Private).Invoke(null, null);
            }
            return ticks == 1;
        }

        [Fact]
        public void StartOpensTheMainWindow()
        {
            var seen = new List<string>();
            RunMain(shown =>
            {
                var menu = shown.MainMenuStrip;
                var box = (GroupBox)shown.Controls["groupBox1"];
                seen.Add(shown.Text + " " + (shown.Icon != null));
                seen.Add(string.Join(" ", menu.Items.Cast<ToolStripMenuItem>().Select(i => i.Text)));
                seen.Add(string.Join(" ", ((ToolStripMenuItem)menu.Items[0]).DropDownItems.Cast<ToolStripItem>().Select(i => i.Text)));
                seen.Add(box.Text + ": " + string.Join(" ", box.Controls.OfType<Label>().Select(l => l.Text).OrderBy(t => t)));
                seen.Add(box.Controls.OfType<TextBox>().Count() + " " + box.Controls["btnExport"].Text);
                seen.Add(string.Join(" ", ((ListView)box.Controls["listView1"]).Columns.Cast<ColumnHeader>().Select(c => c.Text)));
            });
            Assert.Equal(new[]
            {
                "QPS True",
                "File Help",
                "Import Clear Exit",
                "Party Stats: Alliance #: Alliance: Game #: Party #: Party: Turn #:",
                "6 Export",
                "Name Type Sk TO AW Ch WS Kills Kills% Exp Score",
            }, seen);
        }

        [Fact]
        public void ExitEndsTheProgram()
        {
            Assert.True(RunMain(shown => typeof(frmQPS).GetMethod("exitToolStripMenuItem_Click", Private).Invoke(shown, new object[] { null, EventArgs.Empty })));
        }

        [Fact]
        public void ImportDialogFiltersAndCancelChangesNothing()
        {
            Import(NormalFile());
            // The timer closes the dialog with caption "Open", which counts as a cancel, so the
            // imported data must stay as it was.
            Assert.Equal(new[] { "Open" }, Closing(() => Call("importToolStripMenuItem_Click", null, EventArgs.Empty)));
            Assert.Equal("(*.htm;*.html)|*.htm;*.html", Get<OpenFileDialog>("openFileDialog1").Filter);
            AssertWolves();
        }

        [Fact]
        public void ImportsNormalTurnFile()
        {
            Assert.Empty(Import(NormalFile()));
            AssertWolves();
        }

        [Fact]
        public void ImportsOnlineTurnFile()
        {
            Assert.Empty(Import(OnlineFile()));
            AssertWolves();
        }

        [Fact]
        public void ImportWithoutWeaponSkillsWarnsAndLeavesWSAtZero()
        {
            // Nobody has a kill here either: the shares show 0 instead of dividing by zero.
            var lines = Head("<!DOCTYPE HTML>").Concat(new[] { Table("charstat"), "<tr>",
                Member(1, "Aldric", "HF", 55, 3, 2, 1, 0, 1000), Member(2, "Bryn", "EM", 20, 1, 1, 1, 0, 500), "Total" });
            // The only box is the warning, and the table still fills in with WS at 0.
            Assert.Equal(new[] { "Warning" }, Import(lines));
            Assert.Equal(new[] { "0", "0", "0", "0.0" }, Column(6));
            // The total column still shows 100, while each member shows 0.
            Assert.Equal(new[] { "100", "0", "0", "" }, Column(8));
            Assert.Equal(new[] { "Group Totals", "Aldric", "Bryn", "Group Average" }, Column(0));
        }

        [Fact]
        public void ExportCopiesTheStatsToTheClipboard()
        {
            Import(NormalFile());
            Assert.Equal(new[] { "Export" }, Closing(() => Call("btnExport_Click", null, EventArgs.Empty)));
            Assert.Equal(
                "42\tIron Wolves\t1234\t15\tNight Watch\t17\r\n" +
                "Name\tType\tSk\tTO\tAW\tCh\tWS\tKills\tKills%\tExp\tScore\t\r\n" +
                "Group Totals\t\t85\t4\t3\t2\t20\t16\t100\t1649\t1018\r\n" +
                "Aldric\tHF   \t55\t3\t2\t1\t10\t4\t25.0\t1000\t654\r\n" +
                "Bryn\tEM   \t20\t1\t1\t1\t7\t0\t0.0\t500\t247\r\n" +
                "Corwin the Long\tDP   \t10\t0\t0\t0\t3\t12\t75.0\t149\t117\r\n" +
                "Group Average\t\t28.3\t1.3\t1.0\t0.7\t6.7\t5\t\t550\t339\r\n\r\n",
                Clipboard.GetText());
        }

        [Fact]
        public void DeleteKeyRemovesOnlyMemberRows()
        {
            Import(NormalFile());
            form.Show();
            // Each pass selects one row by its index in the current list and presses Delete, and
            // the expected list checks that the totals and average rows survive.
            foreach (int row in new[] { 2, 0, 3, 2, 1 })
            {
                List.Items[row].Selected = true;
                Call("listView1_KeyDown", List, new KeyEventArgs(Keys.Delete));
                // The selection is cleared so that the next pass acts on a single row.
                List.SelectedItems.Cast<ListViewItem>().ToList().ForEach(i => i.Selected = false);
            }
            Assert.Equal(new[] { "Group Totals", "Aldric", "Group Average" }, Column(0));
            // ExportCurrent shows a box, so it runs under Closing.
            Closing(() => Call("ExportCurrent"));
            Assert.DoesNotContain("Bryn", Clipboard.GetText());
        }

        [Fact]
        public void ClearEmptiesFieldsListAndClipboard()
        {
            Import(NormalFile());
            // The clipboard text is set first so the test can check that Clear empties the
            // clipboard as well.
            Clipboard.SetText("old");
            Call("clearToolStripMenuItem_Click", null, EventArgs.Empty);
            Assert.All(Fields, t => Assert.Equal("", Get<TextBox>(t).Text));
            Assert.Empty(List.Items);
            Assert.False(Clipboard.ContainsText());
        }

        [Theory]
        [InlineData("HF", 55, 560)]
        [InlineData("HP", 95, 1200)]
        [InlineData("HM", 55, 550)]
        [InlineData("HT", 55, 550)]
        [InlineData("HX", 55, 0)]
        public void ScoreAddsSkillPointsByTypeToTheRest(string type, int sk, int skillPoints)
        {
            // TO 3, AW 2 and Ch 1 give 60, Exp 149 gives 2, then WS 5 and Kills 4.
            var c = new Char(1, "A", type, sk, 3, 2, 1, 4, 149) { WS = 5 };
            c.CalculateScore();
            // For HF with Sk 55, the expected score is 560 + 71 = 631.
            Assert.Equal(skillPoints + 71, c.Score);
        }

        [Fact]
        public void CalculateTotalsSumsAfreshOnEachCall()
        {
            var party = new Party();
            // The arguments are number, name, type, Sk, TO, AW, Ch, Kills and Exp; only A is given
            // a WS.
            party.Chars.Add(new Char(1, "A", "HM", 10, 1, 1, 1, 2, 100) { WS = 3 });
            party.Chars.Add(new Char(2, "B", "HM", 20, 2, 2, 2, 4, 200));
            party.CalculateTotals();
            // The second call must give the same totals as the first; TotalSk stays 30 instead of
            // growing to 60.
            party.CalculateTotals();
            Assert.Equal(new long[] { 30, 3, 3, 3, 300, 6, 3, 405 },
                new[] { party.TotalSk, party.TotalTO, party.TotalAW, party.TotalCh, party.TotalExp, party.TotalKills, party.TotalWS, party.TotalScore });
        }
    }
}
