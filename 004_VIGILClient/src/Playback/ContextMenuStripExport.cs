/*
 * Builds the export context menu for a playback view and routes each leaf item's click to
 * ExportHelper.Export. Each call passes an export type and three flags chosen by the item. The
 * constructor creates the items, wires their handlers and stores the playback index in
 * ExportHelper. Export status also lives in ExportHelper: Show resets it, any item click sets
 * ExportSelected, and closing sets ExportFinished to true when nothing was selected.
 */
using System;
using System.Windows.Forms;
using ATLCANNEDFEEDCLIENTLib;
using Vigil.Localization;

namespace VIGILClient.Playback
{
	public sealed class ContextMenuStripExport : Vigil.Gui.Ctrl.ContextMenuStripBase
	{
		/// <summary>
		/// Designer container that Dispose releases when it is set.
		/// </summary>
		private System.ComponentModel.IContainer components;
		public ToolStripMenuItem mnuExportBMP;
		public ToolStripMenuItem mnuExportJPG;
		public ToolStripMenuItem mnuExportFullBMP;
		public ToolStripMenuItem mnuExportFullJPG;
		public ToolStripMenuItem mnuExportCurrentBMP;
		public ToolStripMenuItem mnuExportCurrentJPG;
		public ToolStripMenuItem mnuExportStillImage;
		public ToolStripSeparator sep0;
		public ToolStripMenuItem mnuExportMP4;
		public ToolStripMenuItem mnuExportMP4Single;
		public ToolStripMenuItem mnuExportMP4Multiple;
		public ToolStripMenuItem mnuExportMP4Ex;
		public ToolStripMenuItem mnuExportMJP;
		public ToolStripMenuItem mnuExportMJPSingle;
		public ToolStripMenuItem mnuExportMJPMultiple;
		public ToolStripMenuItem mnuExportMJPEx;
		public ToolStripMenuItem mnuExportAudio;
		public ToolStripSeparator sep1;
		public ToolStripMenuItem mnuExportData;
		/// <summary>
		/// Stays hidden and has no Click handler.
		/// </summary>
		public ToolStripMenuItem dummyToFixTextCutOff;
		public ToolStripMenuItem mnuExportMP4_R;
		public ToolStripMenuItem mnuExportMJP_R;
		public ToolStripMenuItem mnuExportMP4Ex_R;
		public ToolStripMenuItem mnuExportMP4Single_R;
		public ToolStripMenuItem mnuExportMP4Multiple_R;
		public ToolStripMenuItem mnuExportMJPEx_R;
		public ToolStripMenuItem mnuExportMJPSingle_R;
		public ToolStripMenuItem mnuExportMJPMultiple_R;

		/// <summary>
		/// The playback index defaults to 0 and is kept only in ExportHelper, which the
		/// PlaybackIndex property reads back.
		/// </summary>
		public ContextMenuStripExport(int playbackindex = 0)
		{
			// Must run before LoadEventHandler, because the handlers subscribe to items created
			// here; in the other order the subscriptions would dereference null fields.
			InitializeComponent();
			LoadEventHandler();

			ExportHelper.PlaybackIndex = playbackindex;
		}

		/// <summary>
		/// Read-only view of ExportHelper.ExportFinished, which OnClosing and ExportHelper update.
		/// </summary>
		public bool ExportFinished
		{
			get
			{
				return ExportHelper.ExportFinished;
			}
		}

