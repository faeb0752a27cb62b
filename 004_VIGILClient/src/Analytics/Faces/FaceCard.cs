/*
 * Shows one face record as a selectable card, with a picture on the left and a column of
 * label/value pairs on the right. The constructor builds the layout, replaces the designer
 * placeholder captions with localized ones, forwards clicks from every inner control to the card's
 * own events, and then fills in the values. Each label pair starts hidden and is shown only when
 * the record holds a usable value for it. Selection changes the background color, and the color to
 * restore is captured lazily, either on first paint or on first selection.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using VIGILClient.ClientSettings;
using VIGILClient.VIGILCom.VigilCommon;
using Vigil.Localization;

namespace VIGILClient.Analytics.Faces
{
	public class FaceCard : UserControl
	{
		Color originalBackColor;

		private IContainer? components;
		private Label lblAliasValue;
		private Label lblAlias;
		private Label lblNameValue;
		private Label lblName;
		private Label lblCameraValue;
		private Label lblCamera;
		private Label lblAgeValue;
		private Label lblAge;
		private TableLayoutPanel tlpDetails;
		private Label lblGender;
		private Label lblGenderValue;
		private Label lblTimestamp;
		private Label lblTimestampValue;
		private TableLayoutPanel tlpMain;
		private PictureBox picFace;
		private Label lblGroup;
		private Label lblGroupValue;

		/// <summary>
		/// Both events are raised with the card itself as the sender, whichever inner control was
		/// clicked, so handlers can cast the sender to FaceCard and read Face.
		/// </summary>
		public event EventHandler? CardClicked;
		public event EventHandler? CardDoubleClicked;

		public FaceRecord Face { get; private set; }

		/// <summary>
		/// Write-only; toggles between the highlight color and the color saved on first paint or first selection.
		/// </summary>
		public bool Selected
		{
			set
			{
				if (value && isFirstPaint)
				{
					originalBackColor = BackColor;
					isFirstPaint = false;
				}
				BackColor = value ? SystemColors.Highlight : originalBackColor;
			}
		}

		public FaceCard(FaceRecord face)
		{
			Face = face;
			InitializeComponent();
			LoadResourceString();

			// The inner controls fill the card and take the mouse input themselves, so each one is
			// forwarded here. The loop covers only the direct children of tlpDetails, which are
			// the labels InitializeComponent has already added.
			tlpMain.Click += Control_Click;
			tlpMain.MouseDoubleClick += Control_MouseDoubleClick;
			picFace.Click += Control_Click;
			picFace.MouseDoubleClick += Control_MouseDoubleClick;
			tlpDetails.Click += Control_Click;
			tlpDetails.MouseDoubleClick += Control_MouseDoubleClick;
			foreach (Control c in tlpDetails.Controls)
			{
				c.Click += Control_Click;
				c.MouseDoubleClick += Control_MouseDoubleClick;
			}

			LoadCardInfo();
		}

		private void LoadResourceString()
		{
			// The designer captions such as "_Age:" are placeholders; a colon is appended to each
			// localized string.
			lblTimestamp.Text = Languages.GetLanString("IDS_TIMESTAMP") + ":";
			lblCamera.Text = Languages.GetLanString("IDS_CAMERA") + ":";
			lblAge.Text = Languages.GetLanString("IDS_AGE") + ":";
			lblGender.Text = Languages.GetLanString("IDS_GENDER") + ":";
			lblGroup.Text = Languages.GetLanString("IDS_GROUP") + ":";
			lblName.Text = Languages.GetLanString("IDS_NAME") + ":";
			lblAlias.Text = Languages.GetLanString("IDS_ALIAS") + ":";
		}

		public void LoadCardInfo()
		{
			// If the image data is null or cannot be decoded, the exception is swallowed and
			// picFace keeps its designer image. The copy into a new Bitmap is needed because an
			// image from Image.FromStream depends on its stream, which is disposed here.
			try
			{
				using (MemoryStream ms = new MemoryStream(Face.MainImage))
				using (Image img = Image.FromStream(ms))
				{
					picFace.Image = new Bitmap(img);
				}
			}
			catch (Exception)
			{
			}

			if (Face.Timestamp.HasValue)
			{
				lblTimestampValue.Text = CGlobals.FormatDateTime(Face.Timestamp);
				lblTimestamp.Visible = true;
				lblTimestampValue.Visible = true;
			}

			if (!string.IsNullOrEmpty(Face.CameraName))
			{
				lblCameraValue.Text = Face.CameraName;
				lblCamera.Visible = true;
				lblCameraValue.Visible = true;
			}

			// The null-forgiving operator and .Value mean this throws if the setting has no value.
			bool allowAgeGenderGroup = SettingsManager.GetSettingInstance<SearchSettings>().FacesAllowAgeGender!.Value;

			// A negative age hides the pair; for example -1 stays hidden, while 0 is shown.
			if (allowAgeGenderGroup && Face.Age >= 0)
			{
				lblAgeValue.Text = Face.Age.ToString();
				lblAge.Visible = true;
				lblAgeValue.Visible = true;
			}

			// ToLower makes the check case-insensitive, so both "N/A" and "n/a" keep the gender
			// hidden.
			if (allowAgeGenderGroup && !string.IsNullOrEmpty(Face.Gender) && Face.Gender.ToLower() != "n/a")
			{
				lblGenderValue.Text = Face.Gender;
				lblGender.Visible = true;
				lblGenderValue.Visible = true;
			}

			if (!string.IsNullOrEmpty(Face.GroupName))
			{
				lblGroupValue.Text = Face.GroupName;
				lblGroup.Visible = true;
				lblGroupValue.Visible = true;
			}

			if (!string.IsNullOrEmpty(Face.Name))
			{
				lblNameValue.Text = Face.Name;
				lblName.Visible = true;
				lblNameValue.Visible = true;
			}

			if (!string.IsNullOrEmpty(Face.Alias))
			{
				lblAliasValue.Text = Face.Alias;
				lblAlias.Visible = true;
				lblAliasValue.Visible = true;
			}
		}

		bool isFirstPaint = true;
		protected override void OnPaintBackground(PaintEventArgs e)
		{
			base.OnPaintBackground(e);
			if (isFirstPaint)
			{
				// Captured on first paint, or on first selection if that comes earlier, rather than
				// in the constructor so the color reflects whatever the parent set after
				// construction; Selected=false before then restores the default color.
				originalBackColor = BackColor;

				isFirstPaint = false;
			}
		}

		private void Control_Click(object? sender, EventArgs e)
		{
			CardClicked?.Invoke(this, e);
		}

		private void Control_MouseDoubleClick(object? sender, MouseEventArgs e)
		{
			CardDoubleClicked?.Invoke(this, e);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// In tlpDetails, rows 0 and 8 each take 50 percent of the spare height around the
		/// auto-sized rows 1 to 7, which holds the label pairs centered vertically.
		/// </summary>
		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(FaceCard));
			lblAliasValue = new Label();
			lblAlias = new Label();
			lblNameValue = new Label();
			lblName = new Label();
			lblCameraValue = new Label();
			lblCamera = new Label();
			lblAgeValue = new Label();
			lblAge = new Label();
			tlpDetails = new TableLayoutPanel();
			lblGender = new Label();
			lblGenderValue = new Label();
			lblTimestamp = new Label();
			lblTimestampValue = new Label();
			tlpMain = new TableLayoutPanel();
			picFace = new PictureBox();
			lblGroup = new Label();
			lblGroupValue = new Label();
			tlpDetails.SuspendLayout();
			tlpMain.SuspendLayout();
			((ISupportInitialize)picFace).BeginInit();
			SuspendLayout();
			// 
			// lblAliasValue
			// 
			lblAliasValue.AutoSize = true;
			lblAliasValue.Location = new Point(84, 120);
			lblAliasValue.Name = "lblAliasValue";
			lblAliasValue.Size = new Size(29, 15);
			lblAliasValue.TabIndex = 1;
			lblAliasValue.Text = "N/A";
			lblAliasValue.Visible = false;
			// 
			// lblAlias
			// 
			lblAlias.AutoSize = true;
			lblAlias.Location = new Point(3, 120);
			lblAlias.Name = "lblAlias";
			lblAlias.Size = new Size(40, 15);
			lblAlias.TabIndex = 1;
			lblAlias.Text = "_Alias:";
			lblAlias.Visible = false;
			// 
			// lblNameValue
			// 
			lblNameValue.AutoSize = true;
			lblNameValue.Location = new Point(84, 105);
			lblNameValue.Name = "lblNameValue";
			lblNameValue.Size = new Size(29, 15);
			lblNameValue.TabIndex = 1;
			lblNameValue.Text = "N/A";
			lblNameValue.Visible = false;
			// 
			// lblName
			// 
			lblName.AutoSize = true;
			lblName.Location = new Point(3, 105);
			lblName.Name = "lblName";
			lblName.Size = new Size(47, 15);
			lblName.TabIndex = 1;
			lblName.Text = "_Name:";
			lblName.Visible = false;
			// 
			// lblCameraValue
			// 
			lblCameraValue.AutoSize = true;
			lblCameraValue.Location = new Point(84, 45);
			lblCameraValue.Name = "lblCameraValue";
			lblCameraValue.Size = new Size(29, 15);
			lblCameraValue.TabIndex = 1;
			lblCameraValue.Text = "N/A";
			lblCameraValue.Visible = false;
			// 
			// lblCamera
			// 
			lblCamera.AutoSize = true;
			lblCamera.Location = new Point(3, 45);
			lblCamera.Name = "lblCamera";
			lblCamera.Size = new Size(56, 15);
			lblCamera.TabIndex = 1;
			lblCamera.Text = "_Camera:";
			lblCamera.Visible = false;
			// 
			// lblAgeValue
			// 
			lblAgeValue.AutoSize = true;
			lblAgeValue.Location = new Point(84, 60);
			lblAgeValue.Name = "lblAgeValue";
			lblAgeValue.Size = new Size(29, 15);
			lblAgeValue.TabIndex = 1;
			lblAgeValue.Text = "N/A";
			lblAgeValue.Visible = false;
			// 
			// lblAge
			// 
			lblAge.AutoSize = true;
			lblAge.Location = new Point(3, 60);
			lblAge.Name = "lblAge";
			lblAge.Size = new Size(36, 15);
			lblAge.TabIndex = 1;
			lblAge.Text = "_Age:";
			lblAge.Visible = false;
			// 
			// tlpDetails
			// 
			tlpDetails.AutoSize = true;
			tlpDetails.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			tlpDetails.ColumnCount = 2;
			tlpDetails.ColumnStyles.Add(new ColumnStyle());
			tlpDetails.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
			tlpDetails.Controls.Add(lblAge, 0, 3);
			tlpDetails.Controls.Add(lblGender, 0, 4);
			tlpDetails.Controls.Add(lblAgeValue, 1, 3);
			tlpDetails.Controls.Add(lblGenderValue, 1, 4);
			tlpDetails.Controls.Add(lblTimestamp, 0, 1);
			tlpDetails.Controls.Add(lblCamera, 0, 2);
			tlpDetails.Controls.Add(lblTimestampValue, 1, 1);
			tlpDetails.Controls.Add(lblCameraValue, 1, 2);
			tlpDetails.Controls.Add(lblName, 0, 6);
			tlpDetails.Controls.Add(lblNameValue, 1, 6);
			tlpDetails.Controls.Add(lblAlias, 0, 7);
			tlpDetails.Controls.Add(lblAliasValue, 1, 7);
			tlpDetails.Controls.Add(lblGroup, 0, 5);
			tlpDetails.Controls.Add(lblGroupValue, 1, 5);
			tlpDetails.Dock = DockStyle.Fill;
			tlpDetails.Location = new Point(266, 3);
			tlpDetails.Name = "tlpDetails";
			tlpDetails.RowCount = 9;
			tlpDetails.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
			tlpDetails.RowStyles.Add(new RowStyle());
			tlpDetails.RowStyles.Add(new RowStyle());
			tlpDetails.RowStyles.Add(new RowStyle());
			tlpDetails.RowStyles.Add(new RowStyle());
			tlpDetails.RowStyles.Add(new RowStyle());
			tlpDetails.RowStyles.Add(new RowStyle());
			tlpDetails.RowStyles.Add(new RowStyle());
			tlpDetails.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
			tlpDetails.Size = new Size(175, 166);
			tlpDetails.TabIndex = 1;
			// 
			// lblGender
			// 
			lblGender.AutoSize = true;
			lblGender.Location = new Point(3, 75);
			lblGender.Name = "lblGender";
			lblGender.Size = new Size(53, 15);
			lblGender.TabIndex = 1;
			lblGender.Text = "_Gender:";
			lblGender.Visible = false;
			// 
			// lblGenderValue
			// 
			lblGenderValue.AutoSize = true;
			lblGenderValue.Location = new Point(84, 75);
			lblGenderValue.Name = "lblGenderValue";
			lblGenderValue.Size = new Size(29, 15);
			lblGenderValue.TabIndex = 1;
			lblGenderValue.Text = "N/A";
			lblGenderValue.Visible = false;
			// 
			// lblTimestamp
			// 
			lblTimestamp.AutoSize = true;
			lblTimestamp.Location = new Point(3, 30);
			lblTimestamp.Name = "lblTimestamp";
			lblTimestamp.Size = new Size(75, 15);
			lblTimestamp.TabIndex = 1;
			lblTimestamp.Text = "_Timestamp:";
			lblTimestamp.Visible = false;
			// 
			// lblTimestampValue
			// 
			lblTimestampValue.AutoSize = true;
			lblTimestampValue.Location = new Point(84, 30);
			lblTimestampValue.Name = "lblTimestampValue";
			lblTimestampValue.Size = new Size(29, 15);
			lblTimestampValue.TabIndex = 1;
			lblTimestampValue.Text = "N/A";
			lblTimestampValue.Visible = false;
			// 
			// tlpMain
			// 
			tlpMain.AutoSize = true;
			tlpMain.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			tlpMain.ColumnCount = 2;
			tlpMain.ColumnStyles.Add(new ColumnStyle());
			tlpMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
			tlpMain.Controls.Add(picFace, 0, 0);
			tlpMain.Controls.Add(tlpDetails, 1, 0);
			tlpMain.Dock = DockStyle.Fill;
			tlpMain.Location = new Point(3, 3);
			tlpMain.Name = "tlpMain";
			tlpMain.RowCount = 1;
			tlpMain.RowStyles.Add(new RowStyle());
			tlpMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
			tlpMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
			tlpMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
			tlpMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
			tlpMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
			tlpMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
			tlpMain.Size = new Size(444, 172);
			tlpMain.TabIndex = 2;
			// 
			// picFace
			// 
			picFace.Dock = DockStyle.Fill;
			picFace.Image = (Image)resources.GetObject("picFace.Image");
			picFace.Location = new Point(3, 3);
			picFace.Name = "picFace";
			picFace.Size = new Size(257, 166);
			picFace.SizeMode = PictureBoxSizeMode.Zoom;
			picFace.TabIndex = 1;
			picFace.TabStop = false;
			// 
			// lblGroup
			// 
			lblGroup.AutoSize = true;
			lblGroup.Location = new Point(3, 90);
			lblGroup.Name = "lblGroup";
			lblGroup.Size = new Size(48, 15);
			lblGroup.TabIndex = 1;
			lblGroup.Text = "_Group:";
			lblGroup.Visible = false;
			// 
			// lblGroupValue
			// 
			lblGroupValue.AutoSize = true;
			lblGroupValue.Location = new Point(84, 90);
			lblGroupValue.Name = "lblGroupValue";
			lblGroupValue.Size = new Size(29, 15);
			lblGroupValue.TabIndex = 1;
			lblGroupValue.Text = "N/A";
			lblGroupValue.Visible = false;
			// 
			// FaceCard
			// 
			AutoScaleDimensions = new SizeF(7F, 15F);
			AutoScaleMode = AutoScaleMode.Font;
			AutoSize = true;
			AutoSizeMode = AutoSizeMode.GrowAndShrink;
			Controls.Add(tlpMain);
			MinimumSize = new Size(450, 178);
			Name = "FaceCard";
			Padding = new Padding(3);
			Size = new Size(450, 178);
			tlpDetails.ResumeLayout(false);
			tlpDetails.PerformLayout();
			tlpMain.ResumeLayout(false);
			tlpMain.PerformLayout();
			((ISupportInitialize)picFace).EndInit();
			ResumeLayout(false);
			PerformLayout();
		}
	}
}
