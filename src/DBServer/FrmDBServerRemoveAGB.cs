/*
 * Warning dialog shown before uninstalling the database server, whose checkbox texts state that
 * all databases, client data and activated TSE will be lost. Its continue button unlocks only
 * after all five checkboxes are ticked. The button sets DialogResult to OK and Close sets it to
 * Cancel, for a caller to read.
 */
namespace Dorledex.Handel.InstallCenter.DBServer {
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class FrmDBServerRemoveAGB : Form {
        private IContainer components = null;
        private Panel DialogPanel;
        private Label DialogPanelTitle;
        private Label DialogPanelInfoText;
        private PictureBox DialogPanelImage;
        private Button CmdRemove;
        private Button CmdClose;
        private Label label4;
        private CheckBox Opt1;
        private CheckBox Opt2;
        private CheckBox Opt3;
        private CheckBox Opt4;
        private CheckBox Opt5;

        /// <summary>
        /// Handlers are attached after InitializeComponent because the controls only exist once it
        /// has run.
        /// </summary>
        public FrmDBServerRemoveAGB() {
            this.InitializeComponent();
            this.CmdRemove.Click += OnClick_OK;
            this.CmdClose.Click += OnClick_Cancel;
            this.Opt1.CheckedChanged += OnChange_Option;
            this.Opt2.CheckedChanged += OnChange_Option;
            this.Opt3.CheckedChanged += OnChange_Option;
            this.Opt4.CheckedChanged += OnChange_Option;
            this.Opt5.CheckedChanged += OnChange_Option;
        }

        /// <summary>
        /// Rechecks all five boxes on every change, so unticking any one disables the button again.
        /// For example, four ticked leaves it disabled.
        /// </summary>
        private void OnChange_Option(object sender, EventArgs e) {
            if (Opt1.Checked && Opt2.Checked && Opt3.Checked && Opt4.Checked && Opt5.Checked) {
                CmdRemove.Enabled = true;
            } else {
                CmdRemove.Enabled = false;
            }
        }

        /// <summary>
        /// DialogResult is set before Close so the caller receives OK rather than None.
        /// </summary>
        private void OnClick_OK(object sender, EventArgs e) {
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void OnClick_Cancel(object sender, EventArgs e) {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// CmdRemove starts disabled here, matching the initial all-unchecked state that
        /// OnChange_Option enforces afterwards.
        /// </summary>
        private void InitializeComponent() {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmDBServerRemoveAGB));
            this.DialogPanel = new Panel();
            this.DialogPanelTitle = new Label();
            this.DialogPanelInfoText = new Label();
            this.DialogPanelImage = new PictureBox();
            this.label4 = new Label();
            this.Opt1 = new CheckBox();
            this.CmdRemove = new Button();
            this.CmdClose = new Button();
            this.Opt2 = new CheckBox();
            this.Opt3 = new CheckBox();
            this.Opt4 = new CheckBox();
            this.Opt5 = new CheckBox();
            this.DialogPanel.SuspendLayout();
            ((ISupportInitialize)this.DialogPanelImage).BeginInit();
            base.SuspendLayout();
            this.DialogPanel.BackColor = Color.FromArgb(0x3e, 0x5b, 0x87);
            this.DialogPanel.Controls.Add(this.DialogPanelTitle);
            this.DialogPanel.Controls.Add(this.DialogPanelInfoText);
            this.DialogPanel.Controls.Add(this.DialogPanelImage);
            this.DialogPanel.Dock = DockStyle.Top;
            this.DialogPanel.Location = new Point(0, 0);
            this.DialogPanel.Name = "DialogPanel";
            this.DialogPanel.Padding = new Padding(10, 0, 0, 0);
            this.DialogPanel.Size = new Size(0x255, 50);
            this.DialogPanel.TabIndex = 2;
            this.DialogPanelTitle.AutoEllipsis = true;
            this.DialogPanelTitle.Dock = DockStyle.Fill;
            this.DialogPanelTitle.Font = new Font("Arial", 12f);
            this.DialogPanelTitle.ForeColor = Color.WhiteSmoke;
            this.DialogPanelTitle.Location = new Point(0x42, 20);
            this.DialogPanelTitle.Name = "DialogPanelTitle";
            this.DialogPanelTitle.Padding = new Padding(10, 0, 0, 0);
            this.DialogPanelTitle.Size = new Size(0x213, 30);
            this.DialogPanelTitle.TabIndex = 11;
            this.DialogPanelTitle.Text = "Vorbereitung zur Deinstallation des Datenbankservers";
            this.DialogPanelTitle.TextAlign = ContentAlignment.MiddleLeft;
            this.DialogPanelInfoText.Dock = DockStyle.Top;
            this.DialogPanelInfoText.Font = new Font("Arial", 9f);
            this.DialogPanelInfoText.ForeColor = Color.WhiteSmoke;
            this.DialogPanelInfoText.Location = new Point(0x42, 0);
            this.DialogPanelInfoText.Name = "DialogPanelInfoText";
            this.DialogPanelInfoText.Padding = new Padding(0, 0, 5, 0);
            this.DialogPanelInfoText.Size = new Size(0x213, 20);
            this.DialogPanelInfoText.TabIndex = 10;
            this.DialogPanelInfoText.TextAlign = ContentAlignment.BottomRight;
            this.DialogPanelImage.BackgroundImage = (Image) resources.GetObject("DialogPanelImage.BackgroundImage");
            this.DialogPanelImage.BackgroundImageLayout = ImageLayout.Zoom;
            this.DialogPanelImage.Dock = DockStyle.Left;
            this.DialogPanelImage.Location = new Point(10, 0);
            this.DialogPanelImage.Name = "DialogPanelImage";
            this.DialogPanelImage.Size = new Size(0x38, 50);
            this.DialogPanelImage.TabIndex = 9;
            this.DialogPanelImage.TabStop = false;
            this.label4.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.label4.Font = new Font("Arial", 11.25f, FontStyle.Underline, GraphicsUnit.Point, 0);
            this.label4.ForeColor = Color.Firebrick;
            this.label4.Location = new Point(12, 0x42);
            this.label4.Name = "label4";
            this.label4.Size = new Size(0x23d, 0x13);
            this.label4.TabIndex = 20;
            this.label4.Text = "Der Benutzer nimmt folgende Hinweise verpflichtend zur Kenntnis:";
            this.Opt1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.Opt1.CheckAlign = ContentAlignment.TopLeft;
            this.Opt1.Font = new Font("Arial", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.Opt1.ForeColor = Color.DimGray;
            this.Opt1.Location = new Point(0x21, 0x60);
            this.Opt1.Name = "Opt1";
            this.Opt1.Size = new Size(0x228, 0x26);
            this.Opt1.TabIndex = 0x15;
            this.Opt1.Text = "Mit der Deinstallation des Datenbankservers werden alle auf diesem Server angelegten Datenbanken gelöscht.";
            this.Opt1.TextAlign = ContentAlignment.TopLeft;
            this.Opt1.UseVisualStyleBackColor = true;
            this.CmdRemove.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.CmdRemove.BackColor = Color.WhiteSmoke;
            this.CmdRemove.Enabled = false;
            this.CmdRemove.FlatStyle = FlatStyle.System;
            this.CmdRemove.Location = new Point(0x189, 0x141);
            this.CmdRemove.Name = "CmdRemove";
            this.CmdRemove.Size = new Size(0x5d, 0x20);
            this.CmdRemove.TabIndex = 0x17;
            this.CmdRemove.TabStop = false;
            this.CmdRemove.Text = "Fortfahren";
            this.CmdRemove.UseVisualStyleBackColor = false;
            this.CmdClose.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.CmdClose.FlatStyle = FlatStyle.System;
            this.CmdClose.Location = new Point(0x1ec, 0x141);
            this.CmdClose.Name = "CmdClose";
            this.CmdClose.Size = new Size(0x5d, 0x20);
            this.CmdClose.TabIndex = 0x16;
            this.CmdClose.TabStop = false;
            this.CmdClose.Text = "Schließen";
            this.CmdClose.UseVisualStyleBackColor = true;
            this.Opt2.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.Opt2.CheckAlign = ContentAlignment.TopLeft;
            this.Opt2.Font = new Font("Arial", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.Opt2.ForeColor = Color.DimGray;
            this.Opt2.Location = new Point(0x21, 140);
            this.Opt2.Name = "Opt2";
            this.Opt2.Size = new Size(0x228, 0x26);
            this.Opt2.TabIndex = 0x18;
            this.Opt2.Text = "Mit der Löschung der Datenbanken werden alle Mandanten, Daten und Einstellungen des Kassensystems unwiederbringlich gelöscht.";
            this.Opt2.TextAlign = ContentAlignment.TopLeft;
            this.Opt2.UseVisualStyleBackColor = true;
            this.Opt3.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.Opt3.CheckAlign = ContentAlignment.TopLeft;
            this.Opt3.Font = new Font("Arial", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.Opt3.ForeColor = Color.DimGray;
            this.Opt3.Location = new Point(0x21, 0xb8);
            this.Opt3.Name = "Opt3";
            this.Opt3.Size = new Size(0x228, 0x26);
            this.Opt3.TabIndex = 0x19;
            this.Opt3.Text = "Mit der Löschung der Mandanten und Daten stehen keine Daten mehr für Prüfungen durch das Finanzamt zur Verfügung.";
            this.Opt3.TextAlign = ContentAlignment.TopLeft;
            this.Opt3.UseVisualStyleBackColor = true;
            this.Opt4.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.Opt4.CheckAlign = ContentAlignment.TopLeft;
            this.Opt4.Font = new Font("Arial", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.Opt4.ForeColor = Color.DimGray;
            this.Opt4.Location = new Point(0x21, 0xe4);
            this.Opt4.Name = "Opt4";
            this.Opt4.Size = new Size(0x228, 0x26);
            this.Opt4.TabIndex = 0x1a;
            this.Opt4.Text = "Alle mit diesem System aktivierten TSE werden unwideruflich Außer Betrieb gesetzt und müssen ersetzt werden.";
            this.Opt4.TextAlign = ContentAlignment.TopLeft;
            this.Opt4.UseVisualStyleBackColor = true;
            this.Opt5.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.Opt5.CheckAlign = ContentAlignment.TopLeft;
            this.Opt5.Font = new Font("Arial", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.Opt5.ForeColor = Color.DimGray;
            this.Opt5.Location = new Point(0x21, 0x110);
            this.Opt5.Name = "Opt5";
            this.Opt5.Size = new Size(0x228, 0x26);
            this.Opt5.TabIndex = 0x1b;
            this.Opt5.Text = "Ich habe die Hinweise zur Kenntnis genommen und bestätige zur In- und Außerbetriebnahme der TSE berechtigt zu sein.";
            this.Opt5.TextAlign = ContentAlignment.TopLeft;
            this.Opt5.UseVisualStyleBackColor = true;
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            base.ClientSize = new Size(0x255, 0x16d);
            base.Controls.Add(this.Opt5);
            base.Controls.Add(this.Opt4);
            base.Controls.Add(this.Opt3);
            base.Controls.Add(this.Opt2);
            base.Controls.Add(this.CmdRemove);
            base.Controls.Add(this.CmdClose);
            base.Controls.Add(this.Opt1);
            base.Controls.Add(this.label4);
            base.Controls.Add(this.DialogPanel);
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "FrmDBServerRemoveAGB";
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Wichtige Hinweise";
            this.DialogPanel.ResumeLayout(false);
            ((ISupportInitialize)this.DialogPanelImage).EndInit();
            base.ResumeLayout(false);
        }
    }
}
