/*
 * Runs a borderless, always-on-top window that fills a scroll box from up to five image and text
 * file pairs in the Contents folder under the startup path, shows a clock, and at startup switches
 * the screen to 1280x768 when it differs. A background thread accepts TCP connections and writes
 * each received file into Contents, while two FileSystemWatchers react to completed.txt and
 * start.txt there. Neither touches controls: they set static flags that timer1 polls every 10 ms
 * on the UI thread, where content is reloaded and forms are opened. LoadTxtFile must set appPath
 * before the watchers are created.
 */
using System;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.IO;
using System.Net;
using System.Drawing;
using System.Drawing.Imaging;
using Microsoft.Win32;

namespace ScrollingBoxTest
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Reload requests: when any is true, the next timer1 tick clears it and calls LoadTxtFile;
        /// in this file only OnChanged sets one, upd1.
        /// </summary>
        public static bool upd1 = false;
        public static bool upd2 = false;
        public static bool upd3 = false;
        public static bool upd4 = false;
        public static bool upd5 = false;
        /// <summary>
        /// Set when checkBox1 is checked; timer1 then shows label1, and if label1 is already
        /// visible it hides it for one tick and shows it on the next.
        /// </summary>
        public static bool startclock = false;
        /// <summary>
        /// Requests polled by timer1: frm2open opens a new Form2, frm3open a new Form3, and the
        /// close flags call closeppt and closeppt2; checkBox2 sets frm2open and StartReceiving
        /// clears it after each connection.
        /// </summary>
        public static bool frm2open = false;
        public static bool frm2close = false;
        public static bool frm3open = false;
        public static bool frm3close = false;
        /// <summary>
        /// Primary screen size read before setResolution can change it, so it holds the user's own
        /// resolution.
        /// </summary>
        private int userWidth;
        private int userHeight;
        /// <summary>
        /// Resolution the display is switched to when the primary screen size differs from it.
        /// </summary>
        private int FixWidth = 1280;
        private int FixHeight = 768;
        /// <summary>
        /// Startup folder with a trailing backslash; set by LoadTxtFile and again by
        /// StartReceiving, and read by the watchers to find Contents.
        /// </summary>
        private String appPath;
        string winDir = System.Environment.GetEnvironmentVariable("windir");
        private Thread thrDownload;
        /// <summary>
        /// Starts as Stream.Null so the Close after each connection has an object even when no file
        /// was opened; replaced per connection.
        /// </summary>
        private Stream strLocal = Stream.Null;
        private NetworkStream strRemote;
        private delegate void UpdateProgressCallback(Int64 BytesRead, Int64 TotalBytes);
        private delegate void UpdateStatusCallback(String StatusMessage);

        /// <summary>
        /// Created once on the receiving thread, so a changed txtPort setting only applies after a
        /// restart.
        /// </summary>
        TcpListener tlsServer;

        public Form1()
        {
            Screen s = Screen.PrimaryScreen;
            userWidth = s.Bounds.Width;
            userHeight = s.Bounds.Height;
           
            InitializeComponent();

            // Must follow InitializeComponent, which creates scrollingBox1, and precede watcher
            // and watcher2, which build their paths from the appPath set here.
            LoadTxtFile();

            // Replaces the Near alignment set in the designer.
            scrollingBox1.Alignment = StringAlignment.Far;

            // Overrides the Padding the designer took from the TextYAlign setting with a fixed
            // 3-pixel top padding.
            scrollingBox1.Padding = new Padding(0, 3, 0, 0);

            // Setting Checked raises CheckedChanged when it differs from the unchecked default, so
            // with the default Clock and PPT of true, startup sets startclock and frm2open and an
            // early timer1 tick opens a Form2.
            checkBox1.Checked = Properties.Settings.Default.Clock;
            checkBox2.Checked = Properties.Settings.Default.PPT;

            thrDownload = new Thread(new ThreadStart(StartReceiving));
            // A background thread does not keep the process alive once the forms close, since it
            // never leaves its accept loop.
            thrDownload.IsBackground = true;
            thrDownload.Start();

            watcher();
            watcher2();

            showResolution();
            // Runs last, after showResolution has shown the size captured before any change.
            setResolution();
        }

        /// <summary>
        /// Clears the scroll box and rebuilds it in a fixed order: Image1.bmp, each line of
        /// TextLine1.txt, Image2.bmp, each line of TextLine2.txt, and so on up to 5. Each file sits
        /// in its own try, so a missing or unreadable file is skipped with a console message and
        /// the others still load; with only TextLine3.txt present, the box holds just its lines.
        /// </summary>
        private void LoadTxtFile()
        {
            appPath = Application.StartupPath + @"\";
            String textreader, textreader2, textreader3, textreader4, textreader5;

            String imageread = appPath + "\\Contents\\Image1.bmp";

            textreader = appPath + "\\Contents\\TextLine1.txt";

            String imageread2 = appPath + "\\Contents\\Image2.bmp";

            textreader2 = appPath + "\\Contents\\TextLine2.txt";

            String imageread3 = appPath + "\\Contents\\Image3.bmp";

            textreader3 = appPath + "\\Contents\\TextLine3.txt";

            String imageread4 = appPath + "\\Contents\\Image4.bmp";

            textreader4 = appPath + "\\Contents\\TextLine4.txt";

            String imageread5 = appPath + "\\Contents\\Image5.bmp";

            textreader5 = appPath + "\\Contents\\TextLine5.txt";

            scrollingBox1.Items.Clear();
            try
            {
                System.Drawing.Image cs1;
                // The whole file is read into memory first so the FileStream closes right after,
                // leaving the file free for the receiver to overwrite.
                using (FileStream fs = new FileStream(imageread, FileMode.Open))
                {
                    int numBytes = (int)fs.Length;
                    byte[] bytes = new byte[numBytes];
                    fs.Read(bytes, 0, numBytes);
                    using (MemoryStream stream = new MemoryStream(bytes))
                    {
                        cs1 = new Bitmap(stream);
                    }
                }
                scrollingBox1.Items.Add(new ContentScroller.ScrollingBoxImage(cs1));
            }
            catch
            {
                Console.WriteLine("End of Image1");
            }

            try
            {
                using (StreamReader reader = new StreamReader(textreader))
                {
                    // The path variable is reused for each line read; every line, blank ones
                    // included, becomes its own text item.
                    while ((textreader = reader.ReadLine()) != null)
                    {
                        scrollingBox1.Items.Add(new ContentScroller.ScrollingBoxText(textreader));
                    }
                }
            }
            catch
            {
                Console.WriteLine("End of Text Line 1");
            }


            try
            {
                System.Drawing.Image cs2;
                using (FileStream fs = new FileStream(imageread2, FileMode.Open))
                {
                    int numBytes = (int)fs.Length;
                    byte[] bytes = new byte[numBytes];
                    fs.Read(bytes, 0, numBytes);
                    using (MemoryStream stream = new MemoryStream(bytes))
                    {
                        cs2 = new Bitmap(stream);
                    }
                }
                scrollingBox1.Items.Add(new ContentScroller.ScrollingBoxImage(cs2));
            }
            catch
            {
                Console.WriteLine("End of Image 2");

            }

            try
            {
                using (StreamReader reader = new StreamReader(textreader2))
                {
                    while ((textreader2 = reader.ReadLine()) != null)
                    {
                        scrollingBox1.Items.Add(new ContentScroller.ScrollingBoxText(textreader2));
                    }
                }
            }
            catch
            {
                Console.WriteLine("End of  Text Line 2");
            }


            try
            {
                System.Drawing.Image cs3;
                using (FileStream fs = new FileStream(imageread3, FileMode.Open))
                {
                    int numBytes = (int)fs.Length;
                    byte[] bytes = new byte[numBytes];
                    fs.Read(bytes, 0, numBytes);
                    using (MemoryStream stream = new MemoryStream(bytes))
                    {
                        cs3 = new Bitmap(stream);
                    }
                }
                scrollingBox1.Items.Add(new ContentScroller.ScrollingBoxImage(cs3));
            }
            catch
            {
                Console.WriteLine("End of image 3");
            }

            try
            {
                using (StreamReader reader = new StreamReader(textreader3))
                {
                    while ((textreader3 = reader.ReadLine()) != null)
                    {
                        scrollingBox1.Items.Add(new ContentScroller.ScrollingBoxText(textreader3));
                    }
                }
            }
            catch
            {
                Console.WriteLine("End of Text Line 3");
            }

            try
            {
                System.Drawing.Image cs4;
                using (FileStream fs = new FileStream(imageread4, FileMode.Open))
                {
                    int numBytes = (int)fs.Length;
                    byte[] bytes = new byte[numBytes];
                    fs.Read(bytes, 0, numBytes);
                    using (MemoryStream stream = new MemoryStream(bytes))
                    {
                        cs4 = new Bitmap(stream);
                    }
                }
                scrollingBox1.Items.Add(new ContentScroller.ScrollingBoxImage(cs4));
            }
            catch
            {
                Console.WriteLine("End of Image 4");
            }

            try
            {
                using (StreamReader reader = new StreamReader(textreader4))
                {
                    while ((textreader4 = reader.ReadLine()) != null)
                    {
                        scrollingBox1.Items.Add(new ContentScroller.ScrollingBoxText(textreader4));
                    }
                }
            }
            catch
            {
                Console.WriteLine("End of Text Line 4");
            }

            try
            {
                System.Drawing.Image cs5;
                using (FileStream fs = new FileStream(imageread5, FileMode.Open))
                {
                    int numBytes = (int)fs.Length;
                    byte[] bytes = new byte[numBytes];
                    fs.Read(bytes, 0, numBytes);
                    using (MemoryStream stream = new MemoryStream(bytes))
                    {
                        cs5 = new Bitmap(stream);
                    }
                }
                scrollingBox1.Items.Add(new ContentScroller.ScrollingBoxImage(cs5));
            }
            catch
            {
                Console.WriteLine("End of Image 5");
            }

            try
            {
                using (StreamReader reader = new StreamReader(textreader5))
                {
                    while ((textreader5 = reader.ReadLine()) != null)
                    {
                        scrollingBox1.Items.Add(new ContentScroller.ScrollingBoxText(textreader5));
                    }
                }
            }
            catch
            {
                Console.WriteLine("End of Text Line 5");
            }
        }

        //This is the show setting button //
        frmsettings frmSettings;
        /// <summary>
        /// Keeps a single settings window: a new one is made only when none exists or the last was
        /// closed and disposed; otherwise the open one is brought forward.
        /// </summary>
        private void settingsToolStripMenuItem_Click(object sender, EventArgs e)
        {

            if (frmSettings == null || frmSettings.IsDisposed)
            {
                frmSettings = new frmsettings();
                frmSettings.Show();

            }
            else
                frmSettings.BringToFront();
        }
        Form2 frm2;

        /// <summary>
        // This opens the context menu when you click on the image
        /// </summary>
        private void scrollingBox1_Click(object sender, EventArgs e)
        {
            // Shows the menu at fixed screen coordinates, not at the click point.
            contextMenuStrip1.Show(0, 718);
        }

        Form3 frm3;

        /// <summary>
        // this is to check for changes (time elapsed 10 miliseconds)
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            // Runs every 10 ms on the UI thread, so this is where requests from the watcher and
            // receiver threads are acted on; PositionItems is called on every tick before the
            // flags are checked.
            scrollingBox1.PositionItems();

            // All five flags lead to the same full reload, so two flags set before one tick reload
            // twice.
            if (upd1 == true)
            {
                upd1 = false;
                LoadTxtFile();
            }
            if (upd2 == true)
            {
                upd2 = false;
                LoadTxtFile();
            }
            if (upd3 == true)
            {
                upd3 = false;
                LoadTxtFile();
            }
            if (upd4 == true)
            {
                upd4 = false;
                LoadTxtFile();
            }
            if (upd5 == true)
            {
                upd5 = false;
                LoadTxtFile();
            }

            if (startclock == true)
            {
                if (this.label1.Visible == false)
                {
                    startclock = false;
                    this.label1.Visible = true;
                }
                else
                {
                    label1.Visible = false;
                }
            }

            if (frm2open == true)
            {
                frm2open = false;
                openppt();
            }
            if (frm2close == true)
            {
                frm2close = false;
                closeppt();
            }
            if (frm3open == true)
            {
                frm3open = false;
                openppt2();
            }
            if (frm3close == true)
            {
                frm3close = false;
                closeppt2();
            }
        }
        

        ///this is for clock timer (time elapsed)
        private void timer2_Tick(object sender, EventArgs e)
        {
            // timer2 ticks once a second; HH gives a 24-hour clock such as 14:05:09.
            label1.Text = DateTime.Now.ToString("HH:mm:ss");  //This is for clock.
        }

        /// <summary>
        /// exit the application while clicking the button
        /// </summary>
        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Environment.Exit ends the whole process with code 0, including the receiving thread.
            Environment.Exit(0);
            this.Close();
        }

        private void openppt()
        {

            // Each request makes a new Form2; the field keeps only the latest one.
            frm2 = new Form2();
            frm2.Show(); 
        }
       
        private void closeppt()
        {
        }

        private void openppt2()
        {
            frm3 = new Form3();
            frm3.Show();
           
        }


        private void closeppt2()
        {
        }

        /// <summary>
        /// Receives one file per TCP connection, forever, on the background thread. The first Read
        /// is taken as the ASCII file name, the second Read is dropped, and every Read after that
        /// is appended to the file until the sender closes the connection and Read returns 0. The
        /// listener is then stopped and restarted before the next client.
        /// </summary>
        private void StartReceiving()
        {
            appPath = System.Windows.Forms.Application.StartupPath + @"\";
            //'Get the Name of HOST, this will be the current machine Name
            String strHostName = Dns.GetHostName();
            //'Resolve the host name into the IP Address, ie, get the IP of this machine
            IPHostEntry iphostentry = Dns.GetHostEntry(strHostName);
            // The listener binds only to the first address the host name resolves to, not to every
            // interface.
            IPAddress ipadd = iphostentry.AddressList[0];

            //'Create an instance of TcpListener and assign the IP Address and the port
            if (tlsServer == null)
            {
                // The port comes from the txtPort setting, 815 by default; text that is not a
                // number makes Convert.ToInt32 throw here, outside any try, ending this thread.
                tlsServer = new TcpListener(ipadd, Convert.ToInt32(Properties.Settings.Default.txtPort));
            }


            //'Start the TcpLister
            tlsServer.Start();

            while (true)
            {
                //'Create an instance of a tcp client
                try
                {
                    using (TcpClient tcpclient = tlsServer.AcceptTcpClient())
                    {
                        //'Get the tcp client data stream
                        strRemote = tcpclient.GetStream();
                        //Create a Byte array for the infromation coming from the socket
                        int iRead = 0;
                        // A 256 KB buffer; the name is whatever the first Read returns, so if name
                        // and data arrive in one segment they are all taken as the name.
                        Byte[] bytes = new Byte[0x40000];

                        //Read the FileName From Stream
                        iRead = strRemote.Read(bytes, 0, bytes.Length);
                        String strFileName = Encoding.ASCII.GetString(bytes, 0, iRead);

                        //Create a file on stream, only inside the Contents folder
                        String strContents = Path.GetFullPath(appPath + "\\Contents\\");
                        // Examples: Image1.bmp resolves to Contents\Image1.bmp and passes;
                        // ..\x.txt resolves to the startup folder and fails StartsWith; a rooted
                        // name such as C:\x.txt is returned as is by Path.Combine and fails too;
                        // an empty name resolves to Contents itself and fails the length test.
                        String strTarget = Path.GetFullPath(Path.Combine(strContents, strFileName));
                        if (strTarget.StartsWith(strContents, StringComparison.OrdinalIgnoreCase) && strTarget.Length > strContents.Length)
                        {
                            // FileMode.Create overwrites an existing file, and FileShare.ReadWrite
                            // lets LoadTxtFile open it while it is still being written.
                            strLocal = new FileStream(strTarget, FileMode.Create, FileAccess.Write, FileShare.ReadWrite);
                        }
                        else
                        {
                            // The connection is still read to its end, but the bytes go nowhere.
                            strLocal = Stream.Null;
                        }
                        strLocal.Flush();

                        bytes = new Byte[0x40000];
                        // These bytes are not written to the file; content starts with the next
                        // Read.
                        iRead = strRemote.Read(bytes, 0, bytes.Length);


                        bytes = new Byte[0x40000];
                        while ((iRead = strRemote.Read(bytes, 0, bytes.Length)) > 0)
                        {
                            strLocal.Write(bytes, 0, iRead);
                        }
                        strLocal.Flush();
                    }
                }
                catch (IOException)
                {
                    //the sender dropped the connection: close what came so far and listen on
                }
                // Cancels any frm2open request that timer1 has not yet picked up.
                frm2open = false;
                // Reached both after a full transfer and after a dropped connection caught above;
                // strRemote is the stream of the client just disposed.
                strLocal.Close();
                strRemote.Close();
                // Stop and Start reopen the listening socket between clients; Stop drops
                // connections still waiting to be accepted.
                tlsServer.Stop();

                tlsServer.Start();
            }
        }

        /// <summary>
        /// Only the Created event is handled, so creating completed.txt in Contents, not editing
        /// it, triggers a reload.
        /// </summary>
        public void watcher()
        {

            // Create a new FileSystemWatcher and set its properties.
            System.IO.FileSystemWatcher m_Watcher1 = new System.IO.FileSystemWatcher();
            // The setter throws ArgumentException when the folder does not exist, so Contents must
            // exist when the form is constructed.
            m_Watcher1.Path = appPath + "Contents";
            /* Watch for changes in LastAccess and LastWrite times, and
               the renaming of files or directories. */
            m_Watcher1.NotifyFilter = NotifyFilters.FileName |
                                      NotifyFilters.DirectoryName |
                                      NotifyFilters.LastWrite |
                                      NotifyFilters.LastAccess;

            m_Watcher1.Filter = "completed.txt";

            // Add event handlers.
            m_Watcher1.Created += new FileSystemEventHandler(OnChanged);

            // Begin watching.
            m_Watcher1.EnableRaisingEvents = true;
        }

        /// <summary>
        /// Any change, creation or deletion of start.txt in Contents runs the cleanup in
        /// OnChanged2.
        /// </summary>
        public void watcher2()
        {
            // Create a new FileSystemWatcher and set its properties.
            System.IO.FileSystemWatcher m_Watcher2 = new System.IO.FileSystemWatcher();
            m_Watcher2.Path = appPath + "Contents";
            /* Watch for changes in LastAccess and LastWrite times, and
               the renaming of files or directories. */
            m_Watcher2.NotifyFilter = NotifyFilters.FileName |
                                      NotifyFilters.DirectoryName |
                                      NotifyFilters.LastWrite |
                                      NotifyFilters.LastAccess;

            m_Watcher2.Filter = "start.txt";

            // Add event handlers.
            m_Watcher2.Changed += new FileSystemEventHandler(OnChanged2);
            m_Watcher2.Created += new FileSystemEventHandler(OnChanged2);
            m_Watcher2.Deleted += new FileSystemEventHandler(OnChanged2);

            // Begin watching.
            m_Watcher2.EnableRaisingEvents = true;
        }

        /// <summary>
        /// Runs on a watcher thread, so it only sets flags; timer1 does the reload on the UI
        /// thread, and Form2's own upd1 is raised as well.
        /// </summary>
        private void OnChanged(object source, System.IO.FileSystemEventArgs e)
        {
            Form2.upd1 = true;
            upd1 = true;
        }
        
        /// <summary>
        /// Deletes every file directly in Contents last written more than one minute ago;
        /// subfolders and their files are left alone. A file written 90 seconds before the event is
        /// removed, one written 45 seconds before is kept, so start.txt, having just changed,
        /// normally survives.
        /// </summary>
        private static void OnChanged2(object source, System.IO.FileSystemEventArgs e)
        {
            String appPath = System.Windows.Forms.Application.StartupPath + @"\";
            String appPath2 = appPath + "\\Contents\\";

            DirectoryInfo di = new DirectoryInfo(appPath2);
            String sPattern = "*.*";
            di.GetDirectories(sPattern, SearchOption.TopDirectoryOnly);

            FileInfo[] fi = di.GetFiles(sPattern, SearchOption.TopDirectoryOnly);

            foreach (FileInfo f in fi) 
            {
                if (f.LastWriteTime < DateTime.Now.AddMinutes(-1))
                {
                    f.Delete();
                }
            }
        }


        private void showResolution()
        {
            // Height comes first, so a 1920 by 1080 screen shows User Resolution is 1080 X 1920.
            textBox1.Text = "User Resolution is " + userHeight.ToString() + " X " + userWidth.ToString();
        }

        private void setResolution()
        {
            // CResolution is built with 1280x768 only when the captured size differs, for example
            // 1920x1080; at 1280x768 nothing is done.
            if( !(userHeight == FixHeight && userWidth == FixWidth)  )
            {
                new CResolution(FixWidth, FixHeight);
            }
        }

        private void originalResolution()
        {
            new CResolution(userWidth, userHeight);
        }

        /// <summary>
        /// Checking stores Clock and sets startclock for timer1; unchecking only stores false, and
        /// label1 follows through its Visible binding to Clock.
        /// </summary>
        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            if(checkBox1.Checked){
                Properties.Settings.Default.Clock = true;
                startclock = true;
            }

            if (!checkBox1.Checked)
            {
                Properties.Settings.Default.Clock = false;
            }
        }

        /// <summary>
        /// Checking stores PPT and asks timer1 to open a Form2; unchecking only stores false.
        /// </summary>
        private void checkBox2_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox2.Checked)
            {
                Properties.Settings.Default.PPT = true;
                frm2open = true;
            }

            if (!checkBox2.Checked)
            {
                Properties.Settings.Default.PPT = false;
            }
        }
    }
}
