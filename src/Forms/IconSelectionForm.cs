/*
 * Lets the user pick an icon from the PNG files in the plug-in's Icons data folder, type a caption
 * of up to five characters, and preview the icon with that caption drawn across its bottom strip.
 * The constructor loads each PNG and rescales it into an XoBarIcon item in the owner-drawn list.
 * Selecting an item or editing the caption calls DrawPicture. DrawPicture draws the caption onto a
 * copy of the selected image and puts that copy in the preview box, whose Image is what
 * SelectedImage returns. Captions are localized on Load.
 */
namespace Dralavex.Pos.PlugIns.InstrumentPrograms.Forms
{
    using System;
    using System.Drawing;
    using System.IO;
    using System.Windows.Forms;

    using Dralavex.Pos.PlugIns.InstrumentPrograms.Localization;
    public class IconSelectionForm : Form
    {
        private System.ComponentModel.IContainer components = null;
        private Panel pnlBottom;
        private FlowLayoutPanel flpButtons;
        private Button btnOk;
        private Button btnCancel;
        private ListBox lbIcons;
        private TextBox txtIconName;
        private PictureBox pbOwnerDrawn;
        private Label lblIconText;
        private Label lblPicBox;
        private Label lblIcons;
        /// <summary>
        /// Caption strip with X 0, Y 25, width 34 and height 10, so it runs from row 25 to the
        /// bottom of the 34-pixel icon.
        /// </summary>
        private Rectangle m_rectIconText = new Rectangle();
        private Font m_Font;
        /// <summary>
        /// Shared by DrawPicture and lbIcons_DrawItem. Each sets Color before every fill or string,
        /// so a color left over from the other method does no harm.
        /// </summary>
        private SolidBrush m_brushText = new SolidBrush(SystemColors.WindowText);
        /// <summary>
        /// Plain icon of the current selection, without a caption. DrawPicture only reads it.
        /// </summary>
        private Image m_imgSelected = null;        
        
