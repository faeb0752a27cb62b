using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Vigil.Gui;
using Vigil.Gui.Forms;
using Vigil.Localization;
using App.Resources;

using VIGILClient.VIGILCom.VigilCommon;

namespace VIGILClient.Analytics.ObjectAnalytics
{
    /// <summary>
    /// Form to configure object analytics exceptions.
    /// </summary>
    public partial class ObjectExceptionsForm : FormVigilBase
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ObjectExceptionsForm"/> class.
        /// </summary>
        /// <param name="server">The server.</param>
        public ObjectExceptionsForm(CServer server)
        {
            // LoadResourceStrings reads Server.Description for the title, so Server must be set
            // before anything that can call it.
            Server = server;

            InitializeComponent();

            InitializeVigilForm(false, 120);
        }

        /// <summary>
        /// Gets the server.
        /// </summary>
        /// <value>
        /// The server.
        /// </value>
        public CServer Server { get; private set; }

        /// <summary>
        /// Loads the string resources for the UI controls.
        /// </summary>
        protected override void LoadResourceStrings()
        {
            base.LoadResourceStrings();

            Text = Languages.GetLanString("IDS_OBJECT_EXCEPTIONS", false) + " [" + Server.Description + "]";

            gbExceptions.Text = Languages.GetLanString("IDS_OBJECT_EXCEPTIONS", false);

            addButton.Text = Languages.GetLanString("IDS_ADD", false);
            editButton.Text = Languages.GetLanString("IDS_EDIT", false);
            deleteButton.Text = Languages.GetLanString("IDS_DELETE", false);

            btnClose.Text = Languages.GetLanString("IDS_CLOSE", false);

            descriptionColumn.Text = Languages.GetLanString("IDS_DESCRIPTION", false);
            camerasColumn.Text = Languages.GetLanString("IDS_CAMERAS", false);
            classesColumn.Text = Languages.GetLanString("IDS_OBJECT_CLASSES", false);
            colorsColumn.Text = Languages.GetLanString("IDS_COLORS", false);
            colorTypesColumn.Text = Languages.GetLanString("IDS_COLOR_TYPES", false);
            minConfidenceColumn.Text = Languages.GetLanString("IDS_MIN_CONFIDENCE", false);
            minDwellColumn.Text = Languages.GetLanString("IDS_MIN_DWELL", false);

            // HeaderSize fits the columns to the header text, so it must run after the localized
            // titles are assigned.
            AutoSizeListView();
        }

        /// <summary>
        /// Auto-sizes the columns in the exceptions list view.
        /// </summary>
        private void AutoSizeListView()
        {
            // Auto size columns
            lvwExceptions.AutoResizeColumns(ColumnHeaderAutoResizeStyle.HeaderSize);
        }

        /// <summary>
        /// Loads the exceptions to the list view.
        /// </summary>
        private void LoadExceptions()
        {
            LocalServices.BusyAnimation.Show(this, false);

            // Repainting is suspended while the list is rebuilt. The columns are resized before
            // EndUpdate so the list redraws only once.
            lvwExceptions.BeginUpdate();

            lvwExceptions.Items.Clear();

            // A null result leaves the list empty rather than failing.
            List<ExceptionSettings> exceptions = ObjectAnalyticsHelper.GetExceptions(Server);
            if (exceptions != null)
            {
                foreach (ExceptionSettings exception in exceptions)
                {
                    // Add exception
                    ListViewItem item = lvwExceptions.Items.Add(exception.Description);
                    item.SubItems.Add(GetCamerasString(exception.Cameras));
                    // An empty class list is shown as "Any" rather than as a blank cell.
                    item.SubItems.Add((exception.ObjectClasses.Count > 0) ? String.Join(", ", exception.ObjectClasses) : Languages.GetLanString("IDS_ANY", false));
                    // The join word follows ColorModeAnd, so the colors Red and Blue display as
                    // "Red AND Blue" or "Red OR Blue". An empty list means the exception applies
                    // to any color.
                    item.SubItems.Add((exception.ColorNames.Count > 0) ? String.Join(exception.ColorModeAnd ? " AND " : " OR " , exception.ColorNames) : Languages.GetLanString("IDS_ANY", false));
                    item.SubItems.Add((exception.ColorTypes.Count > 0) ? String.Join(", ", exception.ColorTypes) : Languages.GetLanString("IDS_ANY", false));
                    // MinDwell is in seconds and is shown as a TimeSpan, so 90 displays as
                    // "00:01:30".
                    item.SubItems.Add(TimeSpan.FromSeconds(exception.MinDwell).ToString());
                    // MinConfidence is scaled by 100 and rounded to a whole number, so 0.856
                    // displays as 86.
                    item.SubItems.Add(((int) Math.Round(exception.MinConfidence * 100)).ToString());
                    // The item keeps its ExceptionSettings so that editing and deleting can read
                    // it back from the selection.
                    item.Tag = exception;
                }
            }

            // The columns are fitted again after the rows are filled.
            AutoSizeListView();

            lvwExceptions.EndUpdate();

            // Clearing the items drops the selection, so the button states are recomputed.
            UpdateToolbar();

            LocalServices.BusyAnimation.Hide();
        }

