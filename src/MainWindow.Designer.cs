namespace MultiScreenPlayer
{
    partial class MainWindow
    {
        private System.ComponentModel.IContainer components = null;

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
            this.TimerRefresh = new System.Windows.Forms.Timer(this.components);
            this.TimerSequence = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // TimerRefresh
            // 
            this.TimerRefresh.Interval = 1000;
            this.TimerRefresh.Tick += new System.EventHandler(this.TimerRefresh_Tick);
            // 
            // TimerSequence
            // 
            this.TimerSequence.Tick += new System.EventHandler(this.TimerSequence_Tick);
            // 
            // MainWindow
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Black;
            this.ClientSize = new System.Drawing.Size(800, 600);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.Name = "MainWindow";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "MultiScreenPlayer";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainWindow_FormClosing);
            this.Load += new System.EventHandler(this.MainWindow_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.MainWindow_KeyDown);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Timer TimerRefresh;
        internal System.Windows.Forms.Timer TimerSequence;
    }
}
