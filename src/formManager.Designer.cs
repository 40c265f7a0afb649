namespace SnagItNotes
{
    partial class formManager
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.NotifyIcon SystemTrayIcon;
        private System.Windows.Forms.ContextMenuStrip SystemTrayMenu;
        private System.Windows.Forms.Label label1;
        private System.IO.FileSystemWatcher WatchXML;
        private System.Windows.Forms.ToolStripMenuItem optionsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem hideAllNotesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem showAllNotesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem rollUpNotesToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(formManager));
            this.SystemTrayIcon = new System.Windows.Forms.NotifyIcon(this.components);
            this.SystemTrayMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.hideAllNotesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.showAllNotesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.rollUpNotesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.optionsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.label1 = new System.Windows.Forms.Label();
            this.WatchXML = new System.IO.FileSystemWatcher();
            this.SystemTrayMenu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.WatchXML)).BeginInit();
            this.SuspendLayout();
            // 
            // SystemTrayIcon
            // 
            this.SystemTrayIcon.ContextMenuStrip = this.SystemTrayMenu;
            resources.ApplyResources(this.SystemTrayIcon, "SystemTrayIcon");
            this.SystemTrayIcon.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.SystemTrayIcon_MouseDoubleClick);
            // 
            // SystemTrayMenu
            // 
            this.SystemTrayMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.hideAllNotesToolStripMenuItem,
            this.showAllNotesToolStripMenuItem,
            this.rollUpNotesToolStripMenuItem,
            this.toolStripSeparator2,
            this.helpToolStripMenuItem,
            this.optionsToolStripMenuItem,
            this.toolStripSeparator1,
            this.exitToolStripMenuItem});
            this.SystemTrayMenu.Name = "contextMenuStrip1";
            resources.ApplyResources(this.SystemTrayMenu, "SystemTrayMenu");
            // 
            // hideAllNotesToolStripMenuItem
            // 
            this.hideAllNotesToolStripMenuItem.Name = "hideAllNotesToolStripMenuItem";
            resources.ApplyResources(this.hideAllNotesToolStripMenuItem, "hideAllNotesToolStripMenuItem");
            this.hideAllNotesToolStripMenuItem.Click += new System.EventHandler(this.hideAllNotesToolStripMenuItem_Click);
            // 
            // showAllNotesToolStripMenuItem
            // 
            this.showAllNotesToolStripMenuItem.Name = "showAllNotesToolStripMenuItem";
            resources.ApplyResources(this.showAllNotesToolStripMenuItem, "showAllNotesToolStripMenuItem");
            this.showAllNotesToolStripMenuItem.Click += new System.EventHandler(this.showAllNotesToolStripMenuItem_Click);
            // 
            // rollUpNotesToolStripMenuItem
            // 
            this.rollUpNotesToolStripMenuItem.Name = "rollUpNotesToolStripMenuItem";
            resources.ApplyResources(this.rollUpNotesToolStripMenuItem, "rollUpNotesToolStripMenuItem");
            this.rollUpNotesToolStripMenuItem.Click += new System.EventHandler(this.rollUpNotesToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            resources.ApplyResources(this.helpToolStripMenuItem, "helpToolStripMenuItem");
            this.helpToolStripMenuItem.Click += new System.EventHandler(this.helpToolStripMenuItem_Click);
            // 
            // optionsToolStripMenuItem
            // 
            this.optionsToolStripMenuItem.Name = "optionsToolStripMenuItem";
            resources.ApplyResources(this.optionsToolStripMenuItem, "optionsToolStripMenuItem");
            this.optionsToolStripMenuItem.Click += new System.EventHandler(this.optionsToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            resources.ApplyResources(this.exitToolStripMenuItem, "exitToolStripMenuItem");
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // WatchXML
            // 
            this.WatchXML.EnableRaisingEvents = true;
            this.WatchXML.Filter = XMLNewNoteFileName;
            this.WatchXML.NotifyFilter = System.IO.NotifyFilters.LastWrite;
            this.WatchXML.SynchronizingObject = this;
            this.WatchXML.Changed += new System.IO.FileSystemEventHandler(this.WatchXML_LastWrite);
            // 
            // formManager
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoValidate = System.Windows.Forms.AutoValidate.Disable;
            this.CausesValidation = false;
            this.ControlBox = false;
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MinimizeBox = false;
            this.Name = "formManager";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.WindowState = System.Windows.Forms.FormWindowState.Minimized;
            this.Load += new System.EventHandler(this.formManager_Load);
            this.SystemTrayMenu.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.WatchXML)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
