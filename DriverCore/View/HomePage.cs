/*
 * Builds a page with a logo, a version label, a language combo, minimize and close buttons and a
 * scrolling flow panel. The constructor first creates the controls, then turns on double buffering
 * for the page, the panel and every nested control. Minimizing acts on mainForm, so the caller
 * must assign it before that button is clicked.
 */
namespace DriverCore.View
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class HomePage : Sunny.UI.UIPage
    {
        private IContainer components = null;
        public CustomFlowLayoutPanel flowLayoutPanel1;
        public MainForm mainForm;
        public PictureBox picCompanyName;
        /// <summary>
        /// Walks the tree depth-first, reaching children before their parent, and sets the
        /// protected DoubleBuffered property through reflection; the control passed in is not
        /// itself changed, only its descendants.
        /// </summary>
        public static void TraverseControls(Control parent)
        {
            foreach (Control control in parent.Controls)
            {
                if (control.HasChildren)
                {
                    TraverseControls(control);
                }
                control.GetType().GetProperty("DoubleBuffered", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(control, true, null);
            }
        }
        public HomePage()
        {
            this.InitializeComponent();
            // InitializeComponent must run before these steps, because flowLayoutPanel1 and the
            // child controls do not exist until it has run.
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.SupportsTransparentBackColor, true);
            this.flowLayoutPanel1.GetType().GetProperty("DoubleBuffered", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(this.flowLayoutPanel1, true, null);
            // Passing the page itself covers every control added in InitializeComponent, including
            // those nested inside the flow panel.
            TraverseControls(this);
        }
        public Sunny.UI.UIComboBox comboxLanguage;
        public Sunny.UI.UIImageButton imageButton_Mini;
        public Sunny.UI.UIImageButton imageButton_Close;

        private void imageButton_Mini_Click(object sender, EventArgs e)
        {
            // mainForm is a public field that nothing here assigns, so a click before the owner
            // sets it throws NullReferenceException.
            this.mainForm.WindowState = FormWindowState.Minimized;
        }

        private void imageButton_Close_Click(object sender, EventArgs e)
        {
            // Ends the whole process at once with exit code 0, without the normal form-closing
            // events.
            Environment.Exit(0);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        public Sunny.UI.UILabel lbSWVer;

        private void InitializeComponent()
        {
            this.picCompanyName = new System.Windows.Forms.PictureBox();
            this.comboxLanguage = new Sunny.UI.UIComboBox();
            this.imageButton_Mini = new Sunny.UI.UIImageButton();
            this.imageButton_Close = new Sunny.UI.UIImageButton();
            this.lbSWVer = new Sunny.UI.UILabel();
            this.flowLayoutPanel1 = new DriverCore.CustomFlowLayoutPanel();
            ((System.ComponentModel.ISupportInitialize)(this.picCompanyName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageButton_Mini)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageButton_Close)).BeginInit();
            this.SuspendLayout();
            // 
            // picCompanyName
            // 
            this.picCompanyName.BackColor = System.Drawing.Color.Transparent;
            this.picCompanyName.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picCompanyName.Location = new System.Drawing.Point(3, 0);
            this.picCompanyName.Name = "picCompanyName";
            this.picCompanyName.Size = new System.Drawing.Size(201, 60);
            this.picCompanyName.TabIndex = 14;
            this.picCompanyName.TabStop = false;
            // 
            // comboxLanguage
            // 
            this.comboxLanguage.BackColor = System.Drawing.Color.Transparent;
            this.comboxLanguage.DataSource = null;
            this.comboxLanguage.DropDownStyle = Sunny.UI.UIDropDownStyle.DropDownList;
            this.comboxLanguage.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(8)))), ((int)(((byte)(8)))), ((int)(((byte)(8)))));
            this.comboxLanguage.FillColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(173)))), ((int)(((byte)(178)))), ((int)(((byte)(181)))));
            this.comboxLanguage.FillDisableColor = System.Drawing.Color.DimGray;
            this.comboxLanguage.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.comboxLanguage.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.comboxLanguage.ForeDisableColor = System.Drawing.Color.Red;
            this.comboxLanguage.ItemHoverColor = System.Drawing.Color.FromArgb(((int)(((byte)(155)))), ((int)(((byte)(200)))), ((int)(((byte)(255)))));
            this.comboxLanguage.ItemRectColor = System.Drawing.Color.FromArgb(((int)(((byte)(116)))), ((int)(((byte)(59)))), ((int)(((byte)(188)))));
            this.comboxLanguage.ItemSelectBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(116)))), ((int)(((byte)(59)))), ((int)(((byte)(188)))));
            this.comboxLanguage.ItemSelectForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(243)))), ((int)(((byte)(255)))));
            this.comboxLanguage.Location = new System.Drawing.Point(719, 20);
            this.comboxLanguage.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.comboxLanguage.MinimumSize = new System.Drawing.Size(63, 0);
            this.comboxLanguage.Name = "comboxLanguage";
            this.comboxLanguage.Padding = new System.Windows.Forms.Padding(0, 0, 30, 2);
            this.comboxLanguage.Radius = 0;
            this.comboxLanguage.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(116)))), ((int)(((byte)(59)))), ((int)(((byte)(188)))));
            this.comboxLanguage.RectSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.None;
            this.comboxLanguage.Size = new System.Drawing.Size(150, 29);
            this.comboxLanguage.Style = Sunny.UI.UIStyle.Custom;
            this.comboxLanguage.StyleCustomMode = true;
            this.comboxLanguage.SymbolSize = 24;
            this.comboxLanguage.TabIndex = 18;
            this.comboxLanguage.Text = "English";
            this.comboxLanguage.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.comboxLanguage.Watermark = "";
            // 
            // imageButton_Mini
            // 
            this.imageButton_Mini.BackColor = System.Drawing.Color.Transparent;
            this.imageButton_Mini.Cursor = System.Windows.Forms.Cursors.Hand;
            this.imageButton_Mini.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.imageButton_Mini.Location = new System.Drawing.Point(907, 23);
            this.imageButton_Mini.Name = "imageButton_Mini";
            this.imageButton_Mini.Size = new System.Drawing.Size(21, 23);
            this.imageButton_Mini.Style = Sunny.UI.UIStyle.Custom;
            this.imageButton_Mini.TabIndex = 17;
            this.imageButton_Mini.TabStop = false;
            this.imageButton_Mini.Text = null;
            this.imageButton_Mini.Click += new System.EventHandler(this.imageButton_Mini_Click);
            // 
            // imageButton_Close
            // 
            this.imageButton_Close.BackColor = System.Drawing.Color.Transparent;
            this.imageButton_Close.Cursor = System.Windows.Forms.Cursors.Hand;
            this.imageButton_Close.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.imageButton_Close.Location = new System.Drawing.Point(964, 23);
            this.imageButton_Close.Name = "imageButton_Close";
            this.imageButton_Close.Size = new System.Drawing.Size(21, 23);
            this.imageButton_Close.Style = Sunny.UI.UIStyle.Custom;
            this.imageButton_Close.TabIndex = 16;
            this.imageButton_Close.TabStop = false;
            this.imageButton_Close.Text = null;
            this.imageButton_Close.Click += new System.EventHandler(this.imageButton_Close_Click);
            // 
            // lbSWVer
            // 
            this.lbSWVer.BackColor = System.Drawing.Color.Transparent;
            this.lbSWVer.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.lbSWVer.ForeColor = System.Drawing.Color.DimGray;
            this.lbSWVer.Location = new System.Drawing.Point(210, 20);
            this.lbSWVer.Name = "lbSWVer";
            this.lbSWVer.Size = new System.Drawing.Size(150, 29);
            this.lbSWVer.Style = Sunny.UI.UIStyle.Custom;
            this.lbSWVer.TabIndex = 31;
            this.lbSWVer.Text = "v1.0.0.0";
            this.lbSWVer.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.AutoScroll = true;
            this.flowLayoutPanel1.BackColor = System.Drawing.Color.Transparent;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(3, 66);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(1048, 632);
            this.flowLayoutPanel1.TabIndex = 1;
            // 
            // HomePage
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.DarkGray;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(1024, 703);
            this.Controls.Add(this.lbSWVer);
            this.Controls.Add(this.comboxLanguage);
            this.Controls.Add(this.imageButton_Mini);
            this.Controls.Add(this.imageButton_Close);
            this.Controls.Add(this.picCompanyName);
            this.Controls.Add(this.flowLayoutPanel1);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.Name = "HomePage";
            this.Style = Sunny.UI.UIStyle.Custom;
            this.StyleCustomMode = true;
            this.Text = "HomePage";
            ((System.ComponentModel.ISupportInitialize)(this.picCompanyName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageButton_Mini)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageButton_Close)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
