using System;
using System.Data.SQLite;
using System.IO;
using System.Windows.Forms;
using ScoreAnalysis.UI.Basic;

namespace ScoreAnalysis
{
    public static class Program
    {
        [STAThread]
        public static void Main()
        {
            createDatabase();
            Application.Run(new FormExamManage());
        }

        /// <summary>
        /// Creates ScoreAnalysis.db in the working directory from ScoreAnalysis.sql beside the exe,
        /// only when the file does not exist yet.
        /// </summary>
        public static void createDatabase()
        {
            if (File.Exists("ScoreAnalysis.db"))
            {
                return;
            }
            string script = File.ReadAllText(Path.Combine(Path.GetDirectoryName(typeof(Program).Assembly.Location), "ScoreAnalysis.sql"));
            using (SQLiteConnection sqlcon = new SQLiteConnection("data source=ScoreAnalysis.db"))
            {
                sqlcon.Open();
                using (SQLiteCommand cmd = new SQLiteCommand(script, sqlcon))
                {
                    cmd.ExecuteNonQuery();
                }
            }
        }
    }
}
