using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using GST_Data_Manager.Properties;
using Xunit;

// The tests share Settings.Default and the main window, so they run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace GST_Data_Manager.Tests
{
    /// <summary>
    /// A temporary data folder that Settings.Default.dataPath points at, with a source folder
    /// beside it, removed again after the test.
    /// </summary>
    public sealed class DataFolder : IDisposable
    {
        public const string Header = "headspeed,ballspeed,distance,meet,club,date,time,tempo";

        public readonly string Root = Path.Combine(Path.GetTempPath(), "gst-" + Guid.NewGuid().ToString("N"));
        public string Data { get { return Path.Combine(Root, "data"); } }
        public string Source { get { return Path.Combine(Root, "source"); } }

        public DataFolder()
        {
            Directory.CreateDirectory(Data);
            Directory.CreateDirectory(Source);
            Settings.Default.dataPath = Data;
        }

        /// <summary>Writes lines to a Shift_JIS file in folder and returns its path.</summary>
        public static string Write(string folder, string name, params string[] lines)
        {
            string path = Path.Combine(folder, name);
            File.WriteAllText(path, string.Join("\r\n", lines) + "\r\n", Encoding.GetEncoding("shift_jis"));
            return path;
        }

        /// <summary>
        /// Two days of records: W1, I7 and PW at tempos 1 to 3, and the putter. The head speeds
        /// are 40, 42, 44 (W1) on the first day and 6 more on the second; I7 and PW 10 and 20
        /// below W1.
        /// </summary>
        public DataFolder WithTwoDays()
        {
            foreach (int day in new[] { 10, 12 })
            {
                var lines = new System.Collections.Generic.List<string> { Header };
                double add = (day == 10) ? 0 : 6;
                foreach (var club in new[] { "W1", "I7", "PW", "PT" })
                {
                    double below = (club == "W1") ? 0 : (club == "I7") ? 10 : (club == "PW") ? 20 : 35;
                    for (int tempo = 1; tempo <= 3; tempo++)
                    {
                        double head = 38 + 2 * tempo + add - below;
                        lines.Add(string.Format("{0:0.0},{1:0.0},{2:0},{3:0.00},{4},2026/12/{5},10:0{6}:00,{6}",
                            head, head * 1.45, head * 5, 1.45, club, day, tempo));
                    }
                }
                Write(Data, "202612" + day + ".gs3", lines.ToArray());
            }
            return this;
        }

        /// <summary>
        /// Closes each message box the code under test shows, as a user's OK would, until the
        /// returned timer is disposed.
        /// </summary>
        public static IDisposable AnswerMessageBoxes()
        {
            var timer = new Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().ToArray())
                {
                    if (form.Modal) form.Close();
                }
            };
            timer.Start();
            return timer;
        }

        public void Dispose()
        {
            Directory.Delete(Root, true);
        }
    }
}
