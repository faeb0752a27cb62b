using System.ComponentModel;
using System.Windows.Forms;
using Vigil.Gui.Controls;

namespace VIGILClient.Garbenia.UI;

partial class GarbeniaItemList
{
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    #region Component Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        components = new System.ComponentModel.Container();
        ComponentResourceManager resources = new ComponentResourceManager(typeof(GarbeniaItemList));
        tableLayoutDoors = new TableLayoutPanel();
        itemList = new VigilCheckedListBox();
        filter = new TextBox();
        clearFilter = new Button();
        filterTimer = new Timer(components);
        tableLayoutDoors.SuspendLayout();
        SuspendLayout();
        //
        // tableLayoutDoors
        //
        tableLayoutDoors.ColumnCount = 2;
        tableLayoutDoors.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
        tableLayoutDoors.ColumnStyles.Add(new ColumnStyle());
        tableLayoutDoors.Controls.Add(itemList, 0, 1);
        tableLayoutDoors.Controls.Add(filter, 0, 0);
        tableLayoutDoors.Controls.Add(clearFilter, 1, 0);
        tableLayoutDoors.Dock = DockStyle.Fill;
        tableLayoutDoors.Location = new System.Drawing.Point(0, 0);
        tableLayoutDoors.Margin = new Padding(0);
        tableLayoutDoors.Name = "tableLayoutDoors";
        tableLayoutDoors.RowCount = 2;
        tableLayoutDoors.RowStyles.Add(new RowStyle());
        tableLayoutDoors.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
        tableLayoutDoors.Size = new System.Drawing.Size(199, 129);
        tableLayoutDoors.TabIndex = 0;
        //
        // itemList
        //
        itemList.BorderStyle = BorderStyle.None;
        itemList.CheckOnClick = true;
        tableLayoutDoors.SetColumnSpan(itemList, 2);
        itemList.Dock = DockStyle.Fill;
        itemList.FormattingEnabled = true;
        itemList.IntegralHeight = false;
        itemList.Location = new System.Drawing.Point(3, 27);
        itemList.Margin = new Padding(3, 0, 3, 3);
        itemList.Name = "itemList";
        itemList.Size = new System.Drawing.Size(193, 99);
        itemList.Sorted = true;
        itemList.TabIndex = 2;
        itemList.ItemCheck += new ItemCheckEventHandler(ItemList_ItemCheck);
        //
        // filter
        //
        filter.Dock = DockStyle.Fill;
        filter.Location = new System.Drawing.Point(3, 3);
        filter.Margin = new Padding(3, 3, 0, 3);
        filter.MaxLength = 100;
        filter.Name = "filter";
        filter.Size = new System.Drawing.Size(172, 20);
        filter.TabIndex = 0;
        filter.TextChanged += new System.EventHandler(Filter_TextChanged);
        //
        // clearFilter
        //
        clearFilter.AutoSize = true;
        clearFilter.AutoSizeMode = AutoSizeMode.GrowAndShrink;
        clearFilter.BackgroundImage = (System.Drawing.Image)resources.GetObject("clearFilter.BackgroundImage");
        clearFilter.BackgroundImageLayout = ImageLayout.Center;
        clearFilter.FlatStyle = FlatStyle.Popup;
        clearFilter.Location = new System.Drawing.Point(175, 3);
        clearFilter.Margin = new Padding(0, 3, 3, 3);
        clearFilter.MinimumSize = new System.Drawing.Size(21, 21);
        clearFilter.Name = "clearFilter";
        clearFilter.Size = new System.Drawing.Size(21, 21);
        clearFilter.TabIndex = 1;
        clearFilter.UseVisualStyleBackColor = true;
        clearFilter.Click += new System.EventHandler(ClearFilter_Click);
        //
        // filterTimer
        //
        filterTimer.Interval = 500;
        filterTimer.Tick += new System.EventHandler(FilterTimer_Tick);
        //
        // GarbeniaItemList
        //
        AutoScaleDimensions = new System.Drawing.SizeF(6, 13);
        AutoScaleMode = AutoScaleMode.Font;
        Controls.Add(tableLayoutDoors);
        Name = "GarbeniaItemList";
        Size = new System.Drawing.Size(199, 129);
        tableLayoutDoors.ResumeLayout(false);
        tableLayoutDoors.PerformLayout();
        ResumeLayout(false);

    }

    #endregion

    private TableLayoutPanel tableLayoutDoors;
    private VigilCheckedListBox itemList;
    private TextBox filter;
    private Button clearFilter;
    private Timer filterTimer;
}