        /// <summary>
        /// Gets a string with a comma-separated list of cameras with the specified IDs.
        /// </summary>
        /// <param name="cameras">List of numeric IDs of cameras in the server.</param>
        /// <returns>A comma-separated list of cameras.</returns>
        private string GetCamerasString(List<string> cameras)
        {
            // An empty camera list means every camera and is shown as "Any".
            if (cameras.Count == 0)
            {
                return Languages.GetLanString("IDS_ANY", false);
            }

            List<string> cameraNames = new List<string>();

            foreach (string id in cameras)
            {
                // IDs that do not parse as integers, or cameras with no name on the server, are
                // left out. If none resolve, the result is an empty string, not "Any".
                if (Int32.TryParse(id, out int numericId))
                {
                    string name = Server.GetCameraName(numericId);
                    if (!String.IsNullOrEmpty(name))
                    {
                        cameraNames.Add(name);
                    }
                }
            }

            return String.Join(", ", cameraNames);
        }


        /// <summary>
        /// Opens the Add/Edit exception form.
        /// </summary>
        /// <param name="exception">The camera exception to edit. If null, creates a new exception for adding.</param>
        private void EditException(ExceptionSettings exception = null)
        {
            using (EditObjectExceptionForm form = new EditObjectExceptionForm(Server, exception))
            {
                if (form.ShowDialog() == DialogResult.OK)
                {
                    // The exception is saved and the list reloaded only when the dialog returns
                    // different settings.
                    if (!form.Exception.EqualTo(exception))
                    {
                        SetException(form.Exception);

                        // The list is rebuilt from the server so that it shows the stored state
                        // after saving.
                        LoadExceptions();
                    }
                }
            }
        }

        /// <summary>
        /// Sets (Add/Edit) exception.
        /// </summary>
        /// <param name="exception">The exception settings.</param>
        private void SetException(ExceptionSettings exception)
        {
            LocalServices.BusyAnimation.Show(this, false);

            ObjectAnalyticsHelper.SetException(Server, exception);

            LocalServices.BusyAnimation.Hide();
        }

        /// <summary>
        /// Deletes the selected exceptions.
        /// </summary>
        private void DeleteSelectedExceptions()
        {
            // The confirmation prompt appears only when at least one row is selected. Cancel
            // leaves everything unchanged.
            if ((lvwExceptions.SelectedItems.Count > 0) && (VigilMessageBox.Show(Languages.GetLanString("IDS_DELETE_MULTIPLE_FILES_CONFIRM", false),
                Text, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK))
            {
                List<string> guids = new List<string>();

                foreach (ListViewItem item in lvwExceptions.SelectedItems)
                {
                    // Rows without ExceptionSettings in their Tag are skipped. Exceptions are
                    // deleted by their Guid in a single call.
                    ExceptionSettings exception = item.Tag as ExceptionSettings;
                    if (exception != null)
                    {
                        guids.Add(exception.Guid);
                    }
                }

                LocalServices.BusyAnimation.Show(this, false);

                ObjectAnalyticsHelper.DeleteExceptions(Server, guids);

                // The list is reloaded from the server after deleting so the removed rows
                // disappear.
                LoadExceptions();

                LocalServices.BusyAnimation.Hide();
            }
        }

        /// <summary>
        /// Opens the exception settings form for editing the selected exception.
        /// </summary>
        private void EditSelectedException()
        {
            if (lvwExceptions.SelectedItems.Count > 0)
            {
                // Only the first selected row is edited. Double-clicking can reach here with
                // several rows selected, even though the Edit button is then disabled.
                ExceptionSettings exception = lvwExceptions.SelectedItems[0].Tag as ExceptionSettings;
                if (exception != null)
                {
                    EditException(exception);
                }
            }
        }

        /// <summary>
        /// Updates the toolbar buttons based on the selected items.
        /// </summary>
        private void UpdateToolbar()
        {
            // Editing needs exactly one selected row, while deleting accepts one or more.
            editButton.Enabled = lvwExceptions.SelectedItems.Count == 1;

            deleteButton.Enabled = lvwExceptions.SelectedItems.Count > 0;
        }

        /// <summary>
        /// Loads the exceptions when the form is first shown.
        /// </summary>
        private void ObjectExceptionsForm_Shown(object sender, EventArgs e)
        {
            LoadExceptions();
        }

        /// <summary>
        /// Opens the add new exception form.
        /// </summary>
        private void AddButton_Click(object sender, EventArgs e)
        {
            EditException();
        }

        /// <summary>
        /// Opens the edit selected exception form.
        /// </summary>
        private void EditButton_Click(object sender, EventArgs e)
        {
            EditSelectedException();
        }

        /// <summary>
        /// Deletes selected exception(s).
        /// </summary>
        private void DeleteButton_Click(object sender, EventArgs e)
        {
            DeleteSelectedExceptions();
        }

        /// <summary>
        /// Updates the toolbar when the selected exception changes.
        /// </summary>
        private void LvwExceptions_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateToolbar();
        }

        /// <summary>
        /// Opens the edit form when the user double-clicks a list view item.
        /// </summary>
        private void LvwExceptions_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            EditSelectedException();
        }


        /// <summary>
        /// Deletes selected exception(s) when Delete is pressed.
        /// </summary>
        private void LvwExceptions_KeyUp(object sender, KeyEventArgs e)
        {
            // KeyUp is used, so the deletion happens once, when the Delete key is released.
            if (e.KeyCode == Keys.Delete)
            {
                DeleteSelectedExceptions();
            }
        }

        /// <summary>
        /// Closes the form.
        /// </summary>
        private void BtnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