        #region Methods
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(IconSelectionForm));
            this.pnlBottom = new System.Windows.Forms.Panel();
            this.flpButtons = new System.Windows.Forms.FlowLayoutPanel();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.lblPicBox = new System.Windows.Forms.Label();
            this.pbOwnerDrawn = new System.Windows.Forms.PictureBox();
            this.lbIcons = new System.Windows.Forms.ListBox();
            this.lblIconText = new System.Windows.Forms.Label();
            this.txtIconName = new System.Windows.Forms.TextBox();
            this.lblIcons = new System.Windows.Forms.Label();
            this.pnlBottom.SuspendLayout();
            this.flpButtons.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbOwnerDrawn)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlBottom
            // 
            this.pnlBottom.Controls.Add(this.flpButtons);
            this.pnlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlBottom.Location = new System.Drawing.Point(0, 384);
            this.pnlBottom.Name = "pnlBottom";
            this.pnlBottom.Size = new System.Drawing.Size(530, 36);
            this.pnlBottom.TabIndex = 0;
            // 
            // flpButtons
            // 
            this.flpButtons.Controls.Add(this.btnOk);
            this.flpButtons.Controls.Add(this.btnCancel);
            this.flpButtons.Dock = System.Windows.Forms.DockStyle.Right;
            this.flpButtons.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.flpButtons.Location = new System.Drawing.Point(328, 0);
            this.flpButtons.Name = "flpButtons";
            this.flpButtons.Padding = new System.Windows.Forms.Padding(0, 4, 4, 0);
            this.flpButtons.Size = new System.Drawing.Size(202, 36);
            this.flpButtons.TabIndex = 0;
            // 
            // btnOk
            // 
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Location = new System.Drawing.Point(120, 7);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 0;
            this.btnOk.Text = "&Ok";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(39, 7);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "&Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // lblPicBox
            // 
            this.lblPicBox.AutoSize = true;
            this.lblPicBox.Location = new System.Drawing.Point(278, 73);
            this.lblPicBox.Name = "lblPicBox";
            this.lblPicBox.Size = new System.Drawing.Size(200, 13);
            this.lblPicBox.TabIndex = 8;
            this.lblPicBox.Text = "Preview of icon selection and description";
            // 
            // pbOwnerDrawn
            // 
            this.pbOwnerDrawn.BackColor = System.Drawing.Color.White;
            this.pbOwnerDrawn.Location = new System.Drawing.Point(281, 89);
            this.pbOwnerDrawn.Name = "pbOwnerDrawn";
            this.pbOwnerDrawn.Size = new System.Drawing.Size(34, 34);
            this.pbOwnerDrawn.TabIndex = 6;
            this.pbOwnerDrawn.TabStop = false;
            // 
            // lbIcons
            // 
            this.lbIcons.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.lbIcons.FormattingEnabled = true;
            this.lbIcons.ItemHeight = 34;
            this.lbIcons.Location = new System.Drawing.Point(15, 25);
            this.lbIcons.Name = "lbIcons";
            this.lbIcons.Size = new System.Drawing.Size(247, 344);
            this.lbIcons.TabIndex = 0;
            this.lbIcons.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.lbIcons_DrawItem);
            this.lbIcons.SelectedIndexChanged += new System.EventHandler(this.lbIcons_SelectedIndexChanged);
            // 
            // lblIconText
            // 
            this.lblIconText.AutoSize = true;
            this.lblIconText.Location = new System.Drawing.Point(278, 9);
            this.lblIconText.Name = "lblIconText";
            this.lblIconText.Size = new System.Drawing.Size(85, 13);
            this.lblIconText.TabIndex = 7;
            this.lblIconText.Text = "Icon description:";
            // 
            // txtIconName
            // 
            this.txtIconName.Location = new System.Drawing.Point(281, 25);
            this.txtIconName.MaxLength = 5;
            this.txtIconName.Name = "txtIconName";
            this.txtIconName.Size = new System.Drawing.Size(69, 20);
            this.txtIconName.TabIndex = 1;
            this.txtIconName.TextChanged += new System.EventHandler(this.txtIconName_TextChanged);
            // 
            // lblIcons
            // 
            this.lblIcons.AutoSize = true;
            this.lblIcons.Location = new System.Drawing.Point(12, 9);
            this.lblIcons.Name = "lblIcons";
            this.lblIcons.Size = new System.Drawing.Size(36, 13);
            this.lblIcons.TabIndex = 8;
            this.lblIcons.Text = "Icons:";
            // 
            // IconSelectionForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(530, 420);
            this.Controls.Add(this.lblIconText);
            this.Controls.Add(this.txtIconName);
            this.Controls.Add(this.lblIcons);
            this.Controls.Add(this.lblPicBox);
            this.Controls.Add(this.lbIcons);
            this.Controls.Add(this.pbOwnerDrawn);
            this.Controls.Add(this.pnlBottom);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(546, 458);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(546, 458);
            this.Name = "IconSelectionForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Choose icon for XO Bar";
            this.Load += new System.EventHandler(this.IconSelectionForm_Load);
            this.pnlBottom.ResumeLayout(false);
            this.flpButtons.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbOwnerDrawn)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        #region Properties
        /// <summary>
        /// The getter returns the preview image, which is captioned after a selection or a caption
        /// edit. The setter shows the given image as it is until the next DrawPicture call.
        /// </summary>
        public Image SelectedImage 
        { 
            get { return pbOwnerDrawn.Image; }
            set 
            {
                m_imgSelected = value;
                pbOwnerDrawn.Image = m_imgSelected;
            }
        }
        #endregion      
        #region Constructors
        public IconSelectionForm()
        {
            // Filling up the rectangle dimensions for drawing text on top of icon
            m_rectIconText.Y = 25;
            m_rectIconText.Height = 10;
            m_rectIconText.Width = 34;
            // GraphicsUnit.Pixel keeps the text 9 pixels high at any DPI, so it fits the 10-pixel
            // strip.
            m_Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Pixel);

            // Must come before loading the files, because lbIcons is created here.
            InitializeComponent();

            Stream stmFile = null;
            // Directory.GetFiles throws if the Icons folder does not exist, and the exception
            // leaves the constructor.
            foreach (string filePath in Directory.GetFiles(InstrumentPlugIn.DataDirectory + "\\Icons"))
            {
                try
                {
                    FileInfo fiFile = new FileInfo(filePath);
                    // The extension is lowercased first, so ".PNG" is accepted as well.
                    if (fiFile.Extension.ToLower() != ".png")
                        continue;

                    stmFile = File.Open(fiFile.FullName, FileMode.Open, FileAccess.Read, FileShare.Read);
                    // Image.FromStream throws on content that is not an image. The finally block
                    // closes the stream, but the exception still propagates out of the
                    // constructor.
                    Image img = Image.FromStream(stmFile);
                    // Each source is redrawn at 34×34, matching lbIcons.ItemHeight and the preview
                    // box size. The source can then be disposed.
                    Bitmap newImage = new Bitmap(34, 34, System.Drawing.Imaging.PixelFormat.Format32bppPArgb);
                    newImage.SetResolution(img.HorizontalResolution, img.VerticalResolution);
                    Graphics g = Graphics.FromImage(newImage);
                    g.DrawImage(img, 0, 0, 34, 34);
                    g.Dispose();
                    img.Dispose();

                    XoBarIcon icon = new XoBarIcon();
                    icon.Icon = newImage;
                    // The text before the first dot becomes the description, so "alarm.small.png"
                    // gives "alarm".
                    icon.Description = fiFile.Name.Split('.')[0];

                    lbIcons.Items.Add(icon);
                }
                finally
                {
                    if (stmFile != null)
                        stmFile.Close();
                }
            }
        }
        #endregion

        #region Methods

        private void DrawPicture()
        {
            if (m_imgSelected == null)
                return;
            // Creating image for showing the drawn icon using owernd draw drawings. The original image should NOT be changed!!!!
            Image drawnImage = new Bitmap(m_imgSelected);
            // Working on a copy lets every caption edit redraw from the plain icon instead of over
            // the previous text.
            Graphics g = Graphics.FromImage(drawnImage);
            StringFormat stringFormat = new StringFormat();
            stringFormat.Alignment = StringAlignment.Center;
            stringFormat.LineAlignment = StringAlignment.Center;

            // Filling the rectangle the same color as the transparent area of the button
            m_brushText.Color = Color.Transparent;
            g.FillRectangle(m_brushText, m_rectIconText);

            m_brushText.Color = SystemColors.WindowText;
            g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SingleBitPerPixelGridFit;
            // Centered both ways inside the strip. txtIconName.MaxLength of 5 limits how much text
            // must fit in 34 pixels.
            g.DrawString(txtIconName.Text, m_Font, m_brushText, m_rectIconText, stringFormat);
            g.Dispose();
            stringFormat.Dispose();

            // Drawing the custom icon in the owner draw picture box
            pbOwnerDrawn.Image = drawnImage;
        }
        /// <summary>
        /// Draws the icon at 32×32, 2 pixels in from the left and 1 pixel down inside the 34-pixel
        /// row, with the description vertically centered beside it. For a row at Y 68 with a font
        /// height of 13, the icon sits at Y 69 and the text at 69 + (32 − 13) / 2 = 78.
        /// </summary>
        private void lbIcons_DrawItem(object sender, DrawItemEventArgs e)
        {
            Graphics g = e.Graphics;

            // An empty list still draws its focused row, with index -1.
            if (e.Index < 0)
                return;

            Rectangle rItem = e.Bounds;
            Rectangle rIcon = rItem;
            XoBarIcon iconDescriptor = lbIcons.Items[e.Index] as XoBarIcon;

            rIcon.Y += 1;
            rIcon.X += 2;
            rIcon.Height = 32;
            rIcon.Width = 32;

            g.DrawImage(iconDescriptor.Icon, rIcon);

            Rectangle textRect = new Rectangle(rIcon.Right + 2, rIcon.Y + (rIcon.Height - e.Font.Height) / 2, e.Bounds.Width - rIcon.Width - 4, e.Font.Height);

            // Only the text area is highlighted. The icon is drawn the same way in both states.
            if ((e.State & DrawItemState.Selected) == DrawItemState.Selected)
            {
                m_brushText.Color = SystemColors.Highlight;
                g.FillRectangle(m_brushText, textRect);
                m_brushText.Color = SystemColors.HighlightText;
            }
            else
            {
                m_brushText.Color = SystemColors.Window;
                g.FillRectangle(m_brushText, textRect);
                m_brushText.Color = SystemColors.WindowText;
            }

            g.DrawString(iconDescriptor.Description, e.Font, m_brushText, textRect);
        }
        private void lbIcons_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedIndex is −1 when the selection is cleared, and the preview then keeps its
            // last image.
            if (lbIcons.SelectedIndex < 0 || lbIcons.SelectedIndex > lbIcons.Items.Count)
                return;

            XoBarIcon iconDescriptor = lbIcons.Items[lbIcons.SelectedIndex] as XoBarIcon;
            m_imgSelected = iconDescriptor.Icon;
            DrawPicture();
        }
        
        private void btnOk_Click(object sender, EventArgs e)
        {
            // Keeps the captioned preview rather than the plain icon. The button's DialogResult of
            // OK then closes the form.
            m_imgSelected = pbOwnerDrawn.Image;
        }
        private void txtIconName_TextChanged(object sender, EventArgs e)
        {
            DrawPicture();
        }
        private void UpdateUI()
        {
            this.Text = Strings.STR_FORM_ICON_SELECTION_CAPTION;
            btnOk.Text = Strings.STR_FORM_ICON_SELECTION_BTN_OK;
            btnCancel.Text = Strings.STR_FORM_ICON_SELECTION_BTN_CANCEL;
            lblIconText.Text = Strings.STR_FORM_ICON_SELECTION_LBL_ICON_DESCRIPTION;
            lblPicBox.Text = Strings.STR_FORM_ICON_SELECTION_LBL_ICON_PREVIEW;
        }
        #endregion

        private void IconSelectionForm_Load(object sender, EventArgs e)
        {
            // Replaces the designer captions with localized strings. lblIcons and the caption text
            // box are not touched here.
            UpdateUI();
        }
    }
}
