/*
 * Drives FormExamManage end to end against a fresh database in its own temporary working
 * directory. The constructor builds that directory, points the process there, creates the database
 * through Program.createDatabase and shows the form, and Dispose undoes each step. Helpers find
 * controls by name, set combo boxes and text boxes, and press buttons while a timer closes every
 * other open form and records its caption. The query helper then reads tb_ExamInfo and
 * tb_ScoreInfo back directly, so each test compares grid rows, box texts and stored rows against
 * expected strings.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ScoreAnalysis.UI.Basic;
using Xunit;

// Each test changes the process-wide working directory.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ScoreAnalysis.Tests
{
    public class FormExamManageTests : IDisposable
    {
        /// <summary>
        /// Captured at construction so Dispose can put the process back before deleting dir.
        /// </summary>
        private readonly string olddir = Environment.CurrentDirectory;
        /// <summary>
        /// A random name per test instance, so every test gets an empty folder and createDatabase,
        /// which skips an existing ScoreAnalysis.db, builds a new one each time.
        /// </summary>
        private readonly string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        private readonly FormExamManage form;
        /// <summary>
        /// Titles of the message boxes closed by closingMessageBoxes, in order; an empty list means
        /// no prompt appeared.
        /// </summary>
        private readonly List<string> captions = new List<string>();

        public FormExamManageTests()
        {
            Directory.CreateDirectory(dir);
            // createDatabase and query both open ScoreAnalysis.db by a relative path, so this
            // switch makes them use the temporary copy.
            Environment.CurrentDirectory = dir;
            Program.createDatabase();
            form = new FormExamManage();
            form.Show();
        }

        public void Dispose()
        {
            form.Close();
            form.Dispose();
            // Restored before the delete so the process no longer sits inside dir.
            Environment.CurrentDirectory = olddir;
            Directory.Delete(dir, true);
        }

        private T find<T>(string name) where T : Control
        {
            // Searches nested controls too; Single throws when the name is missing or repeated,
            // and the cast throws on a different control type.
            return (T)form.Controls.Find(name, true).Single();
        }

        private void choose(int classindex, int subjectindex)
        {
            // Index 1 on both boxes selects 二班 and 数学, as the start test shows.
            find<ComboBox>("comboBoxClassName").SelectedIndex = classindex;
            find<ComboBox>("comboBoxSubjectName").SelectedIndex = subjectindex;
        }

        private void fill(string name, string full, string pass, string outstanding)
        {
            find<TextBox>("textBoxExamName").Text = name;
            find<TextBox>("textBoxFullScore").Text = full;
            find<TextBox>("textBoxPassScore").Text = pass;
            find<TextBox>("textBoxOutstandingScore").Text = outstanding;
        }

        private string[] boxes()
        {
            // Same order as fill's parameters, so results compare against the same four-value
            // arrays.
            return new[] { "textBoxExamName", "textBoxFullScore", "textBoxPassScore", "textBoxOutstandingScore" }.Select(name => find<TextBox>(name).Text).ToArray();
        }

        // MessageBox.Show blocks; under Mono its box is an open form that a timer can close.
        private void closingMessageBoxes(Action action)
        {
            // A Windows Forms timer ticks on the UI thread, so its ticks still run inside the
            // modal loop of a shown message box.
            using (Timer timer = new Timer { Interval = 50 })
            {
                timer.Tick += (sender, e) =>
                {
                    // ToList snapshots OpenForms because closing a form changes that collection,
                    // and the form under test is left open.
                    foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f != form).ToList())
                    {
                        captions.Add(box.Text);
                        box.Close();
                    }
                };
                timer.Start();
                // Runs synchronously; disposing the timer afterwards stops further ticks.
                action();
            }
        }

        private void click(string button)
        {
            closingMessageBoxes(() => find<Button>(button).PerformClick());
        }

        private void add(string name, string full, string pass, string outstanding)
        {
            fill(name, full, pass, outstanding);
            click("btnAdd");
        }

        // Two exams of 二班 and 数学.
        private void addMidtermAndFinal()
        {
            choose(1, 1);
            add("Midterm", "100", "60", "85");
            add("Final", "150", "90", "120");
        }

        private void chooseRow(int row)
        {
            DataGridView grid = find<DataGridView>("dgvExamInfo");
            // OnCellClick is protected, so reflection raises CellClick for column 0 of the given
            // displayed row without mouse input.
            typeof(DataGridView).GetMethod("OnCellClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(grid, new object[] { new DataGridViewCellEventArgs(0, row) });
        }

        private string[] gridNames()
        {
            // First cell of every row in display order, which follows any grid sort.
            return find<DataGridView>("dgvExamInfo").Rows.Cast<DataGridViewRow>().Select(row => row.Cells[0].Value.ToString()).ToArray();
        }

        /// <summary>
        /// Values bind by position as $p0, $p1 and so on; statements that return no rows, such as
        /// inserts, yield an empty list.
        /// </summary>
        private List<object[]> query(string sql, params object[] values)
        {
            List<object[]> rows = new List<object[]>();
            using (SQLiteConnection sqlcon = new SQLiteConnection("data source=ScoreAnalysis.db"))
            using (SQLiteCommand cmd = new SQLiteCommand(sql, sqlcon))
            {
                for (int i = 0; i < values.Length; i++)
                {
                    cmd.Parameters.AddWithValue("$p" + i, values[i]);
                }
                sqlcon.Open();
                using (SQLiteDataReader reader = cmd.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        object[] row = new object[reader.FieldCount];
                        // Fills row with the column values in select order.
                        reader.GetValues(row);
                        rows.Add(row);
                    }
                }
            }
            return rows;
        }

        private string[] exams()
        {
            // Ordered by examid, so rows follow insertion order; joining with "|" lets each row
            // compare as one string, with examserialnumber last.
            return query("select examname,examclassid,examsubjectid,examfullscore,exampassscore,examoutstandingscore,examserialnumber from tb_ExamInfo order by examid asc")
                .Select(row => string.Join("|", row)).ToArray();
        }

        [Fact]
        public void Start_ListsTheClassesAndSubjectsOfTheDatabase()
        {
            Assert.Equal(new object[] { "一班", "二班" }, find<ComboBox>("comboBoxClassName").Items.Cast<object>());
            Assert.Equal(new object[] { "语文", "数学" }, find<ComboBox>("comboBoxSubjectName").Items.Cast<object>());
        }

        [Fact]
        public void ChoosingClassAndSubject_ShowsOnlyThatPairsExamsAndEmptiesTheBoxes()
        {
            choose(1, 1);
            add("Midterm", "100", "60", "85");
            choose(0, 1);
            Assert.Empty(gridNames());
            // Quiz belongs to a different class, so it must not show up once the first pair is
            // chosen again.
            add("Quiz", "50", "30", "40");

            choose(1, 1);

            Assert.Equal(new[] { "Midterm" }, gridNames());
            Assert.Equal(new[] { "", "", "", "" }, boxes());
        }

        [Fact]
        public void Add_StoresTheExamUnderThePairAndNumbersThePairsExams()
        {
            addMidtermAndFinal();

            Assert.Empty(captions);
            // Class id 2 and subject id 2 for both exams; the last field counts the pair's exams,
            // giving 1 then 2.
            Assert.Equal(new[] { "Midterm|2|2|100|60|85|1", "Final|2|2|150|90|120|2" }, exams());
            Assert.Equal(new[] { "Midterm", "Final" }, gridNames());
        }

        [Fact]
        public void ChoosingAGridRow_FillsTheBoxesFromThatRow()
        {
            addMidtermAndFinal();

            chooseRow(0);

            Assert.Equal(new[] { "Midterm", "100", "60", "85" }, boxes());

            DataGridView grid = find<DataGridView>("dgvExamInfo");
            // Sorting by name puts Final first, so row 0 now shows Final and the boxes must follow
            // the displayed row rather than the storage order.
            grid.Sort(grid.Columns[0], ListSortDirection.Ascending);
            chooseRow(0);

            Assert.Equal(new[] { "Final", "150", "90", "120" }, boxes());
        }

        [Fact]
        public void Update_ChangesTheChosenExam()
        {
            addMidtermAndFinal();
            // Stored dates are captured before the picker changes, so the later check proves the
            // update leaves examdate alone.
            object[] dates = query("select examdate from tb_ExamInfo order by examid asc").Select(row => row[0]).ToArray();
            find<DateTimePicker>("dateTimePickerExamDate").Value = new DateTime(2020, 1, 1);
            chooseRow(0);
            fill("Midterm 2", "120", "72", "100");

            click("btnUpdate");

            Assert.Empty(captions);
            // The serial number stays 1 after the rename.
            Assert.Equal(new[] { "Midterm 2|2|2|120|72|100|1", "Final|2|2|150|90|120|2" }, exams());
            Assert.Equal(dates, query("select examdate from tb_ExamInfo order by examid asc").Select(row => row[0]));
            Assert.Equal(new[] { "Midterm 2", "Final" }, gridNames());
        }

        [Fact]
        public void Delete_RemovesTheChosenExamAndItsScores()
        {
            addMidtermAndFinal();
            long[] examids = query("select examid from tb_ExamInfo order by examid asc").Select(row => (long)row[0]).ToArray();
            // Two score rows for the first exam and one for the second.
            foreach (long examid in new[] { examids[0], examids[0], examids[1] })
            {
                query("insert into tb_ScoreInfo(scorestudentexamid) values($p0)", examid);
            }
            chooseRow(0);

            click("btnDelete");

            Assert.Empty(captions);
            // Final's serial drops from 2 to 1 once Midterm is gone.
            Assert.Equal(new[] { "Final|2|2|150|90|120|1" }, exams());
            Assert.Equal(new object[] { examids[1] }, query("select scorestudentexamid from tb_ScoreInfo").Select(row => row[0]));
            Assert.Equal(new[] { "Final" }, gridNames());
        }

        [Fact]
        public void ScoreBox_RefusesALetterAndIsEmptied()
        {
            TextBox box = find<TextBox>("textBoxFullScore");
            box.Text = "5";
            KeyPressEventArgs press = new KeyPressEventArgs('a');

            // OnKeyPress is protected, so reflection raises KeyPress as typing 'a' would; one
            // prompt is expected, Handled must be set and the box cleared.
            closingMessageBoxes(() => box.GetType().GetMethod("OnKeyPress", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(box, new object[] { press }));

            Assert.Single(captions);
            Assert.True(press.Handled);
            Assert.Equal("", box.Text);
        }

        [Theory]
        [InlineData("btnAdd", "", "100", "60", "85", "软件提示")]
        [InlineData("btnAdd", "Final", "150", "120", "90", "软件提示")]
        [InlineData("btnUpdate", "Final", "150", "90", "120", "数据库操作提示")]
        [InlineData("btnDelete", "Final", "150", "90", "120", "数据库操作提示")]
        public void RefusedClick_ShowsItsMessageAndChangesNothing(string button, string name, string full, string pass, string outstanding, string caption)
        {
            choose(1, 1);
            add("Midterm", "100", "60", "85");
            string[] stored = exams();
            fill(name, full, pass, outstanding);

            click(button);

            // Exactly one prompt with the given caption, and the stored rows are unchanged.
            Assert.Equal(new[] { caption }, captions);
            Assert.Equal(stored, exams());
        }
    }
}
