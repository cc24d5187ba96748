/*
 * Drives Form1 end to end. Each test prepares the contents folder through the Ui helpers and
 * starts a form on a port of its own with PPT off. It then checks the ticker's items, files on
 * disk, controls, or a separate program run. Ticker turns the ScrollingBox items into comparable
 * strings, and Send plays the byte sequence the form's receiver reads. Waits on timers, watchers
 * and the listener go through Ui.Pump with a condition that must become true.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using ContentScroller;
using ScrollingBoxTest.Properties;
using Xunit;

namespace ScrollingBoxTest.Tests
{
    public class Form1Tests
    {
        // Each Form1 keeps its listener for good: give each one a port of its own
        private static Form1 Start()
        {
            // Port 0 makes the system pick an unused port; it is read and released so the new
            // Form1 can bind it.
            TcpListener free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            Settings.Default.txtPort = ((IPEndPoint)free.LocalEndpoint).Port.ToString();
            free.Stop();
            // Settings.Default is process-wide, so the port and PPT are set before each Form1 is
            // constructed.
            Settings.Default.PPT = false;
            return new Form1();
        }

        private static string[] Ticker(Form1 form)
        {
            // A text item maps to its text, and a picture maps to the name of its top-left pixel's
            // colour: a red one gives "ffff0000". Single fails unless the form holds exactly one
            // ScrollingBox, and the casts assume every item is text or a picture.
            return form.Controls.OfType<ScrollingBox>().Single().Items
                .Select(item => item is ScrollingBoxText ? ((ScrollingBoxText)item).Text
                    : ((Bitmap)((ScrollingBoxImage)item).Image).GetPixel(0, 0).Name)
                .ToArray();
        }

        // As StartReceiving reads it: the name, one write that it drops, then the bytes until the sender closes,
        // or, when it drops, resets the connection
        private static void Send(string name, string text, bool drop = false)
        {
            Thread.Sleep(300); // the listener (re)starts
            using (TcpClient client = new TcpClient())
            {
                client.NoDelay = true;
                // Connects to the host's first address rather than loopback, so the form's
                // listener must accept there.
                client.Connect(Dns.GetHostEntry(Dns.GetHostName()).AddressList[0], int.Parse(Settings.Default.txtPort));
                NetworkStream stream = client.GetStream();
                // Each part is written separately with a pause after it, so the name, the "-" and
                // the text arrive as separate reads.
                foreach (string part in new[] { name, "-", text })
                {
                    byte[] bytes = Encoding.ASCII.GetBytes(part);
                    stream.Write(bytes, 0, bytes.Length);
                    Thread.Sleep(300);
                }
                if (drop)
                {
                    // A zero linger timeout makes disposing the client reset the connection
                    // instead of closing it normally.
                    client.LingerState = new LingerOption(true, 0);
                }
            }
        }

        [Fact]
        public void ContentsReachTheTickerInOrderAndAMissingOneIsSkipped()
        {
            // No Image2 and no TextLine3 exist, and the expected list orders items by number, with
            // each line of a text file becoming its own item.
            Ui.ClearContents();
            Ui.Save("Image1.bmp", Color.Red);
            File.WriteAllText(Path.Combine(Ui.Contents, "TextLine1.txt"), "one\ntwo\n");
            File.WriteAllText(Path.Combine(Ui.Contents, "TextLine2.txt"), "three\n");
            Ui.Save("Image3.bmp", Color.Blue);
            using (Form1 form = Start())
            {
                Assert.Equal(new[] { "ffff0000", "one", "two", "three", "ff0000ff" }, Ticker(form));
            }
        }

        [Fact]
        public void AFileSentOverTcpLandsInContentsAndNoneOutsideIt()
        {
            Ui.ClearContents();
            string outside = Path.Combine(Application.StartupPath, "escaped.txt");
            File.Delete(outside);
            using (Form1 form = Start())
            {
                // The first name points out of the folder, the second connection is reset after
                // its text, and the third ends normally.
                Send("../escaped.txt", "out");
                Send("TextLine2.txt", "cut off", drop: true);
                Send("TextLine1.txt", "sent over the network");
                string sent = Path.Combine(Ui.Contents, "TextLine1.txt");
                // Only the last send is waited for; the checks after it rely on the earlier two
                // having been handled already.
                Assert.True(Ui.Pump(() => File.Exists(sent) && File.ReadAllText(sent) == "sent over the network"));
                Assert.False(File.Exists(outside));
                Assert.Equal("cut off", File.ReadAllText(Path.Combine(Ui.Contents, "TextLine2.txt")));
                // nor does the listener keep the program alive once its window closes
                Assert.True(((Thread)typeof(Form1).GetField("thrDownload", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form)).IsBackground);
            }
        }

        [Fact]
        public void ANewCompletedTxtReloadsTheTicker()
        {
            Ui.ClearContents();
            string line = Path.Combine(Ui.Contents, "TextLine1.txt");
            File.WriteAllText(line, "before\n");
            using (Form1 form = Start())
            {
                Assert.Equal(new[] { "before" }, Ticker(form));
                File.WriteAllText(line, "after\n");
                // Creating completed.txt is what should make the form read the contents again.
                File.WriteAllText(Path.Combine(Ui.Contents, "completed.txt"), "");
                Assert.True(Ui.Pump(() => Ticker(form).SequenceEqual(new[] { "after" })));
            }
        }

        [Fact]
        public void AChangeOfStartTxtDeletesContentsOlderThanAMinute()
        {
            Ui.ClearContents();
            string old = Path.Combine(Ui.Contents, "TextLine1.txt"), recent = Path.Combine(Ui.Contents, "TextLine2.txt");
            File.WriteAllText(old, "old\n");
            // One file is dated two minutes back and one is left new, so they fall on either side
            // of the one-minute limit.
            File.SetLastWriteTime(old, DateTime.Now.AddMinutes(-2));
            File.WriteAllText(recent, "new\n");
            using (Form1 form = Start())
            {
                // Writing start.txt triggers the cleanup.
                File.WriteAllText(Path.Combine(Ui.Contents, "start.txt"), "");
                Assert.True(Ui.Pump(() => !File.Exists(old)));
                Assert.True(File.Exists(recent));
            }
        }

        [Fact]
        public void TheClockBoxShowsAndHidesTheClock()
        {
            using (Form1 form = Start())
            {
                form.Show();
                CheckBox box = (CheckBox)form.Controls["checkBox1"];
                Control clock = form.Controls["label1"];
                box.Checked = false;
                Assert.True(Ui.Pump(() => !clock.Visible));
                box.Checked = true;
                // The static startclock flag is expected to be cleared once the clock shows again.
                Assert.True(Ui.Pump(() => clock.Visible && !Form1.startclock));
                // The clock text must take the form of three two-digit groups, such as 09:05:30.
                Assert.True(Ui.Pump(() => Regex.IsMatch(clock.Text, @"^\d\d:\d\d:\d\d$")));
            }
        }

        [Fact]
        public void AColourChangedInTheSettingsWindowReachesTheTickerAndIsSavedOnClose()
        {
            using (Form1 form = Start())
            using (frmsettings settings = new frmsettings())
            {
                form.Show();
                PropertyGrid grid = settings.Controls.OfType<PropertyGrid>().Single();
                settings.Show();
                // Setting the property through its descriptor works as an edit in the grid would,
                // and the assertion follows with no pumping, so the colour must reach the
                // ScrollingBox at once.
                TypeDescriptor.GetProperties(grid.SelectedObject)["BackColour"].SetValue(grid.SelectedObject, Color.Navy);
                Assert.Equal(Color.Navy, form.Controls.OfType<ScrollingBox>().Single().BackColor);

                bool saved = false;
                // The handler is attached before closing, since closing the settings window is
                // what should save.
                Settings.Default.SettingsSaving += delegate { saved = true; };
                settings.Close();
                Assert.True(saved);
            }
        }

        [Fact]
        public void OnAnotherScreenSizeTheProgramAsksTheDisplayFor1280x768()
        {
            // The screen must not already be 1280 x 768, or the requested change would prove
            // nothing.
            Assert.NotEqual(new Size(1280, 768), Screen.PrimaryScreen.Bounds.Size);
            ProcessStartInfo start = new ProcessStartInfo("mono", "ScrollingBoxTest.exe");
            start.WorkingDirectory = Application.StartupPath;
            start.UseShellExecute = false;
            start.RedirectStandardError = true;
            start.RedirectStandardOutput = true;
            using (Process program = Process.Start(start))
            {
                try
                {
                    string line;
                    // Skips standard error output until the line about the display; ReadLine
                    // returns null if the program ends first, and the assertion then fails.
                    while ((line = program.StandardError.ReadLine()) != null && !line.Contains("display set to"))
                    {
                    }
                    Assert.Equal("user32 stand-in: display set to 1280x768", line);
                }
                finally
                {
                    // The program keeps running after the check, so it is killed whether or not
                    // the assertion passed.
                    program.Kill();
                }
            }
        }
    }
}