		/// <summary>
		/// Replaces the designer texts, including the toolStripMenuItem1 placeholders on the rapid
		/// items, with localized strings looked up by key.
		/// </summary>
		protected override void LoadResourceStrings()
		{
			mnuExportStillImage.Text = Languages.GetLanString("IDS_STILL_IMAGE");
			mnuExportBMP.Text = Languages.GetLanString("IDS_BITMAP");
			// This label is the literal JPG in every language.
			mnuExportJPG.Text = "JPG";
			mnuExportFullBMP.Text = Languages.GetLanString("IDS_FULL_BMP");
			mnuExportFullJPG.Text = Languages.GetLanString("IDS_FULL_JPG");
			mnuExportCurrentBMP.Text = Languages.GetLanString("IDS_CURRENT_BMP");
			mnuExportCurrentJPG.Text = Languages.GetLanString("IDS_CURRENT_JPG");
			mnuExportMP4.Text = Languages.GetLanString("IDS_EXPORTMP4");
			// The flat item and its submenu parent share the key IDS_EXPORTMP4, so both read the
			// same.
			mnuExportMP4Ex.Text = Languages.GetLanString("IDS_EXPORTMP4");
			mnuExportMP4Single.Text = Languages.GetLanString("IDS_SELECTED_CAMERA");
			mnuExportMP4Multiple.Text = Languages.GetLanString("IDS_ALL_DISPLAYED_CAMERAS");
			mnuExportMJP.Text = Languages.GetLanString("IDS_EXPORTMJP");
			mnuExportMJPEx.Text = Languages.GetLanString("IDS_EXPORTMJP");
			mnuExportMJPSingle.Text = Languages.GetLanString("IDS_SELECTED_CAMERA");
			mnuExportMJPMultiple.Text = Languages.GetLanString("IDS_ALL_DISPLAYED_CAMERAS");
			mnuExportAudio.Text = Languages.GetLanString("IDS_AUDIO_ONLY");
			mnuExportData.Text = Languages.GetLanString("IDS_DATA_ONLY");

			// Rapid
			mnuExportMP4_R.Text = Languages.GetLanString("IDS_MP4_VIDEO_R");
			mnuExportMJP_R.Text = Languages.GetLanString("IDS_AUTHENTIC_VIDEO_R");
			mnuExportMP4Ex_R.Text = Languages.GetLanString("IDS_MP4_VIDEO_R");
			mnuExportMJPEx_R.Text = Languages.GetLanString("IDS_AUTHENTIC_VIDEO_R");
			mnuExportMP4Single_R.Text = Languages.GetLanString("IDS_SELECTED_CAMERA");
			mnuExportMP4Multiple_R.Text = Languages.GetLanString("IDS_ALL_DISPLAYED_CAMERAS");
			mnuExportMJPSingle_R.Text = Languages.GetLanString("IDS_SELECTED_CAMERA");
			mnuExportMJPMultiple_R.Text = Languages.GetLanString("IDS_ALL_DISPLAYED_CAMERAS");
		}

		private void LoadEventHandler()
		{
			// Export arguments after the type follow a fixed pattern. The second is true only for
			// the Multiple items, the third only for the _R items, and the fourth only for the
			// Current BMP and JPG items. The last two are always null and "".
			mnuExportBMP.Click += new EventHandler((s, e) => ExportHelper.Export(eExportType.eEXPORT_BMP, false, false, false, null, ""));
			mnuExportJPG.Click += new EventHandler((s, e) => ExportHelper.Export(eExportType.eEXPORT_JPEG, false, false, false, null, ""));
			// The Full variants pass the same arguments as the plain BMP and JPG items.
			mnuExportFullBMP.Click += new EventHandler((s, e) => ExportHelper.Export(eExportType.eEXPORT_BMP, false, false, false, null, ""));
			mnuExportFullJPG.Click += new EventHandler((s, e) => ExportHelper.Export(eExportType.eEXPORT_JPEG, false, false, false, null, ""));
			mnuExportCurrentBMP.Click += new EventHandler((s, e) => ExportHelper.Export(eExportType.eEXPORT_BMP, false, false, true, null, ""));
			mnuExportCurrentJPG.Click += new EventHandler((s, e) => ExportHelper.Export(eExportType.eEXPORT_JPEG, false, false, true, null, ""));
			mnuExportMP4.Click += new EventHandler((s, e) => ExportHelper.Export(eExportType.eEXPORT_MP4, false, false, false, null, ""));
			mnuExportMP4Single.Click += new EventHandler((s, e) => ExportHelper.Export(eExportType.eEXPORT_MP4, false, false, false, null, ""));
			mnuExportMP4Multiple.Click += new EventHandler((s, e) => ExportHelper.Export(eExportType.eEXPORT_MP4, true, false, false, null, ""));
			mnuExportMJP.Click += new EventHandler((s, e) => ExportHelper.Export(eExportType.eEXPORT_MJP, false, false, false, null, ""));
			mnuExportMJPSingle.Click += new EventHandler((s, e) => ExportHelper.Export(eExportType.eEXPORT_MJP, false, false, false, null, ""));
			mnuExportMJPMultiple.Click += new EventHandler((s, e) => ExportHelper.Export(eExportType.eEXPORT_MJP, true, false, false, null, ""));
			// Parent items such as mnuExportStillImage and the Ex entries get no handler; they
			// only open their submenus.
			mnuExportAudio.Click += new EventHandler((s, e) => ExportHelper.Export(eExportType.eEXPORT_AUDIO, false, false, false, null, ""));
			mnuExportData.Click += new EventHandler((s, e) => ExportHelper.Export(eExportType.eEXPORT_TXT, false, false, false, null, ""));

			// Rapid
			mnuExportMP4_R.Click += new EventHandler((s, e) => ExportHelper.Export(eExportType.eEXPORT_MP4, false, true, false, null, ""));
			mnuExportMJP_R.Click += new EventHandler((s, e) => ExportHelper.Export(eExportType.eEXPORT_MJP, false, true, false, null, ""));

			// Rapid Single and Multiple items differ from their non-rapid twins only in the third
			// argument.
			mnuExportMP4Single_R.Click += new EventHandler((s, e) => ExportHelper.Export(eExportType.eEXPORT_MP4, false, true, false, null, ""));
			mnuExportMP4Multiple_R.Click += new EventHandler((s, e) => ExportHelper.Export(eExportType.eEXPORT_MP4, true, true, false, null, ""));
			mnuExportMJPSingle_R.Click += new EventHandler((s, e) => ExportHelper.Export(eExportType.eEXPORT_MJP, false, true, false, null, ""));
			mnuExportMJPMultiple_R.Click += new EventHandler((s, e) => ExportHelper.Export(eExportType.eEXPORT_MJP, true, true, false, null, ""));
		}

