/*
 * A borderless form shows a captured image above an editable rich-text caption and sizes itself
 * around both. Note_Load fits the image to the working area and decides whether the zoom toggle is
 * needed. NoteResize, rtbText_TextChanged and MoveNoteInsideScreen are then chained to place the
 * controls, set the height from the caption's line count and pull the form back onto a screen.
 * Dragging is tracked across the mouse handlers through isMouseDown and mouseOffset, and a
 * double-click collapses the form to its title strip. A file watcher reloads the image when its
 * file changes and, when the file is deleted, removes the note through the formManager given to
 * SetPointerToManager.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Runtime.InteropServices;
using System.Security.Permissions;
using System.Text;
using System.Threading;
using System.Windows.Forms;


namespace SnagItNotes
{
    public class Note : Form
    {
        /// <summary>
        /// Rich text box whose window uses the RICHEDIT50W class when msftedit.dll can be loaded,
        /// and otherwise keeps the base class's parameters unchanged.
        /// </summary>
        public class RichEdit50 : RichTextBox
        {
            [DllImport("kernel32.dll", CharSet = CharSet.Auto)]
            static extern IntPtr LoadLibrary(string lpFileName);

            protected override CreateParams CreateParams
            {
                get
                {
                    CreateParams prams = base.CreateParams;
                    // The class name is switched only after the library loads, because the window
                    // class it names is registered by that library.
                    if (LoadLibrary("msftedit.dll") != IntPtr.Zero)
                    {
                        if (IsWindowsXPOrAbove)
                        {
                            // This extra extended style bit is added only on XP or later, and only
                            // together with the class switch.
                            prams.ExStyle |= 0x00000020;
                        }
                        prams.ClassName = "RICHEDIT50W";
                    }

                    return prams;
                }
            }
        }

        /// <summary>
        /// True while the image shows at its default (screen-clamped) size and false while it shows
        /// at SmallerImageSize; Note_Load and btnToggle_Click keep it in step with the toggle icon.
        /// </summary>
        private bool FullSize = true;
        /// <summary>
        /// Fraction of the working area's width and height an image may fill before Note_Load
        /// scales it down and enables zooming.
        /// </summary>
        private const double ResizePercent = 0.35;

        /// <summary>
        /// A Height equal to this value is how OnPaintBackground and Note_MouseDoubleClick
        /// recognise a collapsed note.
        /// </summary>
        public const int TitleBarHeight = 20;
        private const int PadLeftRight = 20;
        private const int PadTopBottom = 30;
        private const int PadBottom = 5;
        private const int MinimumImageWidth = 50;

        private const int CS_DROPSHADOW = 0x00020000;
        private const int WS_EX_DLGMODALFRAME = 0x00000001;

        // Color globals:
        private Color GradientLeftColor = Color.FromArgb(253, 250, 214);
        private Color GradientRightColor = Color.FromArgb(252, 248, 197);
        private Color PixelBorderColor = Color.FromArgb(172, 172, 143);

        private const string StrZoomIn = "Zoom in to 100%";
        private const string StrZoomOut = "Zoom Out";
        private const string StrDontFloat = "Don't float";
        private const string StrFloat = "Float on top";

        /// <summary>
        /// Zero until Note_Load copies the caption font height, so heights computed by
        /// rtbText_TextChanged before then collapse to the padding alone.
        /// </summary>
        private float CaptionLineHeight = 0;

        private const float GradientAngle = 45.0f;

        public bool LastPin = false;

        /// <summary>
        /// Image size clamped to the working area minus padding, with the width raised to at least
        /// MinimumImageWidth.
        /// </summary>
        private Size DefaultImageSize;
        /// <summary>
        /// Scaled image size; it is assigned only when Note_Load finds a ratio other than 1.
        /// </summary>
        private Size SmallerImageSize;

        /// <summary>
        /// Path of the image file; btnEditSnagIt_Click points the watcher at it and passes it to
        /// the external editor.
        /// </summary>
        public string ImageLocation;

        /// <summary>
        /// Static, so it is shared by every note and holds whichever pin state was chosen last on
        /// any of them.
        /// </summary>
        private static bool AlwaysOnTop = true;

        public int RightOfScreens;
        public int TopOfScreens;
        
        /// <summary>
        /// Set by SetPointerToManager; close and file-deleted events go through it.
        /// </summary>
        private formManager FormManager;

        /// <summary>
        /// Styles are set before InitializeComponent creates the child controls.
        /// </summary>
        public Note()
        {
            SetStyles();
            InitializeComponent();
        }

        /// <summary>
        /// Also called from Watch_LastWrite with null arguments after a reload, so every size is
        /// recomputed from pbImage's current size, which AutoSize has just matched to the new
        /// image.
        /// </summary>
        public void Note_Load(object sender, EventArgs e)
        {
            this.BringToFront();

            CaptionLineHeight = rtbText.Font.Height;

            // Make snagit image the correct size i.e. to fit on screen if it is too big
            int width, height;
            Screen currentScreen = Screen.FromRectangle(this.Bounds);
            int screenHeight, screenWidth;
            // The height limit uses PadBottom while the width limit uses PadLeftRight, so the
            // allowed height is 10 pixels short of the working area and the allowed width 40
            // pixels short.
            screenHeight = currentScreen.WorkingArea.Height - (PadBottom * 2);
            screenWidth = currentScreen.WorkingArea.Width - (PadLeftRight * 2);
            width = pbImage.Width;
            height = pbImage.Height;

            if (width >= screenWidth)
            {
                width = screenWidth;
            }
            
            if (height >= screenHeight)
            {
                height = screenHeight;
            }

            // Only the width has a floor; a very short image keeps its height.
            if (width <= MinimumImageWidth)
            {
                width = MinimumImageWidth;
            }
            
            DefaultImageSize = new Size(width, height);

            // Check if toggle button needs to be activated
            double percentHeight, percentWidth, ratio;
            percentHeight = ResizePercent * currentScreen.WorkingArea.Height;
            percentWidth = ResizePercent * currentScreen.WorkingArea.Width;

            ratio = 1;

            // The ratio is the smallest scale factor whose limit is reached, and it stays 1 when
            // none is. For example, with a 1000x800 working area, percentWidth is 350 and
            // percentHeight is 280, so a 700x200 image gets ratio 0.5 and a 350x100 smaller size.
            if (width >= percentWidth)
            {
                ratio = percentWidth / width;
            }
           
            if (height >= percentHeight)
            {
                if ((percentHeight/height)
                    < ratio)
                {
                    ratio = percentHeight / height;
                }
            }

            // The exact comparison holds because ratio is only ever assigned. A width exactly
            // equal to percentWidth yields 1.0 again and leaves zooming disabled.
            if (ratio != 1)
            {
                // Convert.ToInt32 rounds to the nearest integer rather than truncating.
                SmallerImageSize = new Size(Convert.ToInt32(width * ratio), Convert.ToInt32(height * ratio));
                btnToggle.BackgroundImage = SnagItNotes.Properties.Resources.ZoomIn;
                btnToggle.Enabled = true;
                pbImage.Size = SmallerImageSize;
                // StretchImage makes the picture scale into the smaller box instead of being
                // cropped.
                pbImage.SizeMode = PictureBoxSizeMode.StretchImage;
                FullSize = false;
            }
            else
            {
                btnToggle.BackgroundImage = SnagItNotes.Properties.Resources.ZoomDisabled;
                btnToggle.Enabled = false;
                pbImage.Size = DefaultImageSize;
            }

            // NoteResize sets the width and places the controls; the text-changed call that
            // follows then replaces the height with one based on the caption's lines.
            NoteResize();
            rtbText_TextChanged(null, null);

            if (this.TopMost)
            {
                btnPin.BackgroundImage = SnagItNotes.Properties.Resources.PinOn;
            }
            else
            {
                btnPin.BackgroundImage = SnagItNotes.Properties.Resources.PinOff;
            }

            // Tag 1 matches the yellow colors the fields start with; any other scheme is reapplied
            // by passing a non-menu sender, so the handler reads this Tag, which must hold a boxed
            // int.
            if ((int)this.Tag != 1)
            {
                colorToolStripMenuItem_Click(this, null);
            }
        }

        /// <summary>
        /// ResizeRedraw repaints the whole gradient on every size change.
        /// </summary>
        private void SetStyles()
        {
            this.SetStyle(ControlStyles.ResizeRedraw, true);
        }

        /// <summary>
        /// Each color setter invalidates the form so the new gradient or border is painted.
        /// </summary>
        public Color Color1
        {
            get 
            {
                return GradientLeftColor;
            }
            set
            {
                GradientLeftColor = value;
                this.Invalidate();
            }
        }

        public Color Color2
        {
            get
            {
                return GradientRightColor;
            }
            set
            {
                GradientRightColor = value;
                this.Invalidate();
            }
        }
        
        public Color Color3
        {
            get
            {
                return PixelBorderColor;
            }
            set
            {
                PixelBorderColor = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// Fills the whole form with a diagonal gradient; an expanded note gets a one-pixel border,
        /// while a collapsed note instead shows its caption, trimmed to one line, in the title
        /// strip.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs PaintEvent)
        {
            // Getting the graphics object
            Graphics g = PaintEvent.Graphics;

            // Draw a border around the note:
            Pen borderPen = new Pen(this.Color3, 1);
            // Gradient Background
            System.Drawing.Rectangle Rec = new System.Drawing.Rectangle(0, 0, this.Width, this.Height);
            LinearGradientBrush BGBrush = new LinearGradientBrush(Rec, this.Color1, this.Color2, GradientAngle);
            g.FillRectangle(BGBrush, Rec);

            // Look for note minimizing:
            if (this.Height != TitleBarHeight)
            {
                // Draw the border around the note:
                g.DrawRectangle(borderPen, 0, 0, this.Width - 1, this.Height - 1);
            }
            else
            {
                // shorten the string if the note is minimized
                string subStringText;
                // Newlines become spaces so the caption measures and draws as one line.
                subStringText = rtbText.Text.Replace('\n', ' ');
                float diffPosLengths;
                // Room between the save button and the pin button, less 15 pixels of margin.
                diffPosLengths = (btnPin.Left - btnSaveClip.Right) - 15;
                Boolean trimmed = false;

                // Drops one character from the end per pass until the measured width fits.
                while (g.MeasureString(subStringText, this.Font).Width > diffPosLengths)
                {
                    subStringText = subStringText.Remove(subStringText.Length - 1, 1);
                    trimmed = true;
                }

                if (trimmed)
                {
                    subStringText += "...";
                }
                // The text box starts 2 pixels right of the save button on the same top as the
                // buttons.
                Rectangle rec = new Rectangle(btnSaveClip.Right + 2, btnSaveClip.Top, btnPin.Left - btnSaveClip.Right - 5,
                    rtbText.Font.Height + 2);
                SolidBrush blackBrush = new SolidBrush(Color.Black);
                g.DrawString(subStringText, rtbText.Font, blackBrush, rec);
                blackBrush.Dispose();
            }

            BGBrush.Dispose();
            borderPen.Dispose();
        }

        /// <summary>
        /// When a real double-click reaches a collapsed note, the height is reopened to just below
        /// the caption and then fitted to the text; in every case the note is then kept on screen.
        /// </summary>
        public void Note_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // if sender == null then it was called indirectly e.g. by pressing toggle,
            // and we don't need to resize
            
            if (this.Height == TitleBarHeight)   // if the note is minimized resize to its text
            {
                if (sender != null)
                {
                    this.Height = rtbText.Bottom + PadBottom;
                    rtbText_TextChanged(null, null);
                }
            }
            else // if the note is not minimized minimize it
            {
                this.Height = TitleBarHeight;
            }

            MoveNoteInsideScreen();
        }

        /// <summary>
        /// Drag state shared by the down, move and up handlers.
        /// </summary>
        private bool isMouseDown = false;
        private Point mouseOffset;

        private void Note_MouseClick(object sender, MouseEventArgs e)
        {
            rtbText.Focus();
        }

        /// <summary>
        /// The offset is the negated click point, and for the picture box its position is
        /// subtracted too so the offset is relative to the form. Example: a click at (10,5) on
        /// pbImage at (20,25) gives (-30,-30), so a cursor at (500,400) puts the form at (470,370).
        /// </summary>
        private void Note_MouseDown(object sender, MouseEventArgs e)
        {
            //left click
            if (e.Button == MouseButtons.Left)
            {
                int xOffset = -e.X;
                int yOffset = -e.Y;

                // mouse down on pbImage
                if (sender is PictureBox)
                {
                    xOffset -= pbImage.Left;
                    yOffset -= pbImage.Top;
                }

                mouseOffset = new Point(xOffset, yOffset);
                
                isMouseDown = true;
            }
        }

        private void Note_MouseMove(object sender, MouseEventArgs e)
        {
            if (isMouseDown)
            {
                Point mousePos;
                mousePos = Control.MousePosition;
                mousePos.Offset(mouseOffset.X, mouseOffset.Y);
                // Moving the form by screen cursor position, not by e, keeps dragging correct even
                // when the cursor leaves the control.
                Location = mousePos;
            }
        }

        private void Note_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            { 
                isMouseDown = false;
            }
        }

        private void lbTypeHere_Click(object sender, EventArgs e)
        {
            lbTypeHere.Visible = false;
        }

        /// <summary>
        /// The character at the client area's bottom-right corner gives the zero-based index of the
        /// last visible line. Example: with CaptionLineHeight 13 and index 2, the form is
        /// rtbText.Top + 5 + 39 high and the editor 52 (65 before XP), one line of slack more than
        /// the form shows.
        /// </summary>
        private void rtbText_TextChanged(object sender, EventArgs e)
        {
            Point p;
            int editHeight, charIndex, lines;

            System.Drawing.Rectangle client = this.rtbText.ClientRectangle;
            p = new Point(client.Width, rtbText.ClientRectangle.Height);
            charIndex = this.rtbText.GetCharIndexFromPosition(p);
            lines = this.rtbText.GetLineFromCharIndex(charIndex);

            // Set the sizes of the note and edit box
            this.Height = rtbText.Top + PadBottom +  ((lines + 1) * (int)CaptionLineHeight);
            this.rtbText.Height = (lines + 2) * (int)CaptionLineHeight;

            // Windows versions before XP need one line extra in the editor.
            if (!IsWindowsXPOrAbove)
            {
                this.rtbText.Height += (int)CaptionLineHeight;
            }

            // Show or hide the "type here" text.
            if (rtbText.Text == "")
            {
                // The placeholder label sits over the editor and shows only while the text is
                // empty.
                lbTypeHere.Visible = true;
            }
            else
            {
                lbTypeHere.Visible = false;
            }
        }

        /// <summary>
        /// Points Watch at this one file and widens its filter to names, writes and creation times
        /// before starting the external editor, so its saves reach Watch_LastWrite.
        /// </summary>
        private void btnEditSnagIt_Click(object sender, EventArgs e)
        {
            FileInfo fi;
            fi = new FileInfo(ImageLocation);
            Watch.Filter = fi.Name;
            Watch.Path = fi.DirectoryName;
            Watch.NotifyFilter = NotifyFilters.FileName | NotifyFilters.LastWrite | NotifyFilters.CreationTime;
            Watch.EnableRaisingEvents = true;

            Process p = new Process();
            p.StartInfo.FileName = "Snagit32.exe";
            // Quoting keeps a path with spaces as a single argument.
            p.StartInfo.Arguments = @"""" + ImageLocation + @"""";
            p.Start();

            rtbText.Focus();
        }

        private void btnSaveClip_Click(object sender, EventArgs e)
        {
            // Copies the image as loaded, not as scaled on screen.
            Clipboard.SetImage(pbImage.Image);
            rtbText.Focus();
        }

        /// <summary>
        /// The form is hidden during the relayout and its right edge is kept fixed. Going back to
        /// full size, DefaultImageSize is clamped again to the current screen, with PadTopBottom
        /// for height; for example, a 980-pixel height on a 1000-pixel working area becomes 940.
        /// </summary>
        private void btnToggle_Click(object sender, EventArgs e)
        {
            this.Hide();
            int rightX;
            rightX = this.Right;

            // Switch between the smaller and the full image size.
            if (FullSize)
            {
                pbImage.Size = SmallerImageSize;
                btnToggle.BackgroundImage = SnagItNotes.Properties.Resources.ZoomIn;
                FullSize = false;
            }
            else
            {
                Screen currentScreen;
                currentScreen = Screen.FromRectangle(this.Bounds);
                Size tempSize = DefaultImageSize;

                if (DefaultImageSize.Width >
                    (currentScreen.WorkingArea.Width - PadLeftRight * 2))
                {
                    tempSize.Width = currentScreen.WorkingArea.Width - (PadLeftRight * 2);
                }
                if (DefaultImageSize.Height >
                    (currentScreen.WorkingArea.Height - PadTopBottom * 2))
                {
                    tempSize.Height = currentScreen.WorkingArea.Height - 
                        (PadTopBottom * 2);
                }
                if (tempSize != DefaultImageSize)
                {
                    pbImage.Size = tempSize;
                }
                else
                {
                    pbImage.Size = DefaultImageSize;  
                }
                btnToggle.BackgroundImage = SnagItNotes.Properties.Resources.ZoomOut;
                FullSize = true;
            }

            NoteResize();
            // Example: a right edge at 1200 and a new width of 400 put Left at 800.
            this.Left = rightX - this.Width;

            // Recomputes the height for the caption, since NoteResize set it from the image alone.
            rtbText_TextChanged(null, null);
            MoveNoteInsideScreen();
            this.Show();
            rtbText.Focus();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            FormManager.DeleteThisNote(this);
        }

        /// <summary>
        /// Flips this note's TopMost and records the choice in the shared static that LastPinPush
        /// reports.
        /// </summary>
        private void btnPin_Click(object sender, EventArgs e)
        {
            if (!this.TopMost)
            {
                Note.AlwaysOnTop = true;
                this.TopMost = true;
                btnPin.BackgroundImage = SnagItNotes.Properties.Resources.PinOn;
                toolTip1.SetToolTip(this.btnPin, StrDontFloat);
            }
            else
            {
                Note.AlwaysOnTop = false;
                this.TopMost = false;
                btnPin.BackgroundImage = SnagItNotes.Properties.Resources.PinOff;
                toolTip1.SetToolTip(this.btnPin, StrFloat);
            }

            rtbText.Focus();
        }

        /// <summary>
        /// Runs on the form's thread because Watch's SynchronizingObject is the form. AutoSize lets
        /// the picture box take the new image's natural size before Note_Load measures it. An
        /// IOException, such as one from a file still being written, is retried up to 100 times 50
        /// ms apart, about five seconds; the first success breaks out.
        /// </summary>
        private void Watch_LastWrite(object source, FileSystemEventArgs e)
        {
            pbImage.SizeMode = PictureBoxSizeMode.AutoSize;
            for (int i = 0; i < 100; i++)
            {
                try
                {
                    // Reloads from the picture box's own ImageLocation property.
                    pbImage.Load();
                    this.Note_Load(null, null);
                }
                catch (IOException)
                {
                    Thread.Sleep(50);
                    continue;
                }
                break;
            }
        }

        private void Watch_Deleted(object source, FileSystemEventArgs e)
        {
            FormManager.DeleteThisNote(this);
        }

        // gets called to find out whether or not this note needs to be kept on top
        public bool LastPinPush
        {
            // Reads the shared static, so every note returns the same value whatever its own
            // TopMost is.
            get { return Note.AlwaysOnTop; }
        }

        public static bool IsWindowsXPOrAbove
        {
            get
            {
                OperatingSystem osInfo = Environment.OSVersion;
                bool isWin32NT = osInfo.Platform == System.PlatformID.Win32NT;

                // True only on the NT platform with a version of at least 5.1; Version.CompareTo
                // compares component by component, so 5.1.2600 passes and 5.0 does not.
                return(isWin32NT && !(osInfo.Version.CompareTo(new Version(5, 1, 0, 0)) < 0));
            }
        }

        // Used to move the note to the best place.
        private void MoveNoteInsideScreen()
        {
            Screen currentScreen;
            currentScreen = Screen.FromRectangle(this.Bounds);

            if (currentScreen != null)
            {
                // check if note is on a edge, and if so, move it.
                if (this.Bottom > currentScreen.Bounds.Bottom)
                {
                    // Edges are tested against the full screen bounds but corrected against the
                    // working area, so a note overlapping only the taskbar is not moved.
                    this.Top = currentScreen.WorkingArea.Bottom - this.Height;
                }
                if (this.Left < currentScreen.Bounds.Left)
                {
                    // Left and top corrections leave a 3-pixel gap while right and bottom are
                    // flush.
                    this.Left = currentScreen.WorkingArea.Left + 3;
                }
                if (this.Right > currentScreen.Bounds.Right)
                {
                    // Runs after the left check, so a note wider than the screen ends up
                    // right-aligned.
                    this.Left = currentScreen.WorkingArea.Right - this.Width;
                }
                if (this.Top < currentScreen.Bounds.Top)
                {
                    // Runs after the bottom check, so a note taller than the screen ends up
                    // aligned to the top.
                    this.Top = currentScreen.WorkingArea.Top + 3;
                }
            }
            else
            {
                // as a very rare occurance, move it to the primary screen
                this.Left = Screen.PrimaryScreen.WorkingArea.Right - this.Width;
                this.Top = Screen.PrimaryScreen.WorkingArea.Top + 3;
            }
        }

        // Resizes the note, and moves the controls to their correct places.
        private void NoteResize()
        {
            // Callers usually replace this height straight away via rtbText_TextChanged.
            this.Height = pbImage.Height + PadTopBottom * 2;
            this.Width = pbImage.Width + PadLeftRight * 2;
            // Fixed at 25 so the image sits below the 20-pixel title strip.
            pbImage.Top = 25;
            pbImage.Left = PadLeftRight;

            rtbText.Top = pbImage.Bottom + PadBottom;
            rtbText.Left = pbImage.Left;
            rtbText.Width = pbImage.Width;
            // Keeps the placeholder exactly over the editor's first line.
            lbTypeHere.Location = rtbText.Location;

            MoveNoteInsideScreen();
        }

        // Call the web site you clicked on
        private void rtbText_LinkClicked(object sender, LinkClickedEventArgs e)
        {
            // The link text is handed to the shell, which opens it with its default handler.
            System.Diagnostics.Process.Start(e.LinkText);
        }

        public void SetPointerToManager(Object sender)
        {
            // The cast throws InvalidCastException if the sender is not a formManager.
            FormManager = (formManager)sender;
        }

        protected override CreateParams CreateParams
        {
            [SecurityPermissionAttribute(SecurityAction.LinkDemand, UnmanagedCode = true)]
            get
            {
                CreateParams cp = base.CreateParams;

                if (IsWindowsXPOrAbove)
                {
                    // The drop shadow class style is requested only on XP or later.
                    cp.ClassStyle |= CS_DROPSHADOW;
                }
                // Mono gives a form without an icon a dialog frame, which would hide the note's own
                // border and cut its caption.
                cp.ExStyle &= ~WS_EX_DLGMODALFRAME;
                return cp;
            }
        }

        /// <summary>
        /// Menu items carry string tags "1" to "6"; any other sender makes the handler reapply the
        /// scheme held in this Tag. An unknown number leaves colors and Tag as they were, and both
        /// the form and editor are repainted.
        /// </summary>
        private void colorToolStripMenuItem_Click(object sender, EventArgs e)
        {
            int clickedColor;
            if (sender is ToolStripMenuItem)
            {
                ToolStripMenuItem item = (ToolStripMenuItem)sender;
                String colorNumber = (String)item.Tag;
                // A tag that is not numeric makes Convert.ToInt16 throw FormatException.
                clickedColor = Convert.ToInt16(colorNumber);
            }
            else
            {
                clickedColor = (int)this.Tag;
            }
            
            switch (clickedColor)
            {
                case 1: // yellow
                    GradientLeftColor = Color.FromArgb(253, 250, 214);
                    GradientRightColor = Color.FromArgb(252, 248, 197);
                    PixelBorderColor = Color.FromArgb(172, 172, 143);
                    // Tag is stored as a boxed int, which is the form Note_Load casts it back to.
                    this.Tag = 1;

                    break;
                case 2: // pink
                    GradientLeftColor = Color.FromArgb(249, 235, 243);
                    GradientRightColor = Color.FromArgb(244, 214, 231);
                    PixelBorderColor = Color.FromArgb(198, 162, 182);
                    this.Tag = 2;

                    break;
                case 3: // blue
                    GradientLeftColor = Color.FromArgb(236, 244, 251);
                    GradientRightColor = Color.FromArgb(214, 234, 251);
                    PixelBorderColor = Color.FromArgb(155, 184, 207);
                    this.Tag = 3;

                    break;
                case 4: // purple
                    GradientLeftColor = Color.FromArgb(240, 236, 248);
                    GradientRightColor = Color.FromArgb(226, 215, 236);
                    PixelBorderColor = Color.FromArgb(206, 196, 215);
                    this.Tag = 4;

                    break;
                case 5: // green
                    GradientLeftColor = Color.FromArgb(238, 249, 238);
                    GradientRightColor = Color.FromArgb(219, 238, 219);
                    PixelBorderColor = Color.FromArgb(196, 215, 196);
                    this.Tag = 5;

                    break;
                case 6: // orange
                    GradientLeftColor = Color.FromArgb(253, 243, 223);
                    GradientRightColor = Color.FromArgb(248, 227, 188);
                    PixelBorderColor = Color.FromArgb(204, 175, 119);
                    this.Tag = 6;

                    break;
                default:
                    break;
            }
            this.Invalidate();
            rtbText.Invalidate();
        }

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes the component container, which owns the tooltip and the context menu, before
        /// the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and wires the controls. The form and pbImage share the same mouse handlers, which
        /// is why Note_MouseDown checks for a PictureBox. Watch starts with only an attribute
        /// filter until btnEditSnagIt_Click repoints it.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Note));
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.btnPin = new System.Windows.Forms.Button();
            this.btnSaveClip = new System.Windows.Forms.Button();
            this.btnEditSnagIt = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnToggle = new System.Windows.Forms.Button();
            this.RightClickMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripYellow = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripPink = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripBlue = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripPurple = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripGreen = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripOrange = new System.Windows.Forms.ToolStripMenuItem();
            this.lbTypeHere = new System.Windows.Forms.Label();
            this.pbImage = new System.Windows.Forms.PictureBox();
            this.Watch = new System.IO.FileSystemWatcher();
            this.rtbText = new SnagItNotes.Note.RichEdit50();
            this.fileSystemWatcher1 = new System.IO.FileSystemWatcher();
            this.RightClickMenu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbImage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Watch)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fileSystemWatcher1)).BeginInit();
            this.SuspendLayout();
            // 
            // toolTip1
            // 
            this.toolTip1.ShowAlways = true;
            // 
            // btnPin
            // 
            resources.ApplyResources(this.btnPin, "btnPin");
            this.btnPin.BackColor = System.Drawing.Color.Transparent;
            this.btnPin.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPin.FlatAppearance.BorderSize = 0;
            this.btnPin.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Silver;
            this.btnPin.Name = "btnPin";
            this.btnPin.TabStop = false;
            this.toolTip1.SetToolTip(this.btnPin, resources.GetString("btnPin.ToolTip"));
            this.btnPin.UseVisualStyleBackColor = false;
            this.btnPin.Click += new System.EventHandler(this.btnPin_Click);
            // 
            // btnSaveClip
            // 
            this.btnSaveClip.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.btnSaveClip, "btnSaveClip");
            this.btnSaveClip.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSaveClip.FlatAppearance.BorderSize = 0;
            this.btnSaveClip.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Silver;
            this.btnSaveClip.Name = "btnSaveClip";
            this.btnSaveClip.TabStop = false;
            this.toolTip1.SetToolTip(this.btnSaveClip, resources.GetString("btnSaveClip.ToolTip"));
            this.btnSaveClip.UseVisualStyleBackColor = false;
            this.btnSaveClip.Click += new System.EventHandler(this.btnSaveClip_Click);
            // 
            // btnEditSnagIt
            // 
            this.btnEditSnagIt.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.btnEditSnagIt, "btnEditSnagIt");
            this.btnEditSnagIt.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnEditSnagIt.FlatAppearance.BorderSize = 0;
            this.btnEditSnagIt.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Silver;
            this.btnEditSnagIt.Name = "btnEditSnagIt";
            this.btnEditSnagIt.TabStop = false;
            this.toolTip1.SetToolTip(this.btnEditSnagIt, resources.GetString("btnEditSnagIt.ToolTip"));
            this.btnEditSnagIt.UseVisualStyleBackColor = false;
            this.btnEditSnagIt.Click += new System.EventHandler(this.btnEditSnagIt_Click);
            // 
            // btnClose
            // 
            resources.ApplyResources(this.btnClose, "btnClose");
            this.btnClose.BackColor = System.Drawing.Color.Transparent;
            this.btnClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnClose.FlatAppearance.BorderSize = 0;
            this.btnClose.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Silver;
            this.btnClose.Name = "btnClose";
            this.btnClose.TabStop = false;
            this.toolTip1.SetToolTip(this.btnClose, resources.GetString("btnClose.ToolTip"));
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnToggle
            // 
            resources.ApplyResources(this.btnToggle, "btnToggle");
            this.btnToggle.BackColor = System.Drawing.Color.Transparent;
            this.btnToggle.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnToggle.FlatAppearance.BorderSize = 0;
            this.btnToggle.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Silver;
            this.btnToggle.Name = "btnToggle";
            this.btnToggle.TabStop = false;
            this.toolTip1.SetToolTip(this.btnToggle, resources.GetString("btnToggle.ToolTip"));
            this.btnToggle.UseVisualStyleBackColor = false;
            this.btnToggle.Click += new System.EventHandler(this.btnToggle_Click);
            // 
            // RightClickMenu
            // 
            this.RightClickMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripYellow,
            this.toolStripPink,
            this.toolStripBlue,
            this.toolStripPurple,
            this.toolStripGreen,
            this.toolStripOrange});
            this.RightClickMenu.Name = "RightClickMenu";
            resources.ApplyResources(this.RightClickMenu, "RightClickMenu");
            // 
            // toolStripYellow
            // 
            this.toolStripYellow.BackColor = System.Drawing.Color.White;
            this.toolStripYellow.BackgroundImage = SnagItNotes.Properties.Resources.MenuYellow1;
            resources.ApplyResources(this.toolStripYellow, "toolStripYellow");
            this.toolStripYellow.Name = "toolStripYellow";
            this.toolStripYellow.Tag = "1";
            this.toolStripYellow.Click += new System.EventHandler(this.colorToolStripMenuItem_Click);
            // 
            // toolStripPink
            // 
            this.toolStripPink.BackColor = System.Drawing.Color.White;
            this.toolStripPink.BackgroundImage = SnagItNotes.Properties.Resources.MenuPink1;
            resources.ApplyResources(this.toolStripPink, "toolStripPink");
            this.toolStripPink.Name = "toolStripPink";
            this.toolStripPink.Tag = "2";
            this.toolStripPink.Click += new System.EventHandler(this.colorToolStripMenuItem_Click);
            // 
            // toolStripBlue
            // 
            this.toolStripBlue.BackColor = System.Drawing.Color.White;
            this.toolStripBlue.BackgroundImage = SnagItNotes.Properties.Resources.MenuBlue1;
            resources.ApplyResources(this.toolStripBlue, "toolStripBlue");
            this.toolStripBlue.Name = "toolStripBlue";
            this.toolStripBlue.Tag = "3";
            this.toolStripBlue.Click += new System.EventHandler(this.colorToolStripMenuItem_Click);
            // 
            // toolStripPurple
            // 
            this.toolStripPurple.BackColor = System.Drawing.Color.White;
            this.toolStripPurple.BackgroundImage = SnagItNotes.Properties.Resources.MenuPurple;
            resources.ApplyResources(this.toolStripPurple, "toolStripPurple");
            this.toolStripPurple.Name = "toolStripPurple";
            this.toolStripPurple.Tag = "4";
            this.toolStripPurple.Click += new System.EventHandler(this.colorToolStripMenuItem_Click);
            // 
            // toolStripGreen
            // 
            this.toolStripGreen.BackColor = System.Drawing.Color.White;
            this.toolStripGreen.BackgroundImage = SnagItNotes.Properties.Resources.MenuGreen;
            resources.ApplyResources(this.toolStripGreen, "toolStripGreen");
            this.toolStripGreen.Name = "toolStripGreen";
            this.toolStripGreen.Tag = "5";
            this.toolStripGreen.Click += new System.EventHandler(this.colorToolStripMenuItem_Click);
            // 
            // toolStripOrange
            // 
            this.toolStripOrange.BackColor = System.Drawing.Color.White;
            this.toolStripOrange.BackgroundImage = SnagItNotes.Properties.Resources.MenuOrange;
            resources.ApplyResources(this.toolStripOrange, "toolStripOrange");
            this.toolStripOrange.Name = "toolStripOrange";
            this.toolStripOrange.Tag = "6";
            this.toolStripOrange.Click += new System.EventHandler(this.colorToolStripMenuItem_Click);
            // 
            // lbTypeHere
            // 
            resources.ApplyResources(this.lbTypeHere, "lbTypeHere");
            this.lbTypeHere.BackColor = System.Drawing.Color.Transparent;
            this.lbTypeHere.ForeColor = System.Drawing.Color.Silver;
            this.lbTypeHere.Name = "lbTypeHere";
            this.lbTypeHere.Click += new System.EventHandler(this.lbTypeHere_Click);
            // 
            // pbImage
            // 
            this.pbImage.ContextMenuStrip = this.RightClickMenu;
            this.pbImage.Image = SnagItNotes.Properties.Resources.mySave;
            resources.ApplyResources(this.pbImage, "pbImage");
            this.pbImage.Name = "pbImage";
            this.pbImage.TabStop = false;
            this.pbImage.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Note_MouseMove);
            this.pbImage.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.Note_MouseDoubleClick);
            this.pbImage.MouseClick += new System.Windows.Forms.MouseEventHandler(this.Note_MouseClick);
            this.pbImage.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Note_MouseDown);
            this.pbImage.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Note_MouseUp);
            // 
            // Watch
            // 
            this.Watch.EnableRaisingEvents = true;
            this.Watch.NotifyFilter = System.IO.NotifyFilters.Attributes;
            this.Watch.SynchronizingObject = this;
            this.Watch.Deleted += new System.IO.FileSystemEventHandler(this.Watch_Deleted);
            this.Watch.Changed += new System.IO.FileSystemEventHandler(this.Watch_LastWrite);
            // 
            // rtbText
            // 
            this.rtbText.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.rtbText.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.rtbText, "rtbText");
            this.rtbText.Name = "rtbText";
            this.rtbText.LinkClicked += new System.Windows.Forms.LinkClickedEventHandler(this.rtbText_LinkClicked);
            this.rtbText.TextChanged += new System.EventHandler(this.rtbText_TextChanged);
            // 
            // fileSystemWatcher1
            // 
            this.fileSystemWatcher1.EnableRaisingEvents = true;
            this.fileSystemWatcher1.SynchronizingObject = this;
            // 
            // Note
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Yellow;
            this.ContextMenuStrip = this.RightClickMenu;
            this.ControlBox = false;
            this.Controls.Add(this.lbTypeHere);
            this.Controls.Add(this.rtbText);
            this.Controls.Add(this.btnPin);
            this.Controls.Add(this.btnSaveClip);
            this.Controls.Add(this.btnEditSnagIt);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnToggle);
            this.Controls.Add(this.pbImage);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Note";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.TopMost = true;
            this.Load += new System.EventHandler(this.Note_Load);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Note_MouseUp);
            this.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.Note_MouseDoubleClick);
            this.MouseClick += new System.Windows.Forms.MouseEventHandler(this.Note_MouseClick);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Note_MouseDown);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Note_MouseMove);
            this.RightClickMenu.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbImage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Watch)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fileSystemWatcher1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button btnToggle;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnSaveClip;
        private System.Windows.Forms.Button btnEditSnagIt;
        /// <summary>
        /// Watches the image file; its Changed event reloads and its Deleted event removes the
        /// note.
        /// </summary>
        private System.IO.FileSystemWatcher Watch;
        private System.Windows.Forms.Button btnPin;
        private System.Windows.Forms.ContextMenuStrip RightClickMenu;
        public System.Windows.Forms.PictureBox pbImage;
        /// <summary>
        /// Public and of the RichEdit50 type so its window uses the newer rich-edit class when
        /// available.
        /// </summary>
        public RichEdit50 rtbText;
        private System.Windows.Forms.ToolStripMenuItem toolStripYellow;
        private System.Windows.Forms.ToolStripMenuItem toolStripPink;
        private System.Windows.Forms.ToolStripMenuItem toolStripBlue;
        private System.Windows.Forms.ToolStripMenuItem toolStripPurple;
        private System.Windows.Forms.ToolStripMenuItem toolStripGreen;
        private System.Windows.Forms.ToolStripMenuItem toolStripOrange;
        private System.Windows.Forms.Label lbTypeHere;
        public System.Windows.Forms.ToolTip toolTip1;
        private System.IO.FileSystemWatcher fileSystemWatcher1;
    }
}
