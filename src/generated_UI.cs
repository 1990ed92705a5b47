/*
 * Holds the control layout for FolderListPanel, a lazily built resource accessor, and
 * SlideshowForm, a window that plays back text frames. The form's constructor lays out controls,
 * reads two timing values from config.ini and loads 6517 frames from a text file. On Load it plays
 * a sound, sleeps, then starts a timer that draws one frame per tick into a fresh bitmap. After
 * the last frame, a one-shot five-second timer adds a FolderListPanel in StorageLocations mode.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

public sealed partial class FolderListPanel : UserControl {
	private IContainer components = null;
	private GroupBox groupBoxLocations;
	private Button buttonRemove;
	private Button buttonAdd;
	private ListView listView_fileFolders;
	private ColumnHeader column_FolderName;
	private ColumnHeader column_Paths;
	private Button buttonSnapshot;
	private DisplayMode _mode;
	private FolderBrowserDialog folderBrowserDialog1;
	private ProgressBar progressBar1;
	/// <summary>
	/// Disposes the container only on an explicit Dispose, not from a finalizer, then lets the base
	/// class release child controls.
	/// </summary>
	protected override void Dispose(bool disposing) {
		if (disposing && (components != null)) {
			components.Dispose();
		}
		base.Dispose(disposing);
	}
	/// <summary>
	/// Builds and positions the panel's controls; the three Click subscriptions here connect the
	/// buttons to the handlers in the other part of this partial class.
	/// </summary>
	private void InitializeComponent() {
		this.groupBoxLocations = new GroupBox();
		this.progressBar1 = new ProgressBar();
		this.buttonRemove = new Button();
		this.buttonAdd = new Button();
		this.listView_fileFolders = new ListView();
		this.column_FolderName = new ColumnHeader();
		this.column_Paths = new ColumnHeader();
		this.buttonSnapshot = new Button();
		this.folderBrowserDialog1 = new FolderBrowserDialog();
		this.groupBoxLocations.SuspendLayout();
		this.SuspendLayout();
		this.groupBoxLocations.Controls.Add(this.progressBar1);
		this.groupBoxLocations.Controls.Add(this.buttonRemove);
		this.groupBoxLocations.Controls.Add(this.buttonAdd);
		this.groupBoxLocations.Controls.Add(this.listView_fileFolders);
		this.groupBoxLocations.Controls.Add(this.buttonSnapshot);
		this.groupBoxLocations.Location = new Point(3, 3);
		this.groupBoxLocations.Name = @"groupBoxLocations";
		this.groupBoxLocations.Size = new Size(531, 228);
		this.groupBoxLocations.TabIndex = 4;
		this.groupBoxLocations.TabStop = false;
		this.groupBoxLocations.Text = @"Storage Location with files on it";
		this.progressBar1.Location = new Point(6, 199);
		this.progressBar1.Name = @"progressBar1";
		this.progressBar1.Size = new Size(438, 23);
		this.progressBar1.TabIndex = 7;
		this.buttonRemove.Location = new Point(450, 116);
		this.buttonRemove.Name = @"buttonRemove";
		this.buttonRemove.Size = new Size(75, 23);
		this.buttonRemove.TabIndex = 3;
		this.buttonRemove.Text = @"Remove";
		this.buttonRemove.UseVisualStyleBackColor = true;
		this.buttonRemove.Click += new System.EventHandler(this.buttonRemove_Click);
		this.buttonAdd.Location = new Point(450, 65);
		this.buttonAdd.Name = @"buttonAdd";
		this.buttonAdd.Size = new Size(75, 23);
		this.buttonAdd.TabIndex = 2;
		this.buttonAdd.Text = @"Add";
		this.buttonAdd.UseVisualStyleBackColor = true;
		this.buttonAdd.Click += new System.EventHandler(this.buttonAdd_Click);
		this.listView_fileFolders.Columns.AddRange(new ColumnHeader[] {this.column_FolderName, this.column_Paths});
		this.listView_fileFolders.Location = new Point(6, 19);
		this.listView_fileFolders.Name = @"listView_fileFolders";
		this.listView_fileFolders.Size = new Size(438, 167);
		this.listView_fileFolders.TabIndex = 1;
		this.listView_fileFolders.UseCompatibleStateImageBehavior = false;
		this.listView_fileFolders.View = View.Details;
		this.column_FolderName.Text = @"Name";
		this.column_FolderName.Width = 100;
		this.column_Paths.Text = @"Path";
		this.column_Paths.Width = 322;
		this.buttonSnapshot.Location = new Point(450, 199);
		this.buttonSnapshot.Name = @"buttonSnapshot";
		this.buttonSnapshot.Size = new Size(75, 23);
		this.buttonSnapshot.TabIndex = 0;
		this.buttonSnapshot.Text = @"Start";
		this.buttonSnapshot.UseVisualStyleBackColor = true;
		this.buttonSnapshot.Click += new System.EventHandler(this.buttonSnapshot_Click);
		this.AutoScaleDimensions = new SizeF(6F, 13F);
		this.AutoScaleMode = AutoScaleMode.Font;
		this.Controls.Add(this.groupBoxLocations);
		this.Name = @"FolderListPanel";
		this.Size = new Size(544, 240);
		this.groupBoxLocations.ResumeLayout(false);
		this.ResumeLayout(false);
	}
}

[global::System.CodeDom.Compiler.GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
[global::System.Diagnostics.DebuggerNonUserCode]
internal sealed class ImageResources {
    
    private static global::System.Resources.ResourceManager resourceMan;
    
    private static global::System.Globalization.CultureInfo resourceCulture;
    
    internal ImageResources() {
    }
    
    internal static global::System.Resources.ResourceManager GetResourceManager() {
        if ((resourceMan == null)) {
            global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("CONNECTD.Resources", typeof(ImageResources).Assembly);
            resourceMan = temp;
        }
        return resourceMan;
    }
    
    internal static global::System.Globalization.CultureInfo GetResourceCulture() {
        return resourceCulture;
    }
    
    internal static void SetResourceCulture(global::System.Globalization.CultureInfo value) {
        resourceCulture = value;
    }
    
    internal static System.Drawing.Bitmap GetBitmap() {
        // A null resourceCulture makes the lookup use the current UI culture.
        object obj = GetResourceManager().GetObject("WRY", resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
}

public sealed class SlideshowForm : Form {
    
    /// <summary>
    /// Static, so the values read by loadConfigIni are shared by every instance; used as the frame
    /// timer interval in milliseconds.
    /// </summary>
    private static int COUNTCONNECT_LINES;
    
    /// <summary>
    /// Milliseconds the UI thread sleeps between starting the sound and starting the frame timer.
    /// </summary>
    private static int HOLDONCONNECT_BEFORE_ENTER;
    
    private Graphics g;

    private Label labelMain;

    private PictureBox pictureMain;
    
    private int connectCounter = 0;

    private System.Media.SoundPlayer WindowsReadySound = new System.Media.SoundPlayer("readytogo.wav");

    private System.Drawing.SolidBrush BrushWhite = new System.Drawing.SolidBrush(System.Drawing.Color.White);

    /// <summary>
    /// Sized for 6517 frames; loadConText and timer_Tick use the same literal count, so all three
    /// must change together.
    /// </summary>
    private String[] connectText = new System.String[6517];

	private System.ComponentModel.IContainer components = null;


    /// <summary>
    /// All three steps run before Application.Run shows the window, so frames and timing values are
    /// ready when Load starts playback.
    /// </summary>
    public SlideshowForm() {
        Init();
        loadConfigIni();
        loadConText();
    }

    private void SnapshotUI_Load(object sender, System.EventArgs e) {
        // This graphics object is replaced and disposed on the first tick, so it is only used
        // until the first frame.
        g = pictureMain.CreateGraphics();
        PlayConnectIntro();
    }

    private void PlayConnectIntro() {
        connectCounter = 0;
        System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
        // A timer interval must be at least 1, so a configured value of 0 or less throws here.
        timer.Interval = COUNTCONNECT_LINES;
        timer.Tick += new System.EventHandler(this.timer_Tick);

        WindowsReadySound.Stop();
        // Stop then Play restarts the sound; Play returns at once and the sound keeps going while
        // the sleep below blocks the UI thread.
        WindowsReadySound.Play();
        // Load fires before the form first appears, so this sleep delays the window as well as the
        // first frame.
        System.Threading.Thread.Sleep(HOLDONCONNECT_BEFORE_ENTER);
        timer.Start();
    }

    /// <summary>
    /// Draws the next text frame on each tick; after the last frame
    /// a follow-up timer is started.
    /// </summary>
    private void timer_Tick(object sender, EventArgs e) {

        // Each tick draws on a new 1024x768 bitmap; the previous Graphics object and the bitmap
        // it replaces are disposed.
        if (connectCounter < 6517) {
        
            Bitmap bmp = new Bitmap(1024, 768);

            g.Dispose();
            g = Graphics.FromImage(bmp);
            g.DrawString(connectText[connectCounter],
                this.Font, BrushWhite, 0, 0);
            
            // The old image is disposed only after the new one is assigned, so the picture box
            // never holds a disposed bitmap.
            Image previous = pictureMain.Image;
            pictureMain.Image = bmp;
            if (previous != null) previous.Dispose();
            // After the frame at index 6516 the counter reaches 6517 and the next tick takes the
            // else branch; at a 40 ms interval the 6517 frames take about 261 seconds.
            connectCounter++;
        }
        else {
            // The frame timer is only a local in PlayConnectIntro, so it is reached through sender
            // to stop it.
            System.Windows.Forms.Timer t1 = (System.Windows.Forms.Timer)sender;
            t1.Stop();

            // With System.Windows.Forms imported and no other Timer namespace, this is the Forms
            // timer, so its Tick runs on the UI thread and may add controls directly.
            Timer consoleConfigTimer = new Timer();
            consoleConfigTimer.Interval = 5000;

            // The timer stops on its first tick, so one panel is added, in front of pictureMain.
            consoleConfigTimer.Tick += (sender2, e2) => {
                consoleConfigTimer.Stop();
                FolderListPanel folderListPanel = new FolderListPanel();
                folderListPanel.Mode(DisplayMode.StorageLocations);

                this.Controls.Add(folderListPanel);
                folderListPanel.BringToFront();
            };

            consoleConfigTimer.Start();
        }
    }

    /// <summary>
    /// Reads the timing values from config.ini
    /// </summary>
    private void loadConfigIni() {
        // The INI path is tied to the current working directory, not to the executable's folder.
        string inipath = System.Environment.CurrentDirectory + @"\config.ini";
        IniFile MyIni = new IniFile(inipath);

        // Both values are parsed as Int32, so non-numeric text makes Convert.ToInt32 throw and the
        // form's constructor fail.
        COUNTCONNECT_LINES = Convert.ToInt32(MyIni.readValue("Connection", "CONNECTLINES"));
        HOLDONCONNECT_BEFORE_ENTER = Convert.ToInt32(MyIni.readValue("Connection", "HOLDONLINES"));
    }

    /// <summary>
    /// Loads the text frames from the frame file: each frame has 35 lines,
    /// followed by two separator lines.
    /// </summary>
    private void loadConText() {
        int h;
        int l;
        for (h = 0; h < 6517; h++)
        {
            connectText[h] = string.Empty;
        }
        StreamReader Reader = new StreamReader("readerconnectt0grc3pt.txt");
        for (l = 0; l < 6517; l++)
        {
            for (int u = 0; u < 35; u++)
            {
                // ReadLine returns null at end of file, and concatenating null adds nothing, so a
                // short file leaves later frames as runs of newlines rather than throwing.
                string helper = Reader.ReadLine();
                connectText[l] = connectText[l] + helper;

                connectText[l] = connectText[l] + "\n";
            }
            Reader.ReadLine();
            Reader.ReadLine();
        }
        Reader.Close();
        // Runs from the constructor, so this box appears before the main window does.
        MessageBox.Show("Hijacking Message Board");
    }

    protected override void Dispose(bool disposing) {
        if (disposing && (this.components != null)) {
            this.components.Dispose();
        }
        base.Dispose(disposing);
    }


    private void Init() {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SlideshowForm));
        this.pictureMain = new System.Windows.Forms.PictureBox();
        this.labelMain = new System.Windows.Forms.Label();
        ((System.ComponentModel.ISupportInitialize)(this.pictureMain)).BeginInit();
        this.SuspendLayout();
        // pictureBox1
        this.pictureMain.Location = new System.Drawing.Point(6, 6);
        this.pictureMain.Margin = new System.Windows.Forms.Padding(2);
        this.pictureMain.Name = "pictureBox1";
        this.pictureMain.Size = new System.Drawing.Size(640, 723);
        this.pictureMain.TabIndex = 0;
        this.pictureMain.TabStop = false;
        // label1
        this.labelMain.AutoSize = true;
        this.labelMain.Font = new System.Drawing.Font("Consolas", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
        this.labelMain.Location = new System.Drawing.Point(674, 9);
        this.labelMain.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
        this.labelMain.MaximumSize = new System.Drawing.Size(345, 0);
        this.labelMain.Name = "label1";
        this.labelMain.Size = new System.Drawing.Size(343, 1700);
        this.labelMain.TabIndex = 1;
        this.labelMain.Text = "<errorError text>";
        // Form1
        this.AutoScaleDimensions = new System.Drawing.SizeF(20F, 40F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;        

        this.BackColor = System.Drawing.Color.Black;
        this.ClientSize = new System.Drawing.Size(1018, 740);
        this.Controls.Add(this.labelMain);
        this.Controls.Add(this.pictureMain);
        this.Font = new System.Drawing.Font("Consolas", 12F);
        this.ForeColor = System.Drawing.Color.White;
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
        this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
        this.Margin = new System.Windows.Forms.Padding(5, 3, 5, 3);
        this.Name = "SnapshotUI";
        this.Text = "ConNect - Video demo on Hitler Netzwerk";
        this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
        // This subscription is what starts playback once the form loads.
        this.Load += new System.EventHandler(this.SnapshotUI_Load);
        ((System.ComponentModel.ISupportInitialize)(this.pictureMain)).EndInit();
        this.ResumeLayout(false);
        this.PerformLayout();

    }
}