		/// <summary>
		/// This method hides rather than overrides the base Show. ResetStatus therefore runs only
		/// when the call goes through a ContextMenuStripExport reference.
		/// </summary>
		public void Show(System.Drawing.Point point)
		{
			ExportHelper.ResetStatus();
			base.Show(point);
		}

		protected override void OnItemClicked(ToolStripItemClickedEventArgs e)
		{
			// Set for any click on an item of this strip, before the base raises ItemClicked.
			ExportHelper.ExportSelected = true;
			base.OnItemClicked(e);
		}

		protected override void OnClosing(ToolStripDropDownClosingEventArgs e)
		{
			// If the user closes the menu without choosing an item, ExportSelected is still false,
			// so ExportFinished becomes true. If an item was chosen, the current value is kept.
			// For example, Show followed by Escape ends with ExportFinished true.
			ExportHelper.ExportFinished = ExportHelper.ExportSelected == false ? true : ExportHelper.ExportFinished;

			base.OnClosing(e);
		}

		public int PlaybackIndex
		{
			get
			{
				return ExportHelper.PlaybackIndex;
			}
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
		/// Creates every item and nests the Single/Multiple and image entries under their parents.
		/// It also sets the top-level order, which includes both the flat and the Ex variant of
		/// each video export. SuspendLayout and ResumeLayout batch the layout work for all of these
		/// changes.
		/// </summary>
		private void InitializeComponent()
		{
			this.mnuExportStillImage = new ToolStripMenuItem();
			this.mnuExportBMP = new ToolStripMenuItem();
			this.mnuExportJPG = new ToolStripMenuItem();
			this.mnuExportFullBMP = new ToolStripMenuItem();
			this.mnuExportFullJPG = new ToolStripMenuItem();
			this.mnuExportCurrentBMP = new ToolStripMenuItem();
			this.mnuExportCurrentJPG = new ToolStripMenuItem();
			this.sep0 = new ToolStripSeparator();
			this.mnuExportMP4 = new ToolStripMenuItem();
			this.mnuExportMP4Ex = new ToolStripMenuItem();
			this.mnuExportMP4Single = new ToolStripMenuItem();
			this.mnuExportMP4Multiple = new ToolStripMenuItem();
			this.mnuExportMJP = new ToolStripMenuItem();
			this.mnuExportMJPEx = new ToolStripMenuItem();
			this.mnuExportMJPSingle = new ToolStripMenuItem();
			this.mnuExportMJPMultiple = new ToolStripMenuItem();
			this.mnuExportAudio = new ToolStripMenuItem();
			this.sep1 = new ToolStripSeparator();
			this.mnuExportData = new ToolStripMenuItem();
			this.dummyToFixTextCutOff = new ToolStripMenuItem();
			this.mnuExportMP4_R = new ToolStripMenuItem();
			this.mnuExportMJP_R = new ToolStripMenuItem();
			this.mnuExportMP4Ex_R = new ToolStripMenuItem();
			this.mnuExportMP4Single_R = new ToolStripMenuItem();
			this.mnuExportMP4Multiple_R = new ToolStripMenuItem();
			this.mnuExportMJPEx_R = new ToolStripMenuItem();
			this.mnuExportMJPSingle_R = new ToolStripMenuItem();
			this.mnuExportMJPMultiple_R = new ToolStripMenuItem();
			this.SuspendLayout();
			//
			// mnuExportStillImage
			//
			this.mnuExportStillImage.DropDownItems.AddRange(new ToolStripItem[] {
				this.mnuExportBMP,
				this.mnuExportJPG,
				this.mnuExportFullBMP,
				this.mnuExportCurrentBMP,
				this.mnuExportFullJPG,
				this.mnuExportCurrentJPG});
			this.mnuExportStillImage.Name = "mnuExportStillImage";
			this.mnuExportStillImage.Size = new System.Drawing.Size(247, 22);
			this.mnuExportStillImage.Text = "_Still Image";
			//
			// mnuExportBMP
			//
			this.mnuExportBMP.Name = "mnuExportBMP";
			this.mnuExportBMP.Size = new System.Drawing.Size(133, 22);
			this.mnuExportBMP.Text = "Still Bitmap";
			//
			// mnuExportJPG
			//
			this.mnuExportJPG.Name = "mnuExportJPG";
			this.mnuExportJPG.Size = new System.Drawing.Size(133, 22);
			this.mnuExportJPG.Text = "Still Jpeg";
			//
			// mnuExportFullBMP
			//
			this.mnuExportFullBMP.Name = "mnuExportFullBMP";
			this.mnuExportFullBMP.Size = new System.Drawing.Size(133, 22);
			this.mnuExportFullBMP.Text = "BMP Full Image";
			//
			// mnuExportFullJPG
			//
			this.mnuExportFullJPG.Name = "mnuExportFullJPG";
			this.mnuExportFullJPG.Size = new System.Drawing.Size(133, 22);
			this.mnuExportFullJPG.Text = "JPG Full Image";
			//
			// mnuExportCurrentBMP
			//
			this.mnuExportCurrentBMP.Name = "mnuExportCurrentBMP";
			this.mnuExportCurrentBMP.Size = new System.Drawing.Size(133, 22);
			this.mnuExportCurrentBMP.Text = "BMP Current Image";
			//
			// mnuExportCurrentJPG
			//
			this.mnuExportCurrentJPG.Name = "mnuExportCurrentJPG";
			this.mnuExportCurrentJPG.Size = new System.Drawing.Size(133, 22);
			this.mnuExportCurrentJPG.Text = "JPG Current Image";
			//
			// sep0
			//
			this.sep0.Name = "sep0";
			this.sep0.Size = new System.Drawing.Size(244, 6);
			//
			// mnuExportMP4
			//
			this.mnuExportMP4.Name = "mnuExportMP4";
			this.mnuExportMP4.Size = new System.Drawing.Size(247, 22);
			this.mnuExportMP4.Text = "AVI Video";
			//
			// mnuExportMP4Ex
			//
			this.mnuExportMP4Ex.DropDownItems.AddRange(new ToolStripItem[] {
				this.mnuExportMP4Single,
				this.mnuExportMP4Multiple});
			this.mnuExportMP4Ex.Name = "mnuExportMP4Ex";
			this.mnuExportMP4Ex.Size = new System.Drawing.Size(247, 22);
			this.mnuExportMP4Ex.Text = "AVI Video";
			//
			// mnuExportMP4Single
			//
			this.mnuExportMP4Single.Name = "mnuExportMP4Single";
			this.mnuExportMP4Single.Size = new System.Drawing.Size(150, 22);
			this.mnuExportMP4Single.Text = "Single Camera";
			//
			// mnuExportMP4Multiple
			//
			this.mnuExportMP4Multiple.Name = "mnuExportMP4Multiple";
			this.mnuExportMP4Multiple.Size = new System.Drawing.Size(150, 22);
			this.mnuExportMP4Multiple.Text = "All Cameras";
			//
			// mnuExportMJP
			//
			this.mnuExportMJP.Name = "mnuExportMJP";
			this.mnuExportMJP.Size = new System.Drawing.Size(247, 22);
			this.mnuExportMJP.Text = "MJP Video";
			//
			// mnuExportMJPEx
			//
			this.mnuExportMJPEx.DropDownItems.AddRange(new ToolStripItem[] {
				this.mnuExportMJPSingle,
				this.mnuExportMJPMultiple});
			this.mnuExportMJPEx.Name = "mnuExportMJPEx";
			this.mnuExportMJPEx.Size = new System.Drawing.Size(247, 22);
			this.mnuExportMJPEx.Text = "MJP Video";
			//
			// mnuExportMJPSingle
			//
			this.mnuExportMJPSingle.Name = "mnuExportMJPSingle";
			this.mnuExportMJPSingle.Size = new System.Drawing.Size(150, 22);
			this.mnuExportMJPSingle.Text = "Single Camera";
			//
			// mnuExportMJPMultiple
			//
			this.mnuExportMJPMultiple.Name = "mnuExportMJPMultiple";
			this.mnuExportMJPMultiple.Size = new System.Drawing.Size(150, 22);
			this.mnuExportMJPMultiple.Text = "All Cameras";
			//
			// mnuExportAudio
			//
			this.mnuExportAudio.Name = "mnuExportAudio";
			this.mnuExportAudio.Size = new System.Drawing.Size(247, 22);
			this.mnuExportAudio.Text = "_Audio";
			//
			// sep1
			//
			this.sep1.Name = "sep1";
			this.sep1.Size = new System.Drawing.Size(244, 6);
			//
			// mnuExportData
			//
			this.mnuExportData.Name = "mnuExportData";
			this.mnuExportData.Size = new System.Drawing.Size(247, 22);
			this.mnuExportData.Text = "Data only";
			//
			// dummyToFixTextCutOff
			//
			this.dummyToFixTextCutOff.Name = "dummyToFixTextCutOff";
			this.dummyToFixTextCutOff.Size = new System.Drawing.Size(247, 22);
			this.dummyToFixTextCutOff.Text = "dummyToFixTextCutOff";
			this.dummyToFixTextCutOff.Visible = false;
			//
			// mnuExportMP4_R
			//
			this.mnuExportMP4_R.Name = "mnuExportMP4_R";
			this.mnuExportMP4_R.Size = new System.Drawing.Size(247, 22);
			this.mnuExportMP4_R.Text = "_AVI Video (Rapid stream)";
			//
			// mnuExportMJP_R
			//
			this.mnuExportMJP_R.Name = "mnuExportMJP_R";
			this.mnuExportMJP_R.Size = new System.Drawing.Size(247, 22);
			this.mnuExportMJP_R.Text = "Authentic Video (Rapid stream)";
			//
			// mnuExportMP4Ex_R
			//
			this.mnuExportMP4Ex_R.DropDownItems.AddRange(new ToolStripItem[] {
				this.mnuExportMP4Single_R,
				this.mnuExportMP4Multiple_R});
			this.mnuExportMP4Ex_R.Name = "mnuExportMP4Ex_R";
			this.mnuExportMP4Ex_R.Size = new System.Drawing.Size(247, 22);
			this.mnuExportMP4Ex_R.Text = "toolStripMenuItem1";
			//
			// mnuExportMP4Single_R
			//
			this.mnuExportMP4Single_R.Name = "mnuExportMP4Single_R";
			this.mnuExportMP4Single_R.Size = new System.Drawing.Size(183, 22);
			this.mnuExportMP4Single_R.Text = "toolStripMenuItem1";
			//
			// mnuExportMP4Multiple_R
			//
			this.mnuExportMP4Multiple_R.Name = "mnuExportMP4Multiple_R";
			this.mnuExportMP4Multiple_R.Size = new System.Drawing.Size(32, 19);
			this.mnuExportMP4Multiple_R.Text = "toolStripMenuItem1";
			//
			// mnuExportMJPEx_R
			//
			this.mnuExportMJPEx_R.DropDownItems.AddRange(new ToolStripItem[] {
				this.mnuExportMJPSingle_R,
				this.mnuExportMJPMultiple_R});
			this.mnuExportMJPEx_R.Name = "mnuExportMJPEx_R";
			this.mnuExportMJPEx_R.Size = new System.Drawing.Size(32, 19);
			this.mnuExportMJPEx_R.Text = "toolStripMenuItem1";
			//
			// mnuExportMJPSingle_R
			//
			this.mnuExportMJPSingle_R.Name = "mnuExportMJPSingle_R";
			this.mnuExportMJPSingle_R.Size = new System.Drawing.Size(183, 22);
			this.mnuExportMJPSingle_R.Text = "toolStripMenuItem1";
			//
			// mnuExportMJPMultiple_R
			//
			this.mnuExportMJPMultiple_R.Name = "mnuExportMJPMultiple_R";
			this.mnuExportMJPMultiple_R.Size = new System.Drawing.Size(32, 19);
			this.mnuExportMJPMultiple_R.Text = "toolStripMenuItem1";
			//
			// ContextMenuStripExport
			//
			this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Items.AddRange(new ToolStripItem[] {
				this.mnuExportStillImage,
				this.sep0,
				this.mnuExportMP4,
				this.mnuExportMP4_R,
				this.mnuExportMP4Ex,
				this.mnuExportMP4Ex_R,
				this.mnuExportMJP,
				this.mnuExportMJP_R,
				this.mnuExportMJPEx,
				this.mnuExportMJPEx_R,
				this.mnuExportAudio,
				this.sep1,
				this.mnuExportData,
				this.dummyToFixTextCutOff});
			this.Size = new System.Drawing.Size(248, 258);
			this.ResumeLayout(false);
		}
	}
}
