/*
 * Manages exam records for a chosen class and subject in a local SQLite database. At load the
 * class and subject combo boxes fill from their tables. Each choice rebuilds the exam queries and
 * reloads the grid. Add, update and delete write tb_ExamInfo and then reload. currentclassid and
 * currentsubjectid filter every exam query. myds backs the grid, and myexamidds holds the same
 * exams' examids in the same order, so a row index chosen in myds also finds its examid. After an
 * add or a delete, the current class and subject's exams are renumbered 1..n in examserialnumber
 * by examid order.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Linq;
using System.Windows.Forms;
using ScoreAnalysis.CommonClass;
using System.Windows.Forms.DataVisualization.Charting;

namespace ScoreAnalysis.UI.Basic
{
    public partial class FormExamManage : Form
    {
        /// <summary>
        /// The one connection that every adapter and command here uses. initComboBox opens it and
        /// leaves it open, and later handlers open it again only if they find it closed.
        /// </summary>
        private SQLiteConnection sqlcon = null;
        private SQLiteDataAdapter sqlda = null;
        private SQLiteDataAdapter sqlexamidda = null;
        private SQLiteDataAdapter subjectdataadapter = null;
        private SQLiteDataAdapter classdataadapter = null;
        private SQLiteDataAdapter studentdataadapter = null;
        private DataSet subjectds = null;
        private DataSet classds = null;
        private DataSet studentds = null;
        private string sqlquerystudentinfo = null;
        private string sqlqueryexaminfo = null;
        private string sqlqueryexamid = null;
        private string sqlinsertexaminfo = null;
        private string sqlupdateexaminfo = null;
        private string sqldeleteexaminfo = null;
        private string sqldeletescoreinfo = null;
        /// <summary>
        /// Both sets are created once. refreshDgv clears and refills them rather than replacing
        /// them.
        /// </summary>
        private DataSet myds = new DataSet();
        private DataSet myexamidds = new DataSet();
        /// <summary>
        /// Ordered by id, so row i of each result becomes combo box item i and list entry i.
        /// </summary>
        private string sqlquerysubjectname = "select subjectid,subjectname from tb_SubjectInfo order by subjectid asc";
        private string sqlqueryclassname = "select classid,classname,classstunum from tb_ClassInfo order by classid asc";
        /// <summary>
        /// Last SelectedIndex read from each combo box. -1 means no item is selected.
        /// </summary>
        private int classselectindex = 0;
        private int subjectselectindex = 0;
        /// <summary>
        /// Both ids start at 0. Until both combo boxes have a choice, the exam queries and inserts
        /// use 0 for whichever one is still unchosen.
        /// </summary>
        private int currentclassid = 0;
        private int currentsubjectid = 0;
        /// <summary>
        /// Holds -1 until update or delete reads an examid from myexamidds.
        /// </summary>
        private int currentexamid = -1;

        /// <summary>
        /// Hold the form's parsed values between reading the boxes and binding them as command
        /// parameters.
        /// </summary>
        private string examname = null;
        private string examdate = null;
        private double examfullscore = 0;
        private double exampassscore = 0;
        private double examoutstandingscore = 0;
        /// <summary>
        /// Index in myds.Tables[0] of the chosen exam's row, or -1 when no row is chosen.
        /// </summary>
        private int selectedrowindex = -1;

        /// <summary>
        /// Kept parallel to the combo box items, so index i in a list matches item i in its box.
        /// </summary>
        private List<Subject> subjectlist = new List<Subject>();
        private List<ClassInfo> classinfolist = new List<ClassInfo>();
        private string sqlqueryexamidforserial = null;
        private SQLiteDataAdapter queryexamidforserialadapter = null;
        /// <summary>
        /// Reused by each renumbering: it is cleared, then filled again.
        /// </summary>
        private DataSet queryexamidforserialds = new DataSet();
        private string sqlupdateexamserialnumber = null;

        /// <summary>
        /// Only builds the controls. All database work waits for the Load event.
        /// </summary>
        public FormExamManage()
        {
            InitializeComponent();
        }

        private void FormExamManage_Load(object sender, EventArgs e)
        {
            // The path is relative, so SQLite resolves the database file against the process's
            // working directory.
            sqlcon = new SQLiteConnection("data source=ScoreAnalysis.db");     //创建连接对象
            // Built while both ids are still 0, so the first grid fill matches only exams stored
            // with class 0 and subject 0.
            sqlqueryexaminfo = "select examname as 考试名称,examfullscore as 考试满分值,exampassscore as 考试及格分值,examoutstandingscore as 考试优秀分值,examdate as 考试时间 from tb_ExamInfo where examclassid=" + currentclassid + " and examsubjectid=" + currentsubjectid + " order by examid asc";
            sqlqueryexamid = "select examid from tb_ExamInfo where examclassid=" + currentclassid + " and examsubjectid=" + currentsubjectid + " order by examid asc";
            // Order matters here. initComboBox opens the connection and fills the lists before
            // refreshDgv runs the exam queries.
            initComboBox();
            refreshDgv();
        }

        private void dgvExamInfo_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // A click on the column header gives RowIndex -1 and is ignored.
            if (e.RowIndex >= 0)
            {
                // A sorted grid shows its rows in another order than myds.Tables[0], so the
                // clicked row is looked up in the table.
                selectedrowindex = myds.Tables[0].Rows.IndexOf(((DataRowView)dgvExamInfo.Rows[e.RowIndex].DataBoundItem).Row);
                Console.WriteLine("selectedrowindex:" + selectedrowindex);
                Console.WriteLine("myexamname:" + myds.Tables[0].Rows[selectedrowindex][0].ToString());
                // Columns 0 to 4 are name, full, pass and outstanding score and date, in the
                // order of sqlqueryexaminfo's select list.
                textBoxExamName.Text = myds.Tables[0].Rows[selectedrowindex][0].ToString();
                textBoxFullScore.Text= myds.Tables[0].Rows[selectedrowindex][1].ToString();
                textBoxPassScore.Text = myds.Tables[0].Rows[selectedrowindex][2].ToString();
                textBoxOutstandingScore.Text = myds.Tables[0].Rows[selectedrowindex][3].ToString();
                // The date was stored as DateTime.ToString() text, so Convert.ToDateTime reads it
                // back using the same culture's format.
                dateTimePickerExamDate.Value = Convert.ToDateTime(myds.Tables[0].Rows[selectedrowindex][4].ToString());
            }
        }

        private void btnUpdate_Click(object sender, EventArgs e)
        {
            // -1 covers three cases: nothing clicked since load, a combo box change, or a
            // completed delete.
            if (selectedrowindex == -1)
            {
                MessageBox.Show("请选中要修改的行", "数据库操作提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            else
            {
                // checkTextBox shows its own message when it fails, so this branch just ends
                // without one.
                if (checkTextBox())
                {
                    examname = textBoxExamName.Text;
                    examfullscore = Convert.ToDouble(textBoxFullScore.Text);
                    exampassscore = Convert.ToDouble(textBoxPassScore.Text);
                    examoutstandingscore = Convert.ToDouble(textBoxOutstandingScore.Text);
                    // Saved as culture-formatted text, the same form that btnAdd writes.
                    examdate = dateTimePickerExamDate.Value.ToString();
                    // The myds.Tables[0] rows and myexamidds rows come from queries with the same
                    // filter and the same examid order, so a row index of that table is also the
                    // index of that exam's examid here.
                    currentexamid = Convert.ToInt32(myexamidds.Tables[0].Rows[selectedrowindex][0].ToString());
                    Console.WriteLine("currentexamid:" + currentexamid);

                    // Only the five shown fields change. The exam's class, subject and serial
                    // number stay as they were.
                    sqlupdateexaminfo = "update tb_ExamInfo set examname=$examname,examfullscore=$examfullscore,exampassscore=$exampassscore,examoutstandingscore=$examoutstandingscore,examdate=$examdate where examid=$examid";
                    Console.WriteLine("sqlupdateexaminfo:" + sqlupdateexaminfo);

                    SQLiteCommand myCmd = new SQLiteCommand(sqlupdateexaminfo, sqlcon);
                    myCmd.Parameters.AddWithValue("$examname", examname);
                    myCmd.Parameters.AddWithValue("$examfullscore", examfullscore);
                    myCmd.Parameters.AddWithValue("$exampassscore", exampassscore);
                    myCmd.Parameters.AddWithValue("$examoutstandingscore", examoutstandingscore);
                    myCmd.Parameters.AddWithValue("$examdate", examdate);
                    myCmd.Parameters.AddWithValue("$examid", currentexamid);
                    if (sqlcon.State == ConnectionState.Closed)
                    {
                        sqlcon.Open();
                    }
                    // selectedrowindex is kept after the reload, because ordering by examid leaves
                    // the edited exam at the same index.
                    if (myCmd.ExecuteNonQuery() > 0)
                    {
                        refreshDgv();
                    }
                }
            }
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (selectedrowindex == -1)
            {
                MessageBox.Show("请选中要删除的行", "数据库操作提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            else
            {
                // The examid comes from the parallel set, by the row index chosen in the grid.
                currentexamid = Convert.ToInt32(myexamidds.Tables[0].Rows[selectedrowindex][0].ToString());
                Console.WriteLine("currentexamid:" + currentexamid);
                sqldeleteexaminfo = "delete from tb_ExamInfo where examid=" + currentexamid + "";
                sqldeletescoreinfo = "delete from tb_ScoreInfo where scorestudentexamid=" + currentexamid + "";
                Console.WriteLine("sqldeleteexaminfo:" + sqldeleteexaminfo);
                // Both commands take the same examid, so the exam and the score rows that point to
                // it go together.
                SQLiteCommand deleteexamcmd = new SQLiteCommand(sqldeleteexaminfo, sqlcon);
                SQLiteCommand deletescorecmd = new SQLiteCommand(sqldeletescoreinfo, sqlcon);
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                // The exam count is read before the score delete. The grid refreshes and the
                // serial numbers are renumbered only when an exam row was removed, but matching
                // score rows are deleted either way.
                int deletedexamcount = deleteexamcmd.ExecuteNonQuery();
                deletescorecmd.ExecuteNonQuery();
                if (deletedexamcount > 0)
                {
                    // The reload runs before renumbering. The grid's query does not select
                    // examserialnumber, so the grid is not affected by the order.
                    refreshDgv();
                    updateexamserialnumber();
                    // The rows after the deleted one move up by one, so the old index would now
                    // name a different exam. The text boxes still show the deleted exam's values.
                    selectedrowindex = -1;
                }
            }
        }

        private void initComboBox()
        {
            // The first database use after load. The connection is left open for the handlers that
            // follow.
            if (sqlcon.State == ConnectionState.Closed)
            {
                sqlcon.Open();
            }

            classdataadapter = new SQLiteDataAdapter(sqlqueryclassname, sqlcon);
            classds = new DataSet();
            classdataadapter.Fill(classds);
            // If the table is empty, the box gets no items and currentclassid stays 0.
            if (classds.Tables[0].Rows.Count > 0)
            {
                for (int i = 0; i < classds.Tables[0].Rows.Count; i++)
                {

                    Console.WriteLine("classid:" + classds.Tables[0].Rows[i][0].ToString());
                    Console.WriteLine("classname:" + classds.Tables[0].Rows[i][1].ToString());
                    Console.WriteLine("classstunum:" + classds.Tables[0].Rows[i][2].ToString());
                    // Insert at index i adds to the end, because the box already holds i items.
                    // This keeps box item i, classinfolist[i] and row i aligned, which
                    // comboBoxClassName_SelectedIndexChanged relies on.
                    comboBoxClassName.Items.Insert(i, classds.Tables[0].Rows[i][1].ToString());
                    classinfolist.Add(new ClassInfo()
                    {
                        classid = Convert.ToInt32(classds.Tables[0].Rows[i][0].ToString()),
                        classname = classds.Tables[0].Rows[i][1].ToString(),
                        classstunum = Convert.ToInt32(classds.Tables[0].Rows[i][2].ToString()),
                    });
                }
            }

            // Subjects follow the same pattern: subjectlist[i], box item i and row i stay aligned.
            subjectdataadapter = new SQLiteDataAdapter(sqlquerysubjectname, sqlcon);
            subjectds = new DataSet();
            subjectdataadapter.Fill(subjectds);
            if (subjectds.Tables[0].Rows.Count > 0)
            {
                for (int i = 0; i < subjectds.Tables[0].Rows.Count; i++)
                {
                    subjectlist.Add(new Subject()
                    {
                        subjectid = Convert.ToInt32(subjectds.Tables[0].Rows[i][0].ToString()),
                        subjectname = subjectds.Tables[0].Rows[i][1].ToString(),
                    });
                    comboBoxSubjectName.Items.Insert(i, subjectds.Tables[0].Rows[i][1].ToString());
                }
            }



        }


        private void comboBoxClassName_SelectedIndexChanged(object sender, EventArgs e)
        {
            // With SelectedIndex -1 no list entry matches, so currentclassid keeps its previous
            // value.
            classselectindex = comboBoxClassName.SelectedIndex;
            int i = 0;
            // The loop sets the id from the list entry at the selected index. For example, index 2
            // takes classinfolist[2].classid.
            for (i = 0; i < classinfolist.Count; i++)
            {
                if (i == classselectindex)
                {
                    currentclassid = classinfolist[i].classid;
                }
            }
            // Both exam queries are rebuilt with the current subject id, which is 0 if no subject
            // has been chosen yet.
            sqlqueryexaminfo = "select examname as 考试名称,examfullscore as 考试满分值,exampassscore as 考试及格分值,examoutstandingscore as 考试优秀分值,examdate as 考试时间 from tb_ExamInfo where examclassid=" + currentclassid + " and examsubjectid=" + currentsubjectid + " order by examid asc";
            sqlqueryexamid = "select examid from tb_ExamInfo where examclassid=" + currentclassid + " and examsubjectid=" + currentsubjectid + " order by examid asc";
            Console.WriteLine("sqlqueryexaminfo:" + sqlqueryexaminfo);
            refreshDgv();
            // Clearing after the reload also resets selectedrowindex, which referred to the old
            // list.
            clearTextBoxText();
        }

        private void comboBoxSubjectName_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Same lookup as the class box. An index of -1 leaves currentsubjectid unchanged.
            subjectselectindex = comboBoxSubjectName.SelectedIndex;
            int i = 0;
            for (i = 0; i < subjectlist.Count; i++)
            {
                if (subjectselectindex == i)
                {
                    currentsubjectid = subjectlist[i].subjectid;
                }
            }
            sqlqueryexaminfo = "select examname as 考试名称,examfullscore as 考试满分值,exampassscore as 考试及格分值,examoutstandingscore as 考试优秀分值,examdate as 考试时间 from tb_ExamInfo where examclassid=" + currentclassid + " and examsubjectid=" + currentsubjectid + " order by examid asc";
            sqlqueryexamid = "select examid from tb_ExamInfo where examclassid=" + currentclassid + " and examsubjectid=" + currentsubjectid + " order by examid asc";
            Console.WriteLine("sqlqueryexaminfo:" + sqlqueryexaminfo);
            refreshDgv();
            clearTextBoxText();
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            // Blank boxes, or scores outside full > outstanding > pass, stop the insert here.
            if (!checkTextBox())
            {
                return;
            }
            examname = textBoxExamName.Text;
            examfullscore = Convert.ToDouble(textBoxFullScore.Text);
            exampassscore = Convert.ToDouble(textBoxPassScore.Text);
            examoutstandingscore = Convert.ToDouble(textBoxOutstandingScore.Text);
            examdate = dateTimePickerExamDate.Value.ToString();
            Console.WriteLine("examdate:" + examdate);
            sqlinsertexaminfo = "insert into tb_ExamInfo(examname,examclassid,examsubjectid,examfullscore,exampassscore,examoutstandingscore,examdate) values($examname,$examclassid,$examsubjectid,$examfullscore,$exampassscore,$examoutstandingscore,$examdate)";
            Console.WriteLine("sqlinsertexaminfo:" + sqlinsertexaminfo);

            SQLiteCommand myCmd = new SQLiteCommand(sqlinsertexaminfo, sqlcon);
            myCmd.Parameters.AddWithValue("$examname", examname);
            // The new exam is stored under the current class and subject ids, which are 0 for any
            // box not yet chosen.
            myCmd.Parameters.AddWithValue("$examclassid", currentclassid);
            myCmd.Parameters.AddWithValue("$examsubjectid", currentsubjectid);
            myCmd.Parameters.AddWithValue("$examfullscore", examfullscore);
            myCmd.Parameters.AddWithValue("$exampassscore", exampassscore);
            myCmd.Parameters.AddWithValue("$examoutstandingscore", examoutstandingscore);
            myCmd.Parameters.AddWithValue("$examdate", examdate);
            if (sqlcon.State == ConnectionState.Closed)
            {
                sqlcon.Open();
            }
            if (myCmd.ExecuteNonQuery() > 0)
            {
                // The reload shows the new exam last, because the grid query orders by examid.
                refreshDgv();
            }
            // Renumbering runs whether or not the insert changed a row.
            updateexamserialnumber();
        }

        /// <summary>
        /// Runs before each typed character reaches the box. Any rule that matches empties the box
        /// and sets Handled, so the key is dropped. Every check looks at the text as it was before
        /// this key. For example, with "12." already typed, pressing '.' matches the single-point
        /// rule and clears the box, while pressing '5' passes every rule.
        /// </summary>
        private void textBoxFullScore_KeyPress(object sender, KeyPressEventArgs e)
        {
            //设置只能输入数字和小数点    48-57是数字0-9，46是小数点，8是退格键
            if ((e.KeyChar < '0' || e.KeyChar > '9') && (e.KeyChar != (char)Keys.Back) && (e.KeyChar != '.'))
            {
                //如果不是数字也不是小数点，则不执行    
                MessageBox.Show("请输入正确的数字");
                // Any key other than a digit, backspace or '.' matches this rule, so '-' matches
                // it too.
                textBoxFullScore.Text = "";
                e.Handled = true;
            }

            //设置只能输入正数
            if (e.KeyChar == '-')
            {
                if (textBoxFullScore.Text != "")
                {
                    MessageBox.Show("请输入正确的数字");
                    textBoxFullScore.Text = "";
                    e.Handled = true;
                }
            }

            //设置小数点只输入一次
            if (e.KeyChar == '.' && ((TextBox)sender).Text.IndexOf('.') != -1)
            {
                MessageBox.Show("请输入正确的数字");
                textBoxFullScore.Text = "";
                e.Handled = true;
            }


            //设置小数点不能作为首位数
            if (e.KeyChar == '.' && ((TextBox)sender).Text == "")
            {
                // For example, '.' typed into an empty box clears it, but '.' typed after "0" is
                // allowed and gives "0.".
                MessageBox.Show("请输入正确的数字");
                textBoxFullScore.Text = "";
                e.Handled = true;
            }
            //设置第一位不能为0 （0不能作为首位输入
            if (e.KeyChar != '.' && ((TextBox)sender).Text == "0")
            {
                // Every key other than '.' matches while the text is exactly "0". For example, "0"
                // followed by '5' empties the box, and backspace on "0" also leaves it empty.
                MessageBox.Show("请输入正确的数字");
                textBoxFullScore.Text = "";
                e.Handled = true;
            }

            //设置 - .组合的时候小数点无法录入
            if (((TextBox)sender).Text == "-" && e.KeyChar == '.')
            {
                MessageBox.Show("请输入正确的数字");
                textBoxFullScore.Text = "";
                e.Handled = true;
            }
        }

        /// <summary>
        /// Same rules as the full-score handler. Matches clear textBoxPassScore.
        /// </summary>
        private void textBoxPassScore_KeyPress(object sender, KeyPressEventArgs e)
        {
            //设置只能输入数字和小数点    48-57是数字0-9，46是小数点，8是退格键
            if ((e.KeyChar < '0' || e.KeyChar > '9') && (e.KeyChar != (char)Keys.Back) && (e.KeyChar != '.'))
            {
                //如果不是数字也不是小数点，则不执行    
                MessageBox.Show("请输入正确的数字");
                textBoxPassScore.Text = "";
                e.Handled = true;
            }

            //设置只能输入正数
            if (e.KeyChar == '-')
            {
                if (textBoxPassScore.Text != "")
                {
                    MessageBox.Show("请输入正确的数字");
                    textBoxPassScore.Text = "";
                    e.Handled = true;
                }
            }

            //设置小数点只输入一次
            if (e.KeyChar == '.' && ((TextBox)sender).Text.IndexOf('.') != -1)
            {
                MessageBox.Show("请输入正确的数字");
                textBoxPassScore.Text = "";
                e.Handled = true;
            }


            //设置小数点不能作为首位数
            if (e.KeyChar == '.' && ((TextBox)sender).Text == "")
            {
                MessageBox.Show("请输入正确的数字");
                textBoxPassScore.Text = "";
                e.Handled = true;
            }
            //设置第一位不能为0 （0不能作为首位输入
            if (e.KeyChar != '.' && ((TextBox)sender).Text == "0")
            {
                MessageBox.Show("请输入正确的数字");
                textBoxPassScore.Text = "";
                e.Handled = true;
            }

            //设置 - .组合的时候小数点无法录入
            if (((TextBox)sender).Text == "-" && e.KeyChar == '.')
            {
                MessageBox.Show("请输入正确的数字");
                textBoxPassScore.Text = "";
                e.Handled = true;
            }
        }

        /// <summary>
        /// Same rules as the full-score handler. Matches clear textBoxOutstandingScore.
        /// </summary>
        private void textBoxOutstandingScore_KeyPress(object sender, KeyPressEventArgs e)
        {
            //设置只能输入数字和小数点    48-57是数字0-9，46是小数点，8是退格键
            if ((e.KeyChar < '0' || e.KeyChar > '9') && (e.KeyChar != (char)Keys.Back) && (e.KeyChar != '.'))
            {
                //如果不是数字也不是小数点，则不执行    
                MessageBox.Show("请输入正确的数字");
                textBoxOutstandingScore.Text = "";
                e.Handled = true;
            }

            //设置只能输入正数
            if (e.KeyChar == '-')
            {
                if (textBoxOutstandingScore.Text != "")
                {
                    MessageBox.Show("请输入正确的数字");
                    textBoxOutstandingScore.Text = "";
                    e.Handled = true;
                }
            }

            //设置小数点只输入一次
            if (e.KeyChar == '.' && ((TextBox)sender).Text.IndexOf('.') != -1)
            {
                MessageBox.Show("请输入正确的数字");
                textBoxOutstandingScore.Text = "";
                e.Handled = true;
            }


            //设置小数点不能作为首位数
            if (e.KeyChar == '.' && ((TextBox)sender).Text == "")
            {
                MessageBox.Show("请输入正确的数字");
                textBoxOutstandingScore.Text = "";
                e.Handled = true;
            }
            //设置第一位不能为0 （0不能作为首位输入
            if (e.KeyChar != '.' && ((TextBox)sender).Text == "0")
            {
                MessageBox.Show("请输入正确的数字");
                textBoxOutstandingScore.Text = "";
                e.Handled = true;
            }

            //设置 - .组合的时候小数点无法录入
            if (((TextBox)sender).Text == "-" && e.KeyChar == '.')
            {
                MessageBox.Show("请输入正确的数字");
                textBoxOutstandingScore.Text = "";
                e.Handled = true;
            }
        }

        /// <summary>
        /// This also resets selectedrowindex, so Update and Delete ask for a new row choice.
        /// </summary>
        private void clearTextBoxText()
        {
            // The date picker keeps its current value.
            textBoxExamName.Text ="";
            textBoxFullScore.Text = "";
            textBoxPassScore.Text = "";
            textBoxOutstandingScore.Text = "";
            selectedrowindex = -1;
        }

        private bool checkTextBox()
        {
            // Trim makes a box that holds only spaces count as empty.
            if (textBoxExamName.Text.Trim() == ""|| textBoxFullScore.Text.Trim() == "" || textBoxPassScore.Text.Trim() == "" || textBoxOutstandingScore.Text.Trim() == "")
            {
                MessageBox.Show("请检查是否有未输入的项！", "软件提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }
            else if (!(Convert.ToDouble(textBoxFullScore.Text.Trim()) > Convert.ToDouble(textBoxOutstandingScore.Text.Trim()) && Convert.ToDouble(textBoxOutstandingScore.Text.Trim()) > Convert.ToDouble(textBoxPassScore.Text.Trim())))
            {
                // The comparisons are strict. For example, 100, 85 and 60 pass. 100, 60 and 85
                // fail, and so do 100, 100 and 60, because equal values fail.
                MessageBox.Show("请检查：满分>优秀分>及格分", "软件提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }
            else
            {
                return true;
            }
        }

        private void refreshDgv()
        {
            // A new adapter is built each call, so the latest query strings from the combo box
            // handlers are used.
            sqlda = new SQLiteDataAdapter(sqlqueryexaminfo, sqlcon);
            // DataSet.Clear removes the rows but keeps the table. Fill then refills the same
            // Tables[0] that the grid is bound to.
            myds.Clear();
            sqlda.Fill(myds);

            // This query must keep the same where clause and order as sqlqueryexaminfo, or the
            // row-index link between myds.Tables[0] and myexamidds no longer holds.
            sqlexamidda = new SQLiteDataAdapter(sqlqueryexamid, sqlcon);
            myexamidds.Clear();
            sqlexamidda.Fill(myexamidds);



            // Without the blank new-row line, each grid row is bound to a real table row.
            // dgvExamInfo_CellClick needs this, because it casts DataBoundItem to DataRowView.
            dgvExamInfo.AllowUserToAddRows = false;
            dgvExamInfo.DataSource = myds.Tables[0];

        }

        private void updateexamserialnumber()
        {
            Console.WriteLine("*****************开始更新examserialnumber***************");
            // Uses the same filter and order as sqlqueryexamid, but is built here from the current
            // ids. For example, examids 3, 7 and 12 get serials 1, 2 and 3. After 7 is deleted, 3
            // keeps 1 and 12 becomes 2.
            sqlqueryexamidforserial = "select examid from tb_ExamInfo where examclassid=" + currentclassid + " and examsubjectid=" + currentsubjectid + " order by examid asc";
            queryexamidforserialadapter = new SQLiteDataAdapter(sqlqueryexamidforserial, sqlcon);
            queryexamidforserialds.Clear();
            queryexamidforserialadapter.Fill(queryexamidforserialds);
            // When the class and subject have no exams left, nothing is written.
            if (queryexamidforserialds.Tables[0].Rows.Count > 0)
            {
                // All serial updates run in one transaction. If an exception escapes before
                // Commit, disposing the uncommitted transaction rolls it back.
                using (var tran = sqlcon.BeginTransaction())
                {

                    // One command is reused. Only the two parameter values change for each row.
                    SQLiteCommand cmd = sqlcon.CreateCommand();
                    cmd.CommandText = "update tb_ExamInfo set examserialnumber=$examserialnumber where examid=$examid";//命令要使用的参数  做防SQL注入
                    var pSerialNumber = cmd.CreateParameter();//参数-1
                    pSerialNumber.ParameterName = "$examserialnumber";
                    cmd.Parameters.Add(pSerialNumber);

                    var pExamID = cmd.CreateParameter();//参数-2
                    pExamID.ParameterName = "$examid";
                    cmd.Parameters.Add(pExamID);

                    for (int i = 0; i < queryexamidforserialds.Tables[0].Rows.Count; i++)
                    {
                        // Serials are 1-based and follow the examid order of the query.
                        pSerialNumber.Value = (i + 1);
                        pExamID.Value = Convert.ToInt32(queryexamidforserialds.Tables[0].Rows[i][0].ToString());
                        cmd.ExecuteNonQuery();
                    }
                    tran.Commit();
                }
            }

        }
    }
}
