namespace VIGILClient.VPOS.ShiftAnalysis.V2;

partial class frmShiftAnalysisEventFlags
{
    private System.Windows.Forms.ListView lvwFlags;
    private System.Windows.Forms.ColumnHeader colName;
    private System.Windows.Forms.ColumnHeader colColor;
    private System.Windows.Forms.Button btnAdd;
    private System.Windows.Forms.Button btnEdit;
    private System.Windows.Forms.Button btnDelete;
    private System.Windows.Forms.Button btnOK;
    private System.Windows.Forms.Button btnCancel;

    [System.Diagnostics.DebuggerStepThrough()]
    private void InitializeComponent()
    {
        lvwFlags = new System.Windows.Forms.ListView();
        colName = new System.Windows.Forms.ColumnHeader();
        colColor = new System.Windows.Forms.ColumnHeader();
        btnAdd = new System.Windows.Forms.Button();
        btnEdit = new System.Windows.Forms.Button();
        btnDelete = new System.Windows.Forms.Button();
        btnOK = new System.Windows.Forms.Button();
        btnCancel = new System.Windows.Forms.Button();
        SuspendLayout();
        //
        // lvwFlags
        //
        lvwFlags.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        lvwFlags.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { colName, colColor });
        lvwFlags.FullRowSelect = true;
        lvwFlags.HideSelection = false;
        lvwFlags.Location = new System.Drawing.Point(12, 12);
        lvwFlags.MultiSelect = false;
        lvwFlags.Name = "lvwFlags";
        lvwFlags.Size = new System.Drawing.Size(260, 180);
        lvwFlags.TabIndex = 0;
        lvwFlags.View = System.Windows.Forms.View.Details;
        lvwFlags.SelectedIndexChanged += LvwFlags_SelectedIndexChanged;
        lvwFlags.DoubleClick += LvwFlags_DoubleClick;
        //
        // colName
        //
        colName.Text = "_Name";
        colName.Width = 170;
        //
        // colColor
        //
        colColor.Text = "_Color";
        colColor.Width = 70;
        //
        // btnAdd
        //
        btnAdd.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
        btnAdd.Location = new System.Drawing.Point(282, 12);
        btnAdd.Name = "btnAdd";
        btnAdd.Size = new System.Drawing.Size(75, 23);
        btnAdd.TabIndex = 1;
        btnAdd.Text = "_Add";
        btnAdd.Click += BtnAdd_Click;
        //
        // btnEdit
        //
        btnEdit.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
        btnEdit.Location = new System.Drawing.Point(282, 41);
        btnEdit.Name = "btnEdit";
        btnEdit.Size = new System.Drawing.Size(75, 23);
        btnEdit.TabIndex = 2;
        btnEdit.Text = "_Edit";
        btnEdit.Click += BtnEdit_Click;
        //
        // btnDelete
        //
        btnDelete.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
        btnDelete.Location = new System.Drawing.Point(282, 70);
        btnDelete.Name = "btnDelete";
        btnDelete.Size = new System.Drawing.Size(75, 23);
        btnDelete.TabIndex = 3;
        btnDelete.Text = "_Delete";
        btnDelete.Click += BtnDelete_Click;
        //
        // btnOK
        //
        btnOK.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
        btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
        btnOK.Location = new System.Drawing.Point(201, 204);
        btnOK.Name = "btnOK";
        btnOK.Size = new System.Drawing.Size(75, 23);
        btnOK.TabIndex = 4;
        btnOK.Text = "_OK";
        //
        // btnCancel
        //
        btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
        btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        btnCancel.Location = new System.Drawing.Point(282, 204);
        btnCancel.Name = "btnCancel";
        btnCancel.Size = new System.Drawing.Size(75, 23);
        btnCancel.TabIndex = 5;
        btnCancel.Text = "_Cancel";
        //
        // frmShiftAnalysisEventFlags
        //
        AcceptButton = btnOK;
        CancelButton = btnCancel;
        ClientSize = new System.Drawing.Size(369, 239);
        Controls.Add(lvwFlags);
        Controls.Add(btnAdd);
        Controls.Add(btnEdit);
        Controls.Add(btnDelete);
        Controls.Add(btnOK);
        Controls.Add(btnCancel);
        MinimizeBox = false;
        Name = "frmShiftAnalysisEventFlags";
        ShowInTaskbar = false;
        StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
        Text = "_Event flags";
        ResumeLayout(false);
    }
}
