using Vigil.Gui.Ctrl;

namespace VIGILClient.Analytics;

public partial class MonthlyReport : System.Windows.Forms.UserControl
{
    private void InitializeComponent()
    {
        tableLayoutMain = new DoubleBufferedTableLayoutPanel();
        totalCell0 = new System.Windows.Forms.TableLayoutPanel();
        tableLayoutDay41 = new System.Windows.Forms.TableLayoutPanel();
        dayCell41 = new System.Windows.Forms.TableLayoutPanel();
        lblDay41 = new System.Windows.Forms.Label();
        tableLayoutDay40 = new System.Windows.Forms.TableLayoutPanel();
        dayCell40 = new System.Windows.Forms.TableLayoutPanel();
        lblDay40 = new System.Windows.Forms.Label();
        tableLayoutDay39 = new System.Windows.Forms.TableLayoutPanel();
        dayCell39 = new System.Windows.Forms.TableLayoutPanel();
        lblDay39 = new System.Windows.Forms.Label();
        tableLayoutDay38 = new System.Windows.Forms.TableLayoutPanel();
        dayCell38 = new System.Windows.Forms.TableLayoutPanel();
        lblDay38 = new System.Windows.Forms.Label();
        tableLayoutDay37 = new System.Windows.Forms.TableLayoutPanel();
        dayCell37 = new System.Windows.Forms.TableLayoutPanel();
        lblDay37 = new System.Windows.Forms.Label();
        tableLayoutDay36 = new System.Windows.Forms.TableLayoutPanel();
        dayCell36 = new System.Windows.Forms.TableLayoutPanel();
        lblDay36 = new System.Windows.Forms.Label();
        tableLayoutDay35 = new System.Windows.Forms.TableLayoutPanel();
        dayCell35 = new System.Windows.Forms.TableLayoutPanel();
        lblDay35 = new System.Windows.Forms.Label();
        tableLayoutDay34 = new System.Windows.Forms.TableLayoutPanel();
        dayCell34 = new System.Windows.Forms.TableLayoutPanel();
        lblDay34 = new System.Windows.Forms.Label();
        tableLayoutDay33 = new System.Windows.Forms.TableLayoutPanel();
        dayCell33 = new System.Windows.Forms.TableLayoutPanel();
        lblDay33 = new System.Windows.Forms.Label();
        tableLayoutDay32 = new System.Windows.Forms.TableLayoutPanel();
        dayCell32 = new System.Windows.Forms.TableLayoutPanel();
        lblDay32 = new System.Windows.Forms.Label();
        tableLayoutDay31 = new System.Windows.Forms.TableLayoutPanel();
        dayCell31 = new System.Windows.Forms.TableLayoutPanel();
        lblDay31 = new System.Windows.Forms.Label();
        tableLayoutDay30 = new System.Windows.Forms.TableLayoutPanel();
        dayCell30 = new System.Windows.Forms.TableLayoutPanel();
        lblDay30 = new System.Windows.Forms.Label();
        tableLayoutDay29 = new System.Windows.Forms.TableLayoutPanel();
        dayCell29 = new System.Windows.Forms.TableLayoutPanel();
        lblDay29 = new System.Windows.Forms.Label();
        tableLayoutDay28 = new System.Windows.Forms.TableLayoutPanel();
        dayCell28 = new System.Windows.Forms.TableLayoutPanel();
        lblDay28 = new System.Windows.Forms.Label();
        tableLayoutDay27 = new System.Windows.Forms.TableLayoutPanel();
        dayCell27 = new System.Windows.Forms.TableLayoutPanel();
        lblDay27 = new System.Windows.Forms.Label();
        tableLayoutDay26 = new System.Windows.Forms.TableLayoutPanel();
        dayCell26 = new System.Windows.Forms.TableLayoutPanel();
        lblDay26 = new System.Windows.Forms.Label();
        tableLayoutDay25 = new System.Windows.Forms.TableLayoutPanel();
        dayCell25 = new System.Windows.Forms.TableLayoutPanel();
        lblDay25 = new System.Windows.Forms.Label();
        tableLayoutDay24 = new System.Windows.Forms.TableLayoutPanel();
        dayCell24 = new System.Windows.Forms.TableLayoutPanel();
        lblDay24 = new System.Windows.Forms.Label();
        tableLayoutDay23 = new System.Windows.Forms.TableLayoutPanel();
        dayCell23 = new System.Windows.Forms.TableLayoutPanel();
        lblDay23 = new System.Windows.Forms.Label();
        tableLayoutDay22 = new System.Windows.Forms.TableLayoutPanel();
        dayCell22 = new System.Windows.Forms.TableLayoutPanel();
        lblDay22 = new System.Windows.Forms.Label();
        tableLayoutDay21 = new System.Windows.Forms.TableLayoutPanel();
        dayCell21 = new System.Windows.Forms.TableLayoutPanel();
        lblDay21 = new System.Windows.Forms.Label();
        tableLayoutDay20 = new System.Windows.Forms.TableLayoutPanel();
        dayCell20 = new System.Windows.Forms.TableLayoutPanel();
        lblDay20 = new System.Windows.Forms.Label();
        tableLayoutDay19 = new System.Windows.Forms.TableLayoutPanel();
        dayCell19 = new System.Windows.Forms.TableLayoutPanel();
        lblDay19 = new System.Windows.Forms.Label();
        tableLayoutDay18 = new System.Windows.Forms.TableLayoutPanel();
        dayCell18 = new System.Windows.Forms.TableLayoutPanel();
        lblDay18 = new System.Windows.Forms.Label();
        tableLayoutDay17 = new System.Windows.Forms.TableLayoutPanel();
        dayCell17 = new System.Windows.Forms.TableLayoutPanel();
        lblDay17 = new System.Windows.Forms.Label();
        tableLayoutDay16 = new System.Windows.Forms.TableLayoutPanel();
        dayCell16 = new System.Windows.Forms.TableLayoutPanel();
        lblDay16 = new System.Windows.Forms.Label();
        tableLayoutDay15 = new System.Windows.Forms.TableLayoutPanel();
        dayCell15 = new System.Windows.Forms.TableLayoutPanel();
        lblDay15 = new System.Windows.Forms.Label();
        tableLayoutDay14 = new System.Windows.Forms.TableLayoutPanel();
        dayCell14 = new System.Windows.Forms.TableLayoutPanel();
        lblDay14 = new System.Windows.Forms.Label();
        tableLayoutDay13 = new System.Windows.Forms.TableLayoutPanel();
        dayCell13 = new System.Windows.Forms.TableLayoutPanel();
        lblDay13 = new System.Windows.Forms.Label();
        tableLayoutDay12 = new System.Windows.Forms.TableLayoutPanel();
        dayCell12 = new System.Windows.Forms.TableLayoutPanel();
        lblDay12 = new System.Windows.Forms.Label();
        tableLayoutDay11 = new System.Windows.Forms.TableLayoutPanel();
        dayCell11 = new System.Windows.Forms.TableLayoutPanel();
        lblDay11 = new System.Windows.Forms.Label();
        tableLayoutDay10 = new System.Windows.Forms.TableLayoutPanel();
        dayCell10 = new System.Windows.Forms.TableLayoutPanel();
        lblDay10 = new System.Windows.Forms.Label();
        tableLayoutDay9 = new System.Windows.Forms.TableLayoutPanel();
        dayCell9 = new System.Windows.Forms.TableLayoutPanel();
        lblDay9 = new System.Windows.Forms.Label();
        tableLayoutDay8 = new System.Windows.Forms.TableLayoutPanel();
        dayCell8 = new System.Windows.Forms.TableLayoutPanel();
        lblDay8 = new System.Windows.Forms.Label();
        tableLayoutDay7 = new System.Windows.Forms.TableLayoutPanel();
        dayCell7 = new System.Windows.Forms.TableLayoutPanel();
        lblDay7 = new System.Windows.Forms.Label();
        tableLayoutDay6 = new System.Windows.Forms.TableLayoutPanel();
        dayCell6 = new System.Windows.Forms.TableLayoutPanel();
        lblDay6 = new System.Windows.Forms.Label();
        tableLayoutDay5 = new System.Windows.Forms.TableLayoutPanel();
        dayCell5 = new System.Windows.Forms.TableLayoutPanel();
        lblDay5 = new System.Windows.Forms.Label();
        tableLayoutDay4 = new System.Windows.Forms.TableLayoutPanel();
        dayCell4 = new System.Windows.Forms.TableLayoutPanel();
        lblDay4 = new System.Windows.Forms.Label();
        tableLayoutDay3 = new System.Windows.Forms.TableLayoutPanel();
        dayCell3 = new System.Windows.Forms.TableLayoutPanel();
        lblDay3 = new System.Windows.Forms.Label();
        tableLayoutDay2 = new System.Windows.Forms.TableLayoutPanel();
        dayCell2 = new System.Windows.Forms.TableLayoutPanel();
        lblDay2 = new System.Windows.Forms.Label();
        tableLayoutDay1 = new System.Windows.Forms.TableLayoutPanel();
        dayCell1 = new System.Windows.Forms.TableLayoutPanel();
        lblDay1 = new System.Windows.Forms.Label();
        tableLayoutDay0 = new System.Windows.Forms.TableLayoutPanel();
        lblDay0 = new System.Windows.Forms.Label();
        dayCell0 = new System.Windows.Forms.TableLayoutPanel();
        lblDayOfWeek3 = new System.Windows.Forms.Label();
        lblDayOfWeek4 = new System.Windows.Forms.Label();
        lblDayOfWeek5 = new System.Windows.Forms.Label();
        lblDayOfWeek6 = new System.Windows.Forms.Label();
        lblDayOfWeek2 = new System.Windows.Forms.Label();
        lblDayOfWeek1 = new System.Windows.Forms.Label();
        lblDayOfWeek0 = new System.Windows.Forms.Label();
        tableLayoutPanel43 = new System.Windows.Forms.TableLayoutPanel();
        lblMonth = new System.Windows.Forms.Label();
        btnNext = new System.Windows.Forms.Button();
        btnPrev = new System.Windows.Forms.Button();
        lblTotal = new System.Windows.Forms.Label();
        lblAverage = new System.Windows.Forms.Label();
        totalCell1 = new System.Windows.Forms.TableLayoutPanel();
        totalCell2 = new System.Windows.Forms.TableLayoutPanel();
        totalCell3 = new System.Windows.Forms.TableLayoutPanel();
        totalCell4 = new System.Windows.Forms.TableLayoutPanel();
        totalCell5 = new System.Windows.Forms.TableLayoutPanel();
        avgCell0 = new System.Windows.Forms.TableLayoutPanel();
        avgCell1 = new System.Windows.Forms.TableLayoutPanel();
        avgCell2 = new System.Windows.Forms.TableLayoutPanel();
        avgCell3 = new System.Windows.Forms.TableLayoutPanel();
        avgCell4 = new System.Windows.Forms.TableLayoutPanel();
        avgCell5 = new System.Windows.Forms.TableLayoutPanel();
        tableLayoutMain.SuspendLayout();
        tableLayoutDay41.SuspendLayout();
        tableLayoutDay40.SuspendLayout();
        tableLayoutDay39.SuspendLayout();
        tableLayoutDay38.SuspendLayout();
        tableLayoutDay37.SuspendLayout();
        tableLayoutDay36.SuspendLayout();
        tableLayoutDay35.SuspendLayout();
        tableLayoutDay34.SuspendLayout();
        tableLayoutDay33.SuspendLayout();
        tableLayoutDay32.SuspendLayout();
        tableLayoutDay31.SuspendLayout();
        tableLayoutDay30.SuspendLayout();
        tableLayoutDay29.SuspendLayout();
        tableLayoutDay28.SuspendLayout();
        tableLayoutDay27.SuspendLayout();
        tableLayoutDay26.SuspendLayout();
        tableLayoutDay25.SuspendLayout();
        tableLayoutDay24.SuspendLayout();
        tableLayoutDay23.SuspendLayout();
        tableLayoutDay22.SuspendLayout();
        tableLayoutDay21.SuspendLayout();
        tableLayoutDay20.SuspendLayout();
        tableLayoutDay19.SuspendLayout();
        tableLayoutDay18.SuspendLayout();
        tableLayoutDay17.SuspendLayout();
        tableLayoutDay16.SuspendLayout();
        tableLayoutDay15.SuspendLayout();
        tableLayoutDay14.SuspendLayout();
        tableLayoutDay13.SuspendLayout();
        tableLayoutDay12.SuspendLayout();
        tableLayoutDay11.SuspendLayout();
        tableLayoutDay10.SuspendLayout();
        tableLayoutDay9.SuspendLayout();
        tableLayoutDay8.SuspendLayout();
        tableLayoutDay7.SuspendLayout();
        tableLayoutDay6.SuspendLayout();
        tableLayoutDay5.SuspendLayout();
        tableLayoutDay4.SuspendLayout();
        tableLayoutDay3.SuspendLayout();
        tableLayoutDay2.SuspendLayout();
        tableLayoutDay1.SuspendLayout();
        tableLayoutDay0.SuspendLayout();
        tableLayoutPanel43.SuspendLayout();
        SuspendLayout();
        //
        // tableLayoutMain
        //
        tableLayoutMain.BackColor = System.Drawing.Color.White;
        tableLayoutMain.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
        tableLayoutMain.ColumnCount = 10;
        tableLayoutMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 11.11111f));
        tableLayoutMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 11.11111f));
        tableLayoutMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 11.11111f));
        tableLayoutMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 11.11111f));
        tableLayoutMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 11.11111f));
        tableLayoutMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 11.11111f));
        tableLayoutMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 11.11111f));
        tableLayoutMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 5F));
        tableLayoutMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 11.11111f));
        tableLayoutMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 11.11111f));
        tableLayoutMain.Controls.Add(totalCell0, 8, 2);
        tableLayoutMain.Controls.Add(tableLayoutDay41, 6, 7);
        tableLayoutMain.Controls.Add(tableLayoutDay40, 5, 7);
        tableLayoutMain.Controls.Add(tableLayoutDay39, 4, 7);
        tableLayoutMain.Controls.Add(tableLayoutDay38, 3, 7);
        tableLayoutMain.Controls.Add(tableLayoutDay37, 2, 7);
        tableLayoutMain.Controls.Add(tableLayoutDay36, 1, 7);
        tableLayoutMain.Controls.Add(tableLayoutDay35, 0, 7);
        tableLayoutMain.Controls.Add(tableLayoutDay34, 6, 6);
        tableLayoutMain.Controls.Add(tableLayoutDay33, 5, 6);
        tableLayoutMain.Controls.Add(tableLayoutDay32, 4, 6);
        tableLayoutMain.Controls.Add(tableLayoutDay31, 3, 6);
        tableLayoutMain.Controls.Add(tableLayoutDay30, 2, 6);
        tableLayoutMain.Controls.Add(tableLayoutDay29, 1, 6);
        tableLayoutMain.Controls.Add(tableLayoutDay28, 0, 6);
        tableLayoutMain.Controls.Add(tableLayoutDay27, 6, 5);
        tableLayoutMain.Controls.Add(tableLayoutDay26, 5, 5);
        tableLayoutMain.Controls.Add(tableLayoutDay25, 4, 5);
        tableLayoutMain.Controls.Add(tableLayoutDay24, 3, 5);
        tableLayoutMain.Controls.Add(tableLayoutDay23, 2, 5);
        tableLayoutMain.Controls.Add(tableLayoutDay22, 1, 5);
        tableLayoutMain.Controls.Add(tableLayoutDay21, 0, 5);
        tableLayoutMain.Controls.Add(tableLayoutDay20, 6, 4);
        tableLayoutMain.Controls.Add(tableLayoutDay19, 5, 4);
        tableLayoutMain.Controls.Add(tableLayoutDay18, 4, 4);
        tableLayoutMain.Controls.Add(tableLayoutDay17, 3, 4);
        tableLayoutMain.Controls.Add(tableLayoutDay16, 2, 4);
        tableLayoutMain.Controls.Add(tableLayoutDay15, 1, 4);
        tableLayoutMain.Controls.Add(tableLayoutDay14, 0, 4);
        tableLayoutMain.Controls.Add(tableLayoutDay13, 6, 3);
        tableLayoutMain.Controls.Add(tableLayoutDay12, 5, 3);
        tableLayoutMain.Controls.Add(tableLayoutDay11, 4, 3);
        tableLayoutMain.Controls.Add(tableLayoutDay10, 3, 3);
        tableLayoutMain.Controls.Add(tableLayoutDay9, 2, 3);
        tableLayoutMain.Controls.Add(tableLayoutDay8, 1, 3);
        tableLayoutMain.Controls.Add(tableLayoutDay7, 0, 3);
        tableLayoutMain.Controls.Add(tableLayoutDay6, 6, 2);
        tableLayoutMain.Controls.Add(tableLayoutDay5, 5, 2);
        tableLayoutMain.Controls.Add(tableLayoutDay4, 4, 2);
        tableLayoutMain.Controls.Add(tableLayoutDay3, 3, 2);
        tableLayoutMain.Controls.Add(tableLayoutDay2, 2, 2);
        tableLayoutMain.Controls.Add(tableLayoutDay1, 1, 2);
        tableLayoutMain.Controls.Add(tableLayoutDay0, 0, 2);
        tableLayoutMain.Controls.Add(lblDayOfWeek3, 3, 1);
        tableLayoutMain.Controls.Add(lblDayOfWeek4, 4, 1);
        tableLayoutMain.Controls.Add(lblDayOfWeek5, 5, 1);
        tableLayoutMain.Controls.Add(lblDayOfWeek6, 6, 1);
        tableLayoutMain.Controls.Add(lblDayOfWeek2, 2, 1);
        tableLayoutMain.Controls.Add(lblDayOfWeek1, 1, 1);
        tableLayoutMain.Controls.Add(lblDayOfWeek0, 0, 1);
        tableLayoutMain.Controls.Add(tableLayoutPanel43, 0, 0);
        tableLayoutMain.Controls.Add(lblTotal, 8, 1);
        tableLayoutMain.Controls.Add(lblAverage, 9, 1);
        tableLayoutMain.Controls.Add(totalCell1, 8, 3);
        tableLayoutMain.Controls.Add(totalCell2, 8, 4);
        tableLayoutMain.Controls.Add(totalCell3, 8, 5);
        tableLayoutMain.Controls.Add(totalCell4, 8, 6);
        tableLayoutMain.Controls.Add(totalCell5, 8, 7);
        tableLayoutMain.Controls.Add(avgCell0, 9, 2);
        tableLayoutMain.Controls.Add(avgCell1, 9, 3);
        tableLayoutMain.Controls.Add(avgCell2, 9, 4);
        tableLayoutMain.Controls.Add(avgCell3, 9, 5);
        tableLayoutMain.Controls.Add(avgCell4, 9, 6);
        tableLayoutMain.Controls.Add(avgCell5, 9, 7);
        tableLayoutMain.Dock = System.Windows.Forms.DockStyle.Fill;
        tableLayoutMain.Location = new System.Drawing.Point(0, 0);
        tableLayoutMain.Name = "tableLayoutMain";
        tableLayoutMain.RowCount = 8;
        tableLayoutMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
        tableLayoutMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
        tableLayoutMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.66667f));
        tableLayoutMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.66667f));
        tableLayoutMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.66667f));
        tableLayoutMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.66667f));
        tableLayoutMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.66667f));
        tableLayoutMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.66667f));
        tableLayoutMain.Size = new System.Drawing.Size(704, 432);
        tableLayoutMain.TabIndex = 0;
        tableLayoutMain.CellPaint += TableLayoutMain_CellPaint;
        //
        // totalCell0
        //
        totalCell0.AutoScroll = true;
        totalCell0.ColumnCount = 2;
        totalCell0.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
        totalCell0.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        totalCell0.Dock = System.Windows.Forms.DockStyle.Fill;
        totalCell0.Location = new System.Drawing.Point(549, 48);
        totalCell0.Name = "totalCell0";
        totalCell0.RowCount = 1;
        totalCell0.RowStyles.Add(new System.Windows.Forms.RowStyle());
        totalCell0.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 57F));
        totalCell0.Size = new System.Drawing.Size(70, 57);
        totalCell0.TabIndex = 2;
        //
        // tableLayoutDay41
        //
        tableLayoutDay41.ColumnCount = 1;
        tableLayoutDay41.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
        tableLayoutDay41.Controls.Add(dayCell41, 0, 1);
        tableLayoutDay41.Controls.Add(lblDay41, 0, 0);
        tableLayoutDay41.Dock = System.Windows.Forms.DockStyle.Fill;
        tableLayoutDay41.Location = new System.Drawing.Point(464, 366);
        tableLayoutDay41.Margin = new System.Windows.Forms.Padding(1);
        tableLayoutDay41.Name = "tableLayoutDay41";
        tableLayoutDay41.RowCount = 2;
        tableLayoutDay41.RowStyles.Add(new System.Windows.Forms.RowStyle());
        tableLayoutDay41.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
        tableLayoutDay41.Size = new System.Drawing.Size(74, 64);
        tableLayoutDay41.TabIndex = 36;
        //
        // dayCell41
        //
        dayCell41.AutoScroll = true;
        dayCell41.ColumnCount = 2;
        dayCell41.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
        dayCell41.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        dayCell41.Dock = System.Windows.Forms.DockStyle.Fill;
        dayCell41.Location = new System.Drawing.Point(3, 16);
        dayCell41.Name = "dayCell41";
        dayCell41.RowCount = 1;
        dayCell41.RowStyles.Add(new System.Windows.Forms.RowStyle());
        dayCell41.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 47F));
        dayCell41.Size = new System.Drawing.Size(68, 45);
        dayCell41.TabIndex = 2;
        //
        // lblDay41
        //
        lblDay41.AutoSize = true;
        lblDay41.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        lblDay41.Location = new System.Drawing.Point(3, 0);
        lblDay41.Name = "lblDay41";
        lblDay41.Size = new System.Drawing.Size(14, 13);
        lblDay41.TabIndex = 0;
        lblDay41.Text = "1";
        //
        // tableLayoutDay40
        //
        tableLayoutDay40.ColumnCount = 1;
        tableLayoutDay40.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
        tableLayoutDay40.Controls.Add(dayCell40, 0, 1);
        tableLayoutDay40.Controls.Add(lblDay40, 0, 0);
        tableLayoutDay40.Dock = System.Windows.Forms.DockStyle.Fill;
        tableLayoutDay40.Location = new System.Drawing.Point(387, 366);
        tableLayoutDay40.Margin = new System.Windows.Forms.Padding(1);
        tableLayoutDay40.Name = "tableLayoutDay40";
        tableLayoutDay40.RowCount = 2;
        tableLayoutDay40.RowStyles.Add(new System.Windows.Forms.RowStyle());
        tableLayoutDay40.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
        tableLayoutDay40.Size = new System.Drawing.Size(74, 64);
        tableLayoutDay40.TabIndex = 41;
        //
        // dayCell40
        //
        dayCell40.AutoScroll = true;
        dayCell40.ColumnCount = 2;
        dayCell40.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
        dayCell40.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        dayCell40.Dock = System.Windows.Forms.DockStyle.Fill;
        dayCell40.Location = new System.Drawing.Point(3, 16);
        dayCell40.Name = "dayCell40";
        dayCell40.RowCount = 1;
        dayCell40.RowStyles.Add(new System.Windows.Forms.RowStyle());
        dayCell40.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 47F));
        dayCell40.Size = new System.Drawing.Size(68, 45);
        dayCell40.TabIndex = 2;
        //
        // lblDay40
        //
        lblDay40.AutoSize = true;
        lblDay40.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        lblDay40.Location = new System.Drawing.Point(3, 0);
        lblDay40.Name = "lblDay40";
        lblDay40.Size = new System.Drawing.Size(14, 13);
        lblDay40.TabIndex = 0;
        lblDay40.Text = "1";
        //
        // tableLayoutDay39
        //
        tableLayoutDay39.ColumnCount = 1;
        tableLayoutDay39.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
        tableLayoutDay39.Controls.Add(dayCell39, 0, 1);
        tableLayoutDay39.Controls.Add(lblDay39, 0, 0);
        tableLayoutDay39.Dock = System.Windows.Forms.DockStyle.Fill;
        tableLayoutDay39.Location = new System.Drawing.Point(310, 366);
        tableLayoutDay39.Margin = new System.Windows.Forms.Padding(1);
        tableLayoutDay39.Name = "tableLayoutDay39";
        tableLayoutDay39.RowCount = 2;
        tableLayoutDay39.RowStyles.Add(new System.Windows.Forms.RowStyle());
        tableLayoutDay39.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
        tableLayoutDay39.Size = new System.Drawing.Size(74, 64);
        tableLayoutDay39.TabIndex = 37;
        //
        // dayCell39
        //
        dayCell39.AutoScroll = true;
        dayCell39.ColumnCount = 2;
        dayCell39.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
        dayCell39.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        dayCell39.Dock = System.Windows.Forms.DockStyle.Fill;
        dayCell39.Location = new System.Drawing.Point(3, 16);
        dayCell39.Name = "dayCell39";
        dayCell39.RowCount = 1;
        dayCell39.RowStyles.Add(new System.Windows.Forms.RowStyle());
        dayCell39.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 47F));
        dayCell39.Size = new System.Drawing.Size(68, 45);
        dayCell39.TabIndex = 2;
        //
        // lblDay39
        //
        lblDay39.AutoSize = true;
        lblDay39.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        lblDay39.Location = new System.Drawing.Point(3, 0);
        lblDay39.Name = "lblDay39";
        lblDay39.Size = new System.Drawing.Size(14, 13);
        lblDay39.TabIndex = 0;
        lblDay39.Text = "1";
        //
        // tableLayoutDay38
        //
        tableLayoutDay38.ColumnCount = 1;
        tableLayoutDay38.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
        tableLayoutDay38.Controls.Add(dayCell38, 0, 1);
        tableLayoutDay38.Controls.Add(lblDay38, 0, 0);
        tableLayoutDay38.Dock = System.Windows.Forms.DockStyle.Fill;
        tableLayoutDay38.Location = new System.Drawing.Point(233, 366);
        tableLayoutDay38.Margin = new System.Windows.Forms.Padding(1);
        tableLayoutDay38.Name = "tableLayoutDay38";
        tableLayoutDay38.RowCount = 2;
        tableLayoutDay38.RowStyles.Add(new System.Windows.Forms.RowStyle());
        tableLayoutDay38.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
        tableLayoutDay38.Size = new System.Drawing.Size(74, 64);
        tableLayoutDay38.TabIndex = 40;
        //
        // dayCell38
        //
        dayCell38.AutoScroll = true;
        dayCell38.ColumnCount = 2;
        dayCell38.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
        dayCell38.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        dayCell38.Dock = System.Windows.Forms.DockStyle.Fill;
        dayCell38.Location = new System.Drawing.Point(3, 16);
        dayCell38.Name = "dayCell38";
        dayCell38.RowCount = 1;
        dayCell38.RowStyles.Add(new System.Windows.Forms.RowStyle());
        dayCell38.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 47F));
        dayCell38.Size = new System.Drawing.Size(68, 45);
        dayCell38.TabIndex = 2;
        //
        // lblDay38
        //
        lblDay38.AutoSize = true;
        lblDay38.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        lblDay38.Location = new System.Drawing.Point(3, 0);
        lblDay38.Name = "lblDay38";
        lblDay38.Size = new System.Drawing.Size(14, 13);
        lblDay38.TabIndex = 0;
        lblDay38.Text = "1";
        //
        // tableLayoutDay37
        //
        tableLayoutDay37.ColumnCount = 1;
        tableLayoutDay37.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
        tableLayoutDay37.Controls.Add(dayCell37, 0, 1);
        tableLayoutDay37.Controls.Add(lblDay37, 0, 0);
        tableLayoutDay37.Dock = System.Windows.Forms.DockStyle.Fill;
        tableLayoutDay37.Location = new System.Drawing.Point(156, 366);
        tableLayoutDay37.Margin = new System.Windows.Forms.Padding(1);
        tableLayoutDay37.Name = "tableLayoutDay37";
        tableLayoutDay37.RowCount = 2;
        tableLayoutDay37.RowStyles.Add(new System.Windows.Forms.RowStyle());
        tableLayoutDay37.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
        tableLayoutDay37.Size = new System.Drawing.Size(74, 64);
        tableLayoutDay37.TabIndex = 39;
        //
        // dayCell37
        //
        dayCell37.AutoScroll = true;
        dayCell37.ColumnCount = 2;
        dayCell37.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
        dayCell37.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        dayCell37.Dock = System.Windows.Forms.DockStyle.Fill;
        dayCell37.Location = new System.Drawing.Point(3, 16);
        dayCell37.Name = "dayCell37";
        dayCell37.RowCount = 1;
        dayCell37.RowStyles.Add(new System.Windows.Forms.RowStyle());
        dayCell37.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 47F));
        dayCell37.Size = new System.Drawing.Size(68, 45);
        dayCell37.TabIndex = 2;
        //
        // lblDay37
        //
        lblDay37.AutoSize = true;
        lblDay37.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        lblDay37.Location = new System.Drawing.Point(3, 0);
        lblDay37.Name = "lblDay37";
        lblDay37.Size = new System.Drawing.Size(14, 13);
        lblDay37.TabIndex = 0;
        lblDay37.Text = "1";
        //
        // tableLayoutDay36
        //
        tableLayoutDay36.ColumnCount = 1;
        tableLayoutDay36.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
        tableLayoutDay36.Controls.Add(dayCell36, 0, 1);
        tableLayoutDay36.Controls.Add(lblDay36, 0, 0);
        tableLayoutDay36.Dock = System.Windows.Forms.DockStyle.Fill;
        tableLayoutDay36.Location = new System.Drawing.Point(79, 366);
        tableLayoutDay36.Margin = new System.Windows.Forms.Padding(1);
        tableLayoutDay36.Name = "tableLayoutDay36";
        tableLayoutDay36.RowCount = 2;
        tableLayoutDay36.RowStyles.Add(new System.Windows.Forms.RowStyle());
        tableLayoutDay36.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
        tableLayoutDay36.Size = new System.Drawing.Size(74, 64);
        tableLayoutDay36.TabIndex = 38;
        //
        // dayCell36
        //
        dayCell36.AutoScroll = true;
        dayCell36.ColumnCount = 2;
        dayCell36.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
        dayCell36.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        dayCell36.Dock = System.Windows.Forms.DockStyle.Fill;
        dayCell36.Location = new System.Drawing.Point(3, 16);
        dayCell36.Name = "dayCell36";
        dayCell36.RowCount = 1;
        dayCell36.RowStyles.Add(new System.Windows.Forms.RowStyle());
        dayCell36.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 47F));
        dayCell36.Size = new System.Drawing.Size(68, 45);
        dayCell36.TabIndex = 2;
        //
        // lblDay36
        //
        lblDay36.AutoSize = true;
        lblDay36.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        lblDay36.Location = new System.Drawing.Point(3, 0);
        lblDay36.Name = "lblDay36";
        lblDay36.Size = new System.Drawing.Size(14, 13);
        lblDay36.TabIndex = 0;
        lblDay36.Text = "1";
        //
        // tableLayoutDay35
        //
        tableLayoutDay35.ColumnCount = 1;
        tableLayoutDay35.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
        tableLayoutDay35.Controls.Add(dayCell35, 0, 1);
        tableLayoutDay35.Controls.Add(lblDay35, 0, 0);
        tableLayoutDay35.Dock = System.Windows.Forms.DockStyle.Fill;
        tableLayoutDay35.Location = new System.Drawing.Point(2, 366);
        tableLayoutDay35.Margin = new System.Windows.Forms.Padding(1);
        tableLayoutDay35.Name = "tableLayoutDay35";
        tableLayoutDay35.RowCount = 2;
        tableLayoutDay35.RowStyles.Add(new System.Windows.Forms.RowStyle());
        tableLayoutDay35.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
        tableLayoutDay35.Size = new System.Drawing.Size(74, 64);
        tableLayoutDay35.TabIndex = 42;
        //
        // dayCell35
        //
        dayCell35.AutoScroll = true;
        dayCell35.ColumnCount = 2;
        dayCell35.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
        dayCell35.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        dayCell35.Dock = System.Windows.Forms.DockStyle.Fill;
        dayCell35.Location = new System.Drawing.Point(3, 16);
        dayCell35.Name = "dayCell35";
        dayCell35.RowCount = 1;
        dayCell35.RowStyles.Add(new System.Windows.Forms.RowStyle());
        dayCell35.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 47F));
        dayCell35.Size = new System.Drawing.Size(68, 45);
        dayCell35.TabIndex = 2;
        //
        // lblDay35
        //
        lblDay35.AutoSize = true;
        lblDay35.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        lblDay35.Location = new System.Drawing.Point(3, 0);
        lblDay35.Name = "lblDay35";
        lblDay35.Size = new System.Drawing.Size(14, 13);
        lblDay35.TabIndex = 0;
        lblDay35.Text = "1";
        //
        // tableLayoutDay34
        //
        tableLayoutDay34.ColumnCount = 1;
        tableLayoutDay34.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
        tableLayoutDay34.Controls.Add(dayCell34, 0, 1);
        tableLayoutDay34.Controls.Add(lblDay34, 0, 0);
        tableLayoutDay34.Dock = System.Windows.Forms.DockStyle.Fill;
        tableLayoutDay34.Location = new System.Drawing.Point(464, 302);
        tableLayoutDay34.Margin = new System.Windows.Forms.Padding(1);
        tableLayoutDay34.Name = "tableLayoutDay34";
        tableLayoutDay34.RowCount = 2;
        tableLayoutDay34.RowStyles.Add(new System.Windows.Forms.RowStyle());
        tableLayoutDay34.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
        tableLayoutDay34.Size = new System.Drawing.Size(74, 61);
        tableLayoutDay34.TabIndex = 35;
        //
        // dayCell34
        //
        dayCell34.AutoScroll = true;
        dayCell34.ColumnCount = 2;
        dayCell34.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
        dayCell34.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        dayCell34.Dock = System.Windows.Forms.DockStyle.Fill;
        dayCell34.Location = new System.Drawing.Point(3, 16);
        dayCell34.Name = "dayCell34";
        dayCell34.RowCount = 1;
        dayCell34.RowStyles.Add(new System.Windows.Forms.RowStyle());
        dayCell34.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 44F));
        dayCell34.Size = new System.Drawing.Size(68, 42);
        dayCell34.TabIndex = 2;
        //
        // lblDay34
        //
        lblDay34.AutoSize = true;
        lblDay34.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        lblDay34.Location = new System.Drawing.Point(3, 0);
        lblDay34.Name = "lblDay34";
        lblDay34.Size = new System.Drawing.Size(14, 13);
        lblDay34.TabIndex = 0;
        lblDay34.Text = "1";
        //
        // tableLayoutDay33
        //
        tableLayoutDay33.ColumnCount = 1;
        tableLayoutDay33.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
        tableLayoutDay33.Controls.Add(dayCell33, 0, 1);
        tableLayoutDay33.Controls.Add(lblDay33, 0, 0);
        tableLayoutDay33.Dock = System.Windows.Forms.DockStyle.Fill;
        tableLayoutDay33.Location = new System.Drawing.Point(387, 302);
        tableLayoutDay33.Margin = new System.Windows.Forms.Padding(1);
        tableLayoutDay33.Name = "tableLayoutDay33";
        tableLayoutDay33.RowCount = 2;
        tableLayoutDay33.RowStyles.Add(new System.Windows.Forms.RowStyle());
        tableLayoutDay33.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
        tableLayoutDay33.Size = new System.Drawing.Size(74, 61);
        tableLayoutDay33.TabIndex = 34;
        //
        // dayCell33
        //
        dayCell33.AutoScroll = true;
        dayCell33.ColumnCount = 2;
        dayCell33.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
        dayCell33.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        dayCell33.Dock = System.Windows.Forms.DockStyle.Fill;
        dayCell33.Location = new System.Drawing.Point(3, 16);
        dayCell33.Name = "dayCell33";
        dayCell33.RowCount = 1;
        dayCell33.RowStyles.Add(new System.Windows.Forms.RowStyle());
        dayCell33.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 44F));
        dayCell33.Size = new System.Drawing.Size(68, 42);
        dayCell33.TabIndex = 2;
        //
        // lblDay33
        //
        lblDay33.AutoSize = true;
        lblDay33.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        lblDay33.Location = new System.Drawing.Point(3, 0);
        lblDay33.Name = "lblDay33";
        lblDay33.Size = new System.Drawing.Size(14, 13);
        lblDay33.TabIndex = 0;
        lblDay33.Text = "1";
        //
        // tableLayoutDay32
        //
        tableLayoutDay32.ColumnCount = 1;
        tableLayoutDay32.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
        tableLayoutDay32.Controls.Add(dayCell32, 0, 1);
        tableLayoutDay32.Controls.Add(lblDay32, 0, 0);
        tableLayoutDay32.Dock = System.Windows.Forms.DockStyle.Fill;
        tableLayoutDay32.Location = new System.Drawing.Point(310, 302);
        tableLayoutDay32.Margin = new System.Windows.Forms.Padding(1);
        tableLayoutDay32.Name = "tableLayoutDay32";
        tableLayoutDay32.RowCount = 2;
        tableLayoutDay32.RowStyles.Add(new System.Windows.Forms.RowStyle());
        tableLayoutDay32.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
        tableLayoutDay32.Size = new System.Drawing.Size(74, 61);
        tableLayoutDay32.TabIndex = 33;
        //
        // dayCell32
        //
        dayCell32.AutoScroll = true;
        dayCell32.ColumnCount = 2;
        dayCell32.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
        dayCell32.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        dayCell32.Dock = System.Windows.Forms.DockStyle.Fill;
        dayCell32.Location = new System.Drawing.Point(3, 16);
        dayCell32.Name = "dayCell32";
        dayCell32.RowCount = 1;
        dayCell32.RowStyles.Add(new System.Windows.Forms.RowStyle());
        dayCell32.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 44F));
        dayCell32.Size = new System.Drawing.Size(68, 42);
        dayCell32.TabIndex = 2;
        //
        // lblDay32
        //
        lblDay32.AutoSize = true;
        lblDay32.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        lblDay32.Location = new System.Drawing.Point(3, 0);
        lblDay32.Name = "lblDay32";
        lblDay32.Size = new System.Drawing.Size(14, 13);
        lblDay32.TabIndex = 0;
        lblDay32.Text = "1";
        //
        // tableLayoutDay31
        //
        tableLayoutDay31.ColumnCount = 1;
        tableLayoutDay31.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
        tableLayoutDay31.Controls.Add(dayCell31, 0, 1);
        tableLayoutDay31.Controls.Add(lblDay31, 0, 0);
        tableLayoutDay31.Dock = System.Windows.Forms.DockStyle.Fill;
        tableLayoutDay31.Location = new System.Drawing.Point(233, 302);
        tableLayoutDay31.Margin = new System.Windows.Forms.Padding(1);
        tableLayoutDay31.Name = "tableLayoutDay31";
        tableLayoutDay31.RowCount = 2;
        tableLayoutDay31.RowStyles.Add(new System.Windows.Forms.RowStyle());
        tableLayoutDay31.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
        tableLayoutDay31.Size = new System.Drawing.Size(74, 61);
        tableLayoutDay31.TabIndex = 32;
        //
        // dayCell31
        //
        dayCell31.AutoScroll = true;
        dayCell31.ColumnCount = 2;
        dayCell31.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
        dayCell31.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        dayCell31.Dock = System.Windows.Forms.DockStyle.Fill;
        dayCell31.Location = new System.Drawing.Point(3, 16);
        dayCell31.Name = "dayCell31";
        dayCell31.RowCount = 1;
        dayCell31.RowStyles.Add(new System.Windows.Forms.RowStyle());
        dayCell31.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 44F));
        dayCell31.Size = new System.Drawing.Size(68, 42);
        dayCell31.TabIndex = 2;
        //
        // lblDay31
        //
        lblDay31.AutoSize = true;
        lblDay31.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        lblDay31.Location = new System.Drawing.Point(3, 0);
        lblDay31.Name = "lblDay31";
        lblDay31.Size = new System.Drawing.Size(14, 13);
        lblDay31.TabIndex = 0;
        lblDay31.Text = "1";
        //
        // tableLayoutDay30
        //
        tableLayoutDay30.ColumnCount = 1;
        tableLayoutDay30.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
        tableLayoutDay30.Controls.Add(dayCell30, 0, 1);
        tableLayoutDay30.Controls.Add(lblDay30, 0, 0);
        tableLayoutDay30.Dock = System.Windows.Forms.DockStyle.Fill;
        tableLayoutDay30.Location = new System.Drawing.Point(156, 302);
        tableLayoutDay30.Margin = new System.Windows.Forms.Padding(1);
        tableLayoutDay30.Name = "tableLayoutDay30";
        tableLayoutDay30.RowCount = 2;
        tableLayoutDay30.RowStyles.Add(new System.Windows.Forms.RowStyle());
        tableLayoutDay30.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
        tableLayoutDay30.Size = new System.Drawing.Size(74, 61);
        tableLayoutDay30.TabIndex = 31;
        //
        // dayCell30
        //
        dayCell30.AutoScroll = true;
        dayCell30.ColumnCount = 2;
        dayCell30.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
        dayCell30.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        dayCell30.Dock = System.Windows.Forms.DockStyle.Fill;
        dayCell30.Location = new System.Drawing.Point(3, 16);
        dayCell30.Name = "dayCell30";
        dayCell30.RowCount = 1;
        dayCell30.RowStyles.Add(new System.Windows.Forms.RowStyle());
        dayCell30.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 44F));
        dayCell30.Size = new System.Drawing.Size(68, 42);
        dayCell30.TabIndex = 2;
        //
        // lblDay30
        //
        lblDay30.AutoSize = true;
        lblDay30.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        lblDay30.Location = new System.Drawing.Point(3, 0);
        lblDay30.Name = "lblDay30";
        lblDay30.Size = new System.Drawing.Size(14, 13);
        lblDay30.TabIndex = 0;
        lblDay30.Text = "1";
        //
        // tableLayoutDay29
        //
        tableLayoutDay29.ColumnCount = 1;
        tableLayoutDay29.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
        tableLayoutDay29.Controls.Add(dayCell29, 0, 1);
        tableLayoutDay29.Controls.Add(lblDay29, 0, 0);
        tableLayoutDay29.Dock = System.Windows.Forms.DockStyle.Fill;
        tableLayoutDay29.Location = new System.Drawing.Point(79, 302);
        tableLayoutDay29.Margin = new System.Windows.Forms.Padding(1);
        tableLayoutDay29.Name = "tableLayoutDay29";
        tableLayoutDay29.RowCount = 2;
        tableLayoutDay29.RowStyles.Add(new System.Windows.Forms.RowStyle());
        tableLayoutDay29.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
        tableLayoutDay29.Size = new System.Drawing.Size(74, 61);
        tableLayoutDay29.TabIndex = 30;
        //
        // dayCell29
        //
        dayCell29.AutoScroll = true;
        dayCell29.ColumnCount = 2;
        dayCell29.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
        dayCell29.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        dayCell29.Dock = System.Windows.Forms.DockStyle.Fill;
        dayCell29.Location = new System.Drawing.Point(3, 16);
        dayCell29.Name = "dayCell29";
        dayCell29.RowCount = 1;
        dayCell29.RowStyles.Add(new System.Windows.Forms.RowStyle());
        dayCell29.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 44F));
        dayCell29.Size = new System.Drawing.Size(68, 42);
        dayCell29.TabIndex = 2;
        //
        // lblDay29
        //
        lblDay29.AutoSize = true;
        lblDay29.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        lblDay29.Location = new System.Drawing.Point(3, 0);
        lblDay29.Name = "lblDay29";
        lblDay29.Size = new System.Drawing.Size(14, 13);
        lblDay29.TabIndex = 0;
        lblDay29.Text = "1";
        //
        // tableLayoutDay28
        //
        tableLayoutDay28.ColumnCount = 1;
        tableLayoutDay28.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
        tableLayoutDay28.Controls.Add(dayCell28, 0, 1);
        tableLayoutDay28.Controls.Add(lblDay28, 0, 0);
        tableLayoutDay28.Dock = System.Windows.Forms.DockStyle.Fill;
        tableLayoutDay28.Location = new System.Drawing.Point(2, 302);
        tableLayoutDay28.Margin = new System.Windows.Forms.Padding(1);
        tableLayoutDay28.Name = "tableLayoutDay28";
        tableLayoutDay28.RowCount = 2;
        tableLayoutDay28.RowStyles.Add(new System.Windows.Forms.RowStyle());
        tableLayoutDay28.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
        tableLayoutDay28.Size = new System.Drawing.Size(74, 61);
        tableLayoutDay28.TabIndex = 29;
        //
        // dayCell28
        //
        dayCell28.AutoScroll = true;
        dayCell28.ColumnCount = 2;
        dayCell28.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
        dayCell28.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        dayCell28.Dock = System.Windows.Forms.DockStyle.Fill;
        dayCell28.Location = new System.Drawing.Point(3, 16);
        dayCell28.Name = "dayCell28";
        dayCell28.RowCount = 1;
        dayCell28.RowStyles.Add(new System.Windows.Forms.RowStyle());
        dayCell28.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 44F));
        dayCell28.Size = new System.Drawing.Size(68, 42);
        dayCell28.TabIndex = 2;
        //
        // lblDay28
        //
        lblDay28.AutoSize = true;
        lblDay28.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        lblDay28.Location = new System.Drawing.Point(3, 0);
        lblDay28.Name = "lblDay28";
        lblDay28.Size = new System.Drawing.Size(14, 13);
        lblDay28.TabIndex = 0;
        lblDay28.Text = "1";
        //
        // tableLayoutDay27
        //
        tableLayoutDay27.ColumnCount = 1;
        tableLayoutDay27.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
        tableLayoutDay27.Controls.Add(dayCell27, 0, 1);
        tableLayoutDay27.Controls.Add(lblDay27, 0, 0);
        tableLayoutDay27.Dock = System.Windows.Forms.DockStyle.Fill;
        tableLayoutDay27.Location = new System.Drawing.Point(464, 238);
        tableLayoutDay27.Margin = new System.Windows.Forms.Padding(1);
        tableLayoutDay27.Name = "tableLayoutDay27";
        tableLayoutDay27.RowCount = 2;
        tableLayoutDay27.RowStyles.Add(new System.Windows.Forms.RowStyle());
        tableLayoutDay27.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
        tableLayoutDay27.Size = new System.Drawing.Size(74, 61);
        tableLayoutDay27.TabIndex = 28;
        //
        // dayCell27
        //
        dayCell27.AutoScroll = true;
        dayCell27.ColumnCount = 2;
        dayCell27.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
        dayCell27.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        dayCell27.Dock = System.Windows.Forms.DockStyle.Fill;
        dayCell27.Location = new System.Drawing.Point(3, 16);
        dayCell27.Name = "dayCell27";
        dayCell27.RowCount = 1;
        dayCell27.RowStyles.Add(new System.Windows.Forms.RowStyle());
        dayCell27.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 44F));
        dayCell27.Size = new System.Drawing.Size(68, 42);
        dayCell27.TabIndex = 2;
        //
        // lblDay27
        //
        lblDay27.AutoSize = true;
        lblDay27.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        lblDay27.Location = new System.Drawing.Point(3, 0);
        lblDay27.Name = "lblDay27";
        lblDay27.Size = new System.Drawing.Size(14, 13);
        lblDay27.TabIndex = 0;
        lblDay27.Text = "1";
        //
        // tableLayoutDay26
        //
        tableLayoutDay26.ColumnCount = 1;
        tableLayoutDay26.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
        tableLayoutDay26.Controls.Add(dayCell26, 0, 1);
        tableLayoutDay26.Controls.Add(lblDay26, 0, 0);
        tableLayoutDay26.Dock = System.Windows.Forms.DockStyle.Fill;
        tableLayoutDay26.Location = new System.Drawing.Point(387, 238);
        tableLayoutDay26.Margin = new System.Windows.Forms.Padding(1);
        tableLayoutDay26.Name = "tableLayoutDay26";
        tableLayoutDay26.RowCount = 2;
        tableLayoutDay26.RowStyles.Add(new System.Windows.Forms.RowStyle());
        tableLayoutDay26.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
        tableLayoutDay26.Size = new System.Drawing.Size(74, 61);
        tableLayoutDay26.TabIndex = 27;
        //
        // dayCell26
        //
        dayCell26.AutoScroll = true;
        dayCell26.ColumnCount = 2;
        dayCell26.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
        dayCell26.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        dayCell26.Dock = System.Windows.Forms.DockStyle.Fill;
        dayCell26.Location = new System.Drawing.Point(3, 16);
        dayCell26.Name = "dayCell26";
        dayCell26.RowCount = 1;
        dayCell26.RowStyles.Add(new System.Windows.Forms.RowStyle());
        dayCell26.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 44F));
        dayCell26.Size = new System.Drawing.Size(68, 42);
        dayCell26.TabIndex = 2;
        //
        // lblDay26
        //
        lblDay26.AutoSize = true;
        lblDay26.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        lblDay26.Location = new System.Drawing.Point(3, 0);
        lblDay26.Name = "lblDay26";
        lblDay26.Size = new System.Drawing.Size(14, 13);
        lblDay26.TabIndex = 0;
        lblDay26.Text = "1";
        //
        // tableLayoutDay25
        //
        tableLayoutDay25.ColumnCount = 1;
        tableLayoutDay25.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
        tableLayoutDay25.Controls.Add(dayCell25, 0, 1);
        tableLayoutDay25.Controls.Add(lblDay25, 0, 0);
        tableLayoutDay25.Dock = System.Windows.Forms.DockStyle.Fill;
        tableLayoutDay25.Location = new System.Drawing.Point(310, 238);
        tableLayoutDay25.Margin = new System.Windows.Forms.Padding(1);
        tableLayoutDay25.Name = "tableLayoutDay25";
        tableLayoutDay25.RowCount = 2;
        tableLayoutDay25.RowStyles.Add(new System.Windows.Forms.RowStyle());
        tableLayoutDay25.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
        tableLayoutDay25.Size = new System.Drawing.Size(74, 61);
        tableLayoutDay25.TabIndex = 26;
        //
        // dayCell25
        //
        dayCell25.AutoScroll = true;
        dayCell25.ColumnCount = 2;
        dayCell25.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
        dayCell25.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        dayCell25.Dock = System.Windows.Forms.DockStyle.Fill;
        dayCell25.Location = new System.Drawing.Point(3, 16);
        dayCell25.Name = "dayCell25";
        dayCell25.RowCount = 1;
        dayCell25.RowStyles.Add(new System.Windows.Forms.RowStyle());
        dayCell25.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 44F));
        dayCell25.Size = new System.Drawing.Size(68, 42);
        dayCell25.TabIndex = 2;
        //
        // lblDay25
        //
        lblDay25.AutoSize = true;
        lblDay25.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        lblDay25.Location = new System.Drawing.Point(3, 0);
        lblDay25.Name = "lblDay25";
        lblDay25.Size = new System.Drawing.Size(14, 13);
        lblDay25.TabIndex = 0;
        lblDay25.Text = "1";
        //
        // tableLayoutDay24
        //
        tableLayoutDay24.ColumnCount = 1;
        tableLayoutDay24.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
        tableLayoutDay24.Controls.Add(dayCell24, 0, 1);
        tableLayoutDay24.Controls.Add(lblDay24, 0, 0);
        tableLayoutDay24.Dock = System.Windows.Forms.DockStyle.Fill;
        tableLayoutDay24.Location = new System.Drawing.Point(233, 238);
        tableLayoutDay24.Margin = new System.Windows.Forms.Padding(1);
        tableLayoutDay24.Name = "tableLayoutDay24";
        tableLayoutDay24.RowCount = 2;
        tableLayoutDay24.RowStyles.Add(new System.Windows.Forms.RowStyle());
        tableLayoutDay24.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
        tableLayoutDay24.Size = new System.Drawing.Size(74, 61);
        tableLayoutDay24.TabIndex = 25;
        //
        // dayCell24
        //
        dayCell24.AutoScroll = true;
        dayCell24.ColumnCount = 2;
        dayCell24.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
        dayCell24.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        dayCell24.Dock = System.Windows.Forms.DockStyle.Fill;
        dayCell24.Location = new System.Drawing.Point(3, 16);
        dayCell24.Name = "dayCell24";
        dayCell24.RowCount = 1;
        dayCell24.RowStyles.Add(new System.Windows.Forms.RowStyle());
        dayCell24.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 44F));
        dayCell24.Size = new System.Drawing.Size(68, 42);
        dayCell24.TabIndex = 2;
        //
        // lblDay24
        //
        lblDay24.AutoSize = true;
        lblDay24.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        lblDay24.Location = new System.Drawing.Point(3, 0);
        lblDay24.Name = "lblDay24";
        lblDay24.Size = new System.Drawing.Size(14, 13);
        lblDay24.TabIndex = 0;
        lblDay24.Text = "1";
        //
        // tableLayoutDay23
        //
        tableLayoutDay23.ColumnCount = 1;
        tableLayoutDay23.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
        tableLayoutDay23.Controls.Add(dayCell23, 0, 1);
        tableLayoutDay23.Controls.Add(lblDay23, 0, 0);
        tableLayoutDay23.Dock = System.Windows.Forms.DockStyle.Fill;
        tableLayoutDay23.Location = new System.Drawing.Point(156, 238);
        tableLayoutDay23.Margin = new System.Windows.Forms.Padding(1);
        tableLayoutDay23.Name = "tableLayoutDay23";
        tableLayoutDay23.RowCount = 2;
        tableLayoutDay23.RowStyles.Add(new System.Windows.Forms.RowStyle());
        tableLayoutDay23.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
        tableLayoutDay23.Size = new System.Drawing.Size(74, 61);
        tableLayoutDay23.TabIndex = 24;
        //
        // dayCell23
        //
        dayCell23.AutoScroll = true;
        dayCell23.ColumnCount = 2;
        dayCell23.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
        dayCell23.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        dayCell23.Dock = System.Windows.Forms.DockStyle.Fill;
        dayCell23.Location = new System.Drawing.Point(3, 16);
        dayCell23.Name = "dayCell23";
        dayCell23.RowCount = 1;
        dayCell23.RowStyles.Add(new System.Windows.Forms.RowStyle());
        dayCell23.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 44F));
        dayCell23.Size = new System.Drawing.Size(68, 42);
        dayCell23.TabIndex = 2;
        //
        // lblDay23
        //
        lblDay23.AutoSize = true;
        lblDay23.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        lblDay23.Location = new System.Drawing.Point(3, 0);
        lblDay23.Name = "lblDay23";
        lblDay23.Size = new System.Drawing.Size(14, 13);
        lblDay23.TabIndex = 0;
        lblDay23.Text = "1";
        //
        // tableLayoutDay22
        //
        tableLayoutDay22.ColumnCount = 1;
        tableLayoutDay22.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
        tableLayoutDay22.Controls.Add(dayCell22, 0, 1);
        tableLayoutDay22.Controls.Add(lblDay22, 0, 0);
        tableLayoutDay22.Dock = System.Windows.Forms.DockStyle.Fill;
        tableLayoutDay22.Location = new System.Drawing.Point(79, 238);
        tableLayoutDay22.Margin = new System.Windows.Forms.Padding(1);
        tableLayoutDay22.Name = "tableLayoutDay22";
        tableLayoutDay22.RowCount = 2;
        tableLayoutDay22.RowStyles.Add(new System.Windows.Forms.RowStyle());
        tableLayoutDay22.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
        tableLayoutDay22.Size = new System.Drawing.Size(74, 61);
        tableLayoutDay22.TabIndex = 23;
        //
        // dayCell22
        //
        dayCell22.AutoScroll = true;
        dayCell22.ColumnCount = 2;
        dayCell22.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
        dayCell22.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        dayCell22.Dock = System.Windows.Forms.DockStyle.Fill;
        dayCell22.Location = new System.Drawing.Point(3, 16);
        dayCell22.Name = "dayCell22";
        dayCell22.RowCount = 1;
        dayCell22.RowStyles.Add(new System.Windows.Forms.RowStyle());
        dayCell22.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 44F));
        dayCell22.Size = new System.Drawing.Size(68, 42);
        dayCell22.TabIndex = 2;
        //
        // lblDay22
        //
        lblDay22.AutoSize = true;
        lblDay22.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        lblDay22.Location = new System.Drawing.Point(3, 0);
        lblDay22.Name = "lblDay22";
        lblDay22.Size = new System.Drawing.Size(14, 13);
        lblDay22.TabIndex = 0;
        lblDay22.Text = "1";
        //
        // tableLayoutDay21
        //
        tableLayoutDay21.ColumnCount = 1;
        tableLayoutDay21.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
        tableLayoutDay21.Controls.Add(dayCell21, 0, 1);
        tableLayoutDay21.Controls.Add(lblDay21, 0, 0);
        tableLayoutDay21.Dock = System.Windows.Forms.DockStyle.Fill;
        tableLayoutDay21.Location = new System.Drawing.Point(2, 238);
        tableLayoutDay21.Margin = new System.Windows.Forms.Padding(1);
        tableLayoutDay21.Name = "tableLayoutDay21";
        tableLayoutDay21.RowCount = 2;
        tableLayoutDay21.RowStyles.Add(new System.Windows.Forms.RowStyle());
        tableLayoutDay21.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
        tableLayoutDay21.Size = new System.Drawing.Size(74, 61);
        tableLayoutDay21.TabIndex = 22;
        //
        // dayCell21
        //
        dayCell21.AutoScroll = true;
        dayCell21.ColumnCount = 2;
        dayCell21.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
        dayCell21.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        dayCell21.Dock = System.Windows.Forms.DockStyle.Fill;
        dayCell21.Location = new System.Drawing.Point(3, 16);
        dayCell21.Name = "dayCell21";
        dayCell21.RowCount = 1;
        dayCell21.RowStyles.Add(new System.Windows.Forms.RowStyle());
        dayCell21.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 44F));
        dayCell21.Size = new System.Drawing.Size(68, 42);
        dayCell21.TabIndex = 2;
        //
        // lblDay21
        //
        lblDay21.AutoSize = true;
        lblDay21.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        lblDay21.Location = new System.Drawing.Point(3, 0);
        lblDay21.Name = "lblDay21";
        lblDay21.Size = new System.Drawing.Size(14, 13);
        lblDay21.TabIndex = 0;
        lblDay21.Text = "1";
        //
        // tableLayoutDay20
        //
        tableLayoutDay20.ColumnCount = 1;
        tableLayoutDay20.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
        tableLayoutDay20.Controls.Add(dayCell20, 0, 1);
        tableLayoutDay20.Controls.Add(lblDay20, 0, 0);
        tableLayoutDay20.Dock = System.Windows.Forms.DockStyle.Fill;
        tableLayoutDay20.Location = new System.Drawing.Point(464, 174);
        tableLayoutDay20.Margin = new System.Windows.Forms.Padding(1);
        tableLayoutDay20.Name = "tableLayoutDay20";
        tableLayoutDay20.RowCount = 2;
        tableLayoutDay20.RowStyles.Add(new System.Windows.Forms.RowStyle());
        tableLayoutDay20.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
        tableLayoutDay20.Size = new System.Drawing.Size(74, 61);
        tableLayoutDay20.TabIndex = 21;
        //
        // dayCell20
        //
        dayCell20.AutoScroll = true;
        dayCell20.ColumnCount = 2;
        dayCell20.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
        dayCell20.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        dayCell20.Dock = System.Windows.Forms.DockStyle.Fill;
        dayCell20.Location = new System.Drawing.Point(3, 16);
        dayCell20.Name = "dayCell20";
        dayCell20.RowCount = 1;
        dayCell20.RowStyles.Add(new System.Windows.Forms.RowStyle());
        dayCell20.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 44F));
        dayCell20.Size = new System.Drawing.Size(68, 42);
        dayCell20.TabIndex = 2;
        //
        // lblDay20
        //
        lblDay20.AutoSize = true;
        lblDay20.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        lblDay20.Location = new System.Drawing.Point(3, 0);
        lblDay20.Name = "lblDay20";
        lblDay20.Size = new System.Drawing.Size(14, 13);
        lblDay20.TabIndex = 0;
        lblDay20.Text = "1";
        //
        // tableLayoutDay19
        //
        tableLayoutDay19.ColumnCount = 1;
        tableLayoutDay19.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
        tableLayoutDay19.Controls.Add(dayCell19, 0, 1);
        tableLayoutDay19.Controls.Add(lblDay19, 0, 0);
        tableLayoutDay19.Dock = System.Windows.Forms.DockStyle.Fill;
        tableLayoutDay19.Location = new System.Drawing.Point(387, 174);
        tableLayoutDay19.Margin = new System.Windows.Forms.Padding(1);
        tableLayoutDay19.Name = "tableLayoutDay19";
        tableLayoutDay19.RowCount = 2;
        tableLayoutDay19.RowStyles.Add(new System.Windows.Forms.RowStyle());
        tableLayoutDay19.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
        tableLayoutDay19.Size = new System.Drawing.Size(74, 61);
        tableLayoutDay19.TabIndex = 20;
        //
        // dayCell19
        //
        dayCell19.AutoScroll = true;
        dayCell19.ColumnCount = 2;
        dayCell19.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
        dayCell19.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        dayCell19.Dock = System.Windows.Forms.DockStyle.Fill;
        dayCell19.Location = new System.Drawing.Point(3, 16);
        dayCell19.Name = "dayCell19";
        dayCell19.RowCount = 1;
        dayCell19.RowStyles.Add(new System.Windows.Forms.RowStyle());
        dayCell19.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 44F));
        dayCell19.Size = new System.Drawing.Size(68, 42);
        dayCell19.TabIndex = 2;
        //
        // lblDay19
        //
        lblDay19.AutoSize = true;
        lblDay19.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        lblDay19.Location = new System.Drawing.Point(3, 0);
        lblDay19.Name = "lblDay19";
        lblDay19.Size = new System.Drawing.Size(14, 13);
        lblDay19.TabIndex = 0;
        lblDay19.Text = "1";
        //
        // tableLayoutDay18
        //
        tableLayoutDay18.ColumnCount = 1;
        tableLayoutDay18.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
        tableLayoutDay18.Controls.Add(dayCell18, 0, 1);
        tableLayoutDay18.Controls.Add(lblDay18, 0, 0);
        tableLayoutDay18.Dock = System.Windows.Forms.DockStyle.Fill;
        tableLayoutDay18.Location = new System.Drawing.Point(310, 174);
        tableLayoutDay18.Margin = new System.Windows.Forms.Padding(1);
        tableLayoutDay18.Name = "tableLayoutDay18";
        tableLayoutDay18.RowCount = 2;
        tableLayoutDay18.RowStyles.Add(new System.Windows.Forms.RowStyle());
        tableLayoutDay18.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
        tableLayoutDay18.Size = new System.Drawing.Size(74, 61);
        tableLayoutDay18.TabIndex = 19;
        //
        // dayCell18
        //
        dayCell18.AutoScroll = true;
        dayCell18.ColumnCount = 2;
        dayCell18.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
        dayCell18.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        dayCell18.Dock = System.Windows.Forms.DockStyle.Fill;
        dayCell18.Location = new System.Drawing.Point(3, 16);
        dayCell18.Name = "dayCell18";
        dayCell18.RowCount = 1;
        dayCell18.RowStyles.Add(new System.Windows.Forms.RowStyle());
        dayCell18.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 44F));
        dayCell18.Size = new System.Drawing.Size(68, 42);
        dayCell18.TabIndex = 2;
        //
        // lblDay18
        //
        lblDay18.AutoSize = true;
        lblDay18.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        lblDay18.Location = new System.Drawing.Point(3, 0);
        lblDay18.Name = "lblDay18";
        lblDay18.Size = new System.Drawing.Size(14, 13);
        lblDay18.TabIndex = 0;
        lblDay18.Text = "1";
        //
        // tableLayoutDay17
        //
        tableLayoutDay17.ColumnCount = 1;
        tableLayoutDay17.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
        tableLayoutDay17.Controls.Add(dayCell17, 0, 1);
        tableLayoutDay17.Controls.Add(lblDay17, 0, 0);
        tableLayoutDay17.Dock = System.Windows.Forms.DockStyle.Fill;
        tableLayoutDay17.Location = new System.Drawing.Point(233, 174);
        tableLayoutDay17.Margin = new System.Windows.Forms.Padding(1);
        tableLayoutDay17.Name = "tableLayoutDay17";
        tableLayoutDay17.RowCount = 2;
        tableLayoutDay17.RowStyles.Add(new System.Windows.Forms.RowStyle());
        tableLayoutDay17.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
        tableLayoutDay17.Size = new System.Drawing.Size(74, 61);
        tableLayoutDay17.TabIndex = 18;
        //
        // dayCell17
        //
        dayCell17.AutoScroll = true;
        dayCell17.ColumnCount = 2;
        dayCell17.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
        dayCell17.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        dayCell17.Dock = System.Windows.Forms.DockStyle.Fill;
        dayCell17.Location = new System.Drawing.Point(3, 16);
        dayCell17.Name = "dayCell17";
        dayCell17.RowCount = 1;
        dayCell17.RowStyles.Add(new System.Windows.Forms.RowStyle());
        dayCell17.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 44F));
        dayCell17.Size = new System.Drawing.Size(68, 42);
        dayCell17.TabIndex = 2;
        //
        // lblDay17
        //
        lblDay17.AutoSize = true;
        lblDay17.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        lblDay17.Location = new System.Drawing.Point(3, 0);
        lblDay17.Name = "lblDay17";
        lblDay17.Size = new System.Drawing.Size(14, 13);
        lblDay17.TabIndex = 0;
        lblDay17.Text = "1";
        //
        // tableLayoutDay16
        //
        tableLayoutDay16.ColumnCount = 1;
        tableLayoutDay16.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
        tableLayoutDay16.Controls.Add(dayCell16, 0, 1);
        tableLayoutDay16.Controls.Add(lblDay16, 0, 0);
        tableLayoutDay16.Dock = System.Windows.Forms.DockStyle.Fill;
        tableLayoutDay16.Location = new System.Drawing.Point(156, 174);
        tableLayoutDay16.Margin = new System.Windows.Forms.Padding(1);
        tableLayoutDay16.Name = "tableLayoutDay16";
        tableLayoutDay16.RowCount = 2;
        tableLayoutDay16.RowStyles.Add(new System.Windows.Forms.RowStyle());
        tableLayoutDay16.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
        tableLayoutDay16.Size = new System.Drawing.Size(74, 61);
        tableLayoutDay16.TabIndex = 17;
        //
        // dayCell16
        //
        dayCell16.AutoScroll = true;
        dayCell16.ColumnCount = 2;
        dayCell16.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
        dayCell16.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        dayCell16.Dock = System.Windows.Forms.DockStyle.Fill;
        dayCell16.Location = new System.Drawing.Point(3, 16);
        dayCell16.Name = "dayCell16";
        dayCell16.RowCount = 1;
        dayCell16.RowStyles.Add(new System.Windows.Forms.RowStyle());
        dayCell16.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 44F));
        dayCell16.Size = new System.Drawing.Size(68, 42);
        dayCell16.TabIndex = 2;
        //
        // lblDay16
        //
        lblDay16.AutoSize = true;
        lblDay16.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        lblDay16.Location = new System.Drawing.Point(3, 0);
        lblDay16.Name = "lblDay16";
        lblDay16.Size = new System.Drawing.Size(14, 13);
        lblDay16.TabIndex = 0;
        lblDay16.Text = "1";
        //
        // tableLayoutDay15
        //
        tableLayoutDay15.ColumnCount = 1;
        tableLayoutDay15.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
        tableLayoutDay15.Controls.Add(dayCell15, 0, 1);
        tableLayoutDay15.Controls.Add(lblDay15, 0, 0);
        tableLayoutDay15.Dock = System.Windows.Forms.DockStyle.Fill;
        tableLayoutDay15.Location = new System.Drawing.Point(79, 174);
        tableLayoutDay15.Margin = new System.Windows.Forms.Padding(1);
        tableLayoutDay15.Name = "tableLayoutDay15";
        tableLayoutDay15.RowCount = 2;
        tableLayoutDay15.RowStyles.Add(new System.Windows.Forms.RowStyle());
        tableLayoutDay15.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
        tableLayoutDay15.Size = new System.Drawing.Size(74, 61);
        tableLayoutDay15.TabIndex = 16;
        //
        // dayCell15
        //
        dayCell15.AutoScroll = true;
        dayCell15.ColumnCount = 2;
        dayCell15.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
        dayCell15.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        dayCell15.Dock = System.Windows.Forms.DockStyle.Fill;
        dayCell15.Location = new System.Drawing.Point(3, 16);
        dayCell15.Name = "dayCell15";
        dayCell15.RowCount = 1;
        dayCell15.RowStyles.Add(new System.Windows.Forms.RowStyle());
        dayCell15.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 44F));
        dayCell15.Size = new System.Drawing.Size(68, 42);
        dayCell15.TabIndex = 2;
        //
        // lblDay15
        //
        lblDay15.AutoSize = true;
        lblDay15.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        lblDay15.Location = new System.Drawing.Point(3, 0);
        lblDay15.Name = "lblDay15";
        lblDay15.Size = new System.Drawing.Size(14, 13);
        lblDay15.TabIndex = 0;
        lblDay15.Text = "1";
        //
        // tableLayoutDay14
        //
        tableLayoutDay14.ColumnCount = 1;
        tableLayoutDay14.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
        tableLayoutDay14.Controls.Add(dayCell14, 0, 1);
        tableLayoutDay14.Controls.Add(lblDay14, 0, 0);
        tableLayoutDay14.Dock = System.Windows.Forms.DockStyle.Fill;
        tableLayoutDay14.Location = new System.Drawing.Point(2, 174);
        tableLayoutDay14.Margin = new System.Windows.Forms.Padding(1);
        tableLayoutDay14.Name = "tableLayoutDay14";
        tableLayoutDay14.RowCount = 2;
        tableLayoutDay14.RowStyles.Add(new System.Windows.Forms.RowStyle());
        tableLayoutDay14.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
        tableLayoutDay14.Size = new System.Drawing.Size(74, 61);
        tableLayoutDay14.TabIndex = 15;
        //
        // dayCell14
        //
        dayCell14.AutoScroll = true;
        dayCell14.ColumnCount = 2;
        dayCell14.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
        dayCell14.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        dayCell14.Dock = System.Windows.Forms.DockStyle.Fill;
        dayCell14.Location = new System.Drawing.Point(3, 16);
        dayCell14.Name = "dayCell14";
        dayCell14.RowCount = 1;
        dayCell14.RowStyles.Add(new System.Windows.Forms.RowStyle());
        dayCell14.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 44F));
        dayCell14.Size = new System.Drawing.Size(68, 42);
        dayCell14.TabIndex = 2;
        //
        // lblDay14
        //
        lblDay14.AutoSize = true;
        lblDay14.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        lblDay14.Location = new System.Drawing.Point(3, 0);
        lblDay14.Name = "lblDay14";
        lblDay14.Size = new System.Drawing.Size(14, 13);
        lblDay14.TabIndex = 0;
        lblDay14.Text = "1";
        //
        // tableLayoutDay13
        //
        tableLayoutDay13.ColumnCount = 1;
        tableLayoutDay13.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
        tableLayoutDay13.Controls.Add(dayCell13, 0, 1);
        tableLayoutDay13.Controls.Add(lblDay13, 0, 0);
        tableLayoutDay13.Dock = System.Windows.Forms.DockStyle.Fill;
        tableLayoutDay13.Location = new System.Drawing.Point(464, 110);
        tableLayoutDay13.Margin = new System.Windows.Forms.Padding(1);
        tableLayoutDay13.Name = "tableLayoutDay13";
        tableLayoutDay13.RowCount = 2;
        tableLayoutDay13.RowStyles.Add(new System.Windows.Forms.RowStyle());
        tableLayoutDay13.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
        tableLayoutDay13.Size = new System.Drawing.Size(74, 61);
        tableLayoutDay13.TabIndex = 14;
        //
        // dayCell13
        //
        dayCell13.AutoScroll = true;
        dayCell13.ColumnCount = 2;
        dayCell13.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
        dayCell13.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        dayCell13.Dock = System.Windows.Forms.DockStyle.Fill;
        dayCell13.Location = new System.Drawing.Point(3, 16);
        dayCell13.Name = "dayCell13";
        dayCell13.RowCount = 1;
        dayCell13.RowStyles.Add(new System.Windows.Forms.RowStyle());
        dayCell13.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 44F));
        dayCell13.Size = new System.Drawing.Size(68, 42);
        dayCell13.TabIndex = 2;
        //
        // lblDay13
        //
        lblDay13.AutoSize = true;
        lblDay13.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        lblDay13.Location = new System.Drawing.Point(3, 0);
        lblDay13.Name = "lblDay13";
        lblDay13.Size = new System.Drawing.Size(14, 13);
        lblDay13.TabIndex = 0;
        lblDay13.Text = "1";
        //
        // tableLayoutDay12
        //
        tableLayoutDay12.ColumnCount = 1;
        tableLayoutDay12.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
        tableLayoutDay12.Controls.Add(dayCell12, 0, 1);
        tableLayoutDay12.Controls.Add(lblDay12, 0, 0);
        tableLayoutDay12.Dock = System.Windows.Forms.DockStyle.Fill;
        tableLayoutDay12.Location = new System.Drawing.Point(387, 110);
        tableLayoutDay12.Margin = new System.Windows.Forms.Padding(1);
        tableLayoutDay12.Name = "tableLayoutDay12";
        tableLayoutDay12.RowCount = 2;
        tableLayoutDay12.RowStyles.Add(new System.Windows.Forms.RowStyle());
        tableLayoutDay12.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
        tableLayoutDay12.Size = new System.Drawing.Size(74, 61);
        tableLayoutDay12.TabIndex = 13;
        //
        // dayCell12
        //
        dayCell12.AutoScroll = true;
        dayCell12.ColumnCount = 2;
        dayCell12.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
        dayCell12.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        dayCell12.Dock = System.Windows.Forms.DockStyle.Fill;
        dayCell12.Location = new System.Drawing.Point(3, 16);
        dayCell12.Name = "dayCell12";
        dayCell12.RowCount = 1;
        dayCell12.RowStyles.Add(new System.Windows.Forms.RowStyle());
        dayCell12.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 44F));
        dayCell12.Size = new System.Drawing.Size(68, 42);
        dayCell12.TabIndex = 2;
        //
        // lblDay12
        //
        lblDay12.AutoSize = true;
        lblDay12.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        lblDay12.Location = new System.Drawing.Point(3, 0);
        lblDay12.Name = "lblDay12";
        lblDay12.Size = new System.Drawing.Size(14, 13);
        lblDay12.TabIndex = 0;
        lblDay12.Text = "1";
        //
        // tableLayoutDay11
        //
        tableLayoutDay11.ColumnCount = 1;
        tableLayoutDay11.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
        tableLayoutDay11.Controls.Add(dayCell11, 0, 1);
        tableLayoutDay11.Controls.Add(lblDay11, 0, 0);
        tableLayoutDay11.Dock = System.Windows.Forms.DockStyle.Fill;
        tableLayoutDay11.Location = new System.Drawing.Point(310, 110);
        tableLayoutDay11.Margin = new System.Windows.Forms.Padding(1);
        tableLayoutDay11.Name = "tableLayoutDay11";
        tableLayoutDay11.RowCount = 2;
        tableLayoutDay11.RowStyles.Add(new System.Windows.Forms.RowStyle());
        tableLayoutDay11.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
        tableLayoutDay11.Size = new System.Drawing.Size(74, 61);
        tableLayoutDay11.TabIndex = 12;
        //
        // dayCell11
        //
        dayCell11.AutoScroll = true;
        dayCell11.ColumnCount = 2;
        dayCell11.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
        dayCell11.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        dayCell11.Dock = System.Windows.Forms.DockStyle.Fill;
        dayCell11.Location = new System.Drawing.Point(3, 16);
        dayCell11.Name = "dayCell11";
        dayCell11.RowCount = 1;
        dayCell11.RowStyles.Add(new System.Windows.Forms.RowStyle());
        dayCell11.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 44F));
        dayCell11.Size = new System.Drawing.Size(68, 42);
        dayCell11.TabIndex = 2;
        //
        // lblDay11
        //
        lblDay11.AutoSize = true;
        lblDay11.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        lblDay11.Location = new System.Drawing.Point(3, 0);
        lblDay11.Name = "lblDay11";
        lblDay11.Size = new System.Drawing.Size(14, 13);
        lblDay11.TabIndex = 0;
        lblDay11.Text = "1";
        //
        // tableLayoutDay10
        //
        tableLayoutDay10.ColumnCount = 1;
        tableLayoutDay10.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
        tableLayoutDay10.Controls.Add(dayCell10, 0, 1);
        tableLayoutDay10.Controls.Add(lblDay10, 0, 0);
        tableLayoutDay10.Dock = System.Windows.Forms.DockStyle.Fill;
        tableLayoutDay10.Location = new System.Drawing.Point(233, 110);
        tableLayoutDay10.Margin = new System.Windows.Forms.Padding(1);
        tableLayoutDay10.Name = "tableLayoutDay10";
        tableLayoutDay10.RowCount = 2;
        tableLayoutDay10.RowStyles.Add(new System.Windows.Forms.RowStyle());
        tableLayoutDay10.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
        tableLayoutDay10.Size = new System.Drawing.Size(74, 61);
        tableLayoutDay10.TabIndex = 11;
        //
        // dayCell10
        //
        dayCell10.AutoScroll = true;
        dayCell10.ColumnCount = 2;
        dayCell10.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
        dayCell10.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        dayCell10.Dock = System.Windows.Forms.DockStyle.Fill;
        dayCell10.Location = new System.Drawing.Point(3, 16);
        dayCell10.Name = "dayCell10";
        dayCell10.RowCount = 1;
        dayCell10.RowStyles.Add(new System.Windows.Forms.RowStyle());
        dayCell10.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 44F));
        dayCell10.Size = new System.Drawing.Size(68, 42);
        dayCell10.TabIndex = 2;
        //
        // lblDay10
        //
        lblDay10.AutoSize = true;
        lblDay10.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        lblDay10.Location = new System.Drawing.Point(3, 0);
        lblDay10.Name = "lblDay10";
        lblDay10.Size = new System.Drawing.Size(14, 13);
        lblDay10.TabIndex = 0;
        lblDay10.Text = "1";
        //
        // tableLayoutDay9
        //
        tableLayoutDay9.ColumnCount = 1;
        tableLayoutDay9.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
        tableLayoutDay9.Controls.Add(dayCell9, 0, 1);
        tableLayoutDay9.Controls.Add(lblDay9, 0, 0);
        tableLayoutDay9.Dock = System.Windows.Forms.DockStyle.Fill;
        tableLayoutDay9.Location = new System.Drawing.Point(156, 110);
        tableLayoutDay9.Margin = new System.Windows.Forms.Padding(1);
        tableLayoutDay9.Name = "tableLayoutDay9";
        tableLayoutDay9.RowCount = 2;
        tableLayoutDay9.RowStyles.Add(new System.Windows.Forms.RowStyle());
        tableLayoutDay9.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
        tableLayoutDay9.Size = new System.Drawing.Size(74, 61);
        tableLayoutDay9.TabIndex = 10;
        //
        // dayCell9
        //
        dayCell9.AutoScroll = true;
        dayCell9.ColumnCount = 2;
        dayCell9.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
        dayCell9.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        dayCell9.Dock = System.Windows.Forms.DockStyle.Fill;
        dayCell9.Location = new System.Drawing.Point(3, 16);
        dayCell9.Name = "dayCell9";
        dayCell9.RowCount = 1;
        dayCell9.RowStyles.Add(new System.Windows.Forms.RowStyle());
        dayCell9.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 44F));
        dayCell9.Size = new System.Drawing.Size(68, 42);
        dayCell9.TabIndex = 2;
        //
        // lblDay9
        //
        lblDay9.AutoSize = true;
        lblDay9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        lblDay9.Location = new System.Drawing.Point(3, 0);
        lblDay9.Name = "lblDay9";
        lblDay9.Size = new System.Drawing.Size(14, 13);
        lblDay9.TabIndex = 0;
        lblDay9.Text = "1";
        //
        // tableLayoutDay8
        //
        tableLayoutDay8.ColumnCount = 1;
        tableLayoutDay8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
        tableLayoutDay8.Controls.Add(dayCell8, 0, 1);
        tableLayoutDay8.Controls.Add(lblDay8, 0, 0);
        tableLayoutDay8.Dock = System.Windows.Forms.DockStyle.Fill;
        tableLayoutDay8.Location = new System.Drawing.Point(79, 110);
        tableLayoutDay8.Margin = new System.Windows.Forms.Padding(1);
        tableLayoutDay8.Name = "tableLayoutDay8";
        tableLayoutDay8.RowCount = 2;
        tableLayoutDay8.RowStyles.Add(new System.Windows.Forms.RowStyle());
        tableLayoutDay8.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
        tableLayoutDay8.Size = new System.Drawing.Size(74, 61);
        tableLayoutDay8.TabIndex = 9;
        //
        // dayCell8
        //
        dayCell8.AutoScroll = true;
        dayCell8.ColumnCount = 2;
        dayCell8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
        dayCell8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        dayCell8.Dock = System.Windows.Forms.DockStyle.Fill;
        dayCell8.Location = new System.Drawing.Point(3, 16);
        dayCell8.Name = "dayCell8";
        dayCell8.RowCount = 1;
        dayCell8.RowStyles.Add(new System.Windows.Forms.RowStyle());
        dayCell8.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 44F));
        dayCell8.Size = new System.Drawing.Size(68, 42);
        dayCell8.TabIndex = 2;
        //
        // lblDay8
        //
        lblDay8.AutoSize = true;
        lblDay8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        lblDay8.Location = new System.Drawing.Point(3, 0);
        lblDay8.Name = "lblDay8";
        lblDay8.Size = new System.Drawing.Size(14, 13);
        lblDay8.TabIndex = 0;
        lblDay8.Text = "1";
        //
        // tableLayoutDay7
        //
        tableLayoutDay7.ColumnCount = 1;
        tableLayoutDay7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
        tableLayoutDay7.Controls.Add(dayCell7, 0, 1);
        tableLayoutDay7.Controls.Add(lblDay7, 0, 0);
        tableLayoutDay7.Dock = System.Windows.Forms.DockStyle.Fill;
        tableLayoutDay7.Location = new System.Drawing.Point(2, 110);
        tableLayoutDay7.Margin = new System.Windows.Forms.Padding(1);
        tableLayoutDay7.Name = "tableLayoutDay7";
        tableLayoutDay7.RowCount = 2;
        tableLayoutDay7.RowStyles.Add(new System.Windows.Forms.RowStyle());
        tableLayoutDay7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
        tableLayoutDay7.Size = new System.Drawing.Size(74, 61);
        tableLayoutDay7.TabIndex = 8;
        //
        // dayCell7
        //
        dayCell7.AutoScroll = true;
        dayCell7.ColumnCount = 2;
        dayCell7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
        dayCell7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        dayCell7.Dock = System.Windows.Forms.DockStyle.Fill;
        dayCell7.Location = new System.Drawing.Point(3, 16);
        dayCell7.Name = "dayCell7";
        dayCell7.RowCount = 1;
        dayCell7.RowStyles.Add(new System.Windows.Forms.RowStyle());
        dayCell7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 44F));
        dayCell7.Size = new System.Drawing.Size(68, 42);
        dayCell7.TabIndex = 2;
        //
        // lblDay7
        //
        lblDay7.AutoSize = true;
        lblDay7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        lblDay7.Location = new System.Drawing.Point(3, 0);
        lblDay7.Name = "lblDay7";
        lblDay7.Size = new System.Drawing.Size(14, 13);
        lblDay7.TabIndex = 0;
        lblDay7.Text = "1";
        //
        // tableLayoutDay6
        //
        tableLayoutDay6.ColumnCount = 1;
        tableLayoutDay6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
        tableLayoutDay6.Controls.Add(dayCell6, 0, 1);
        tableLayoutDay6.Controls.Add(lblDay6, 0, 0);
        tableLayoutDay6.Dock = System.Windows.Forms.DockStyle.Fill;
        tableLayoutDay6.Location = new System.Drawing.Point(464, 46);
        tableLayoutDay6.Margin = new System.Windows.Forms.Padding(1);
        tableLayoutDay6.Name = "tableLayoutDay6";
        tableLayoutDay6.RowCount = 2;
        tableLayoutDay6.RowStyles.Add(new System.Windows.Forms.RowStyle());
        tableLayoutDay6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
        tableLayoutDay6.Size = new System.Drawing.Size(74, 61);
        tableLayoutDay6.TabIndex = 7;
        //
        // dayCell6
        //
        dayCell6.AutoScroll = true;
        dayCell6.ColumnCount = 2;
        dayCell6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
        dayCell6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        dayCell6.Dock = System.Windows.Forms.DockStyle.Fill;
        dayCell6.Location = new System.Drawing.Point(3, 16);
        dayCell6.Name = "dayCell6";
        dayCell6.RowCount = 1;
        dayCell6.RowStyles.Add(new System.Windows.Forms.RowStyle());
        dayCell6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 44F));
        dayCell6.Size = new System.Drawing.Size(68, 42);
        dayCell6.TabIndex = 2;
        //
        // lblDay6
        //
        lblDay6.AutoSize = true;
        lblDay6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        lblDay6.Location = new System.Drawing.Point(3, 0);
        lblDay6.Name = "lblDay6";
        lblDay6.Size = new System.Drawing.Size(14, 13);
        lblDay6.TabIndex = 0;
        lblDay6.Text = "1";
        //
        // tableLayoutDay5
        //
        tableLayoutDay5.ColumnCount = 1;
        tableLayoutDay5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
        tableLayoutDay5.Controls.Add(dayCell5, 0, 1);
        tableLayoutDay5.Controls.Add(lblDay5, 0, 0);
        tableLayoutDay5.Dock = System.Windows.Forms.DockStyle.Fill;
        tableLayoutDay5.Location = new System.Drawing.Point(387, 46);
        tableLayoutDay5.Margin = new System.Windows.Forms.Padding(1);
        tableLayoutDay5.Name = "tableLayoutDay5";
        tableLayoutDay5.RowCount = 2;
        tableLayoutDay5.RowStyles.Add(new System.Windows.Forms.RowStyle());
        tableLayoutDay5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
        tableLayoutDay5.Size = new System.Drawing.Size(74, 61);
        tableLayoutDay5.TabIndex = 6;
        //
        // dayCell5
        //
        dayCell5.AutoScroll = true;
        dayCell5.ColumnCount = 2;
        dayCell5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
        dayCell5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        dayCell5.Dock = System.Windows.Forms.DockStyle.Fill;
        dayCell5.Location = new System.Drawing.Point(3, 16);
        dayCell5.Name = "dayCell5";
        dayCell5.RowCount = 1;
        dayCell5.RowStyles.Add(new System.Windows.Forms.RowStyle());
        dayCell5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 44F));
        dayCell5.Size = new System.Drawing.Size(68, 42);
        dayCell5.TabIndex = 2;
        //
        // lblDay5
        //
        lblDay5.AutoSize = true;
        lblDay5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        lblDay5.Location = new System.Drawing.Point(3, 0);
        lblDay5.Name = "lblDay5";
        lblDay5.Size = new System.Drawing.Size(14, 13);
        lblDay5.TabIndex = 0;
        lblDay5.Text = "1";
        //
        // tableLayoutDay4
        //
        tableLayoutDay4.ColumnCount = 1;
        tableLayoutDay4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
        tableLayoutDay4.Controls.Add(dayCell4, 0, 1);
        tableLayoutDay4.Controls.Add(lblDay4, 0, 0);
        tableLayoutDay4.Dock = System.Windows.Forms.DockStyle.Fill;
        tableLayoutDay4.Location = new System.Drawing.Point(310, 46);
        tableLayoutDay4.Margin = new System.Windows.Forms.Padding(1);
        tableLayoutDay4.Name = "tableLayoutDay4";
        tableLayoutDay4.RowCount = 2;
        tableLayoutDay4.RowStyles.Add(new System.Windows.Forms.RowStyle());
        tableLayoutDay4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
        tableLayoutDay4.Size = new System.Drawing.Size(74, 61);
        tableLayoutDay4.TabIndex = 5;
        //
        // dayCell4
        //
        dayCell4.AutoScroll = true;
        dayCell4.ColumnCount = 2;
        dayCell4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
        dayCell4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        dayCell4.Dock = System.Windows.Forms.DockStyle.Fill;
        dayCell4.Location = new System.Drawing.Point(3, 16);
        dayCell4.Name = "dayCell4";
        dayCell4.RowCount = 1;
        dayCell4.RowStyles.Add(new System.Windows.Forms.RowStyle());
        dayCell4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 44F));
        dayCell4.Size = new System.Drawing.Size(68, 42);
        dayCell4.TabIndex = 2;
        //
        // lblDay4
        //
        lblDay4.AutoSize = true;
        lblDay4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        lblDay4.Location = new System.Drawing.Point(3, 0);
        lblDay4.Name = "lblDay4";
        lblDay4.Size = new System.Drawing.Size(14, 13);
        lblDay4.TabIndex = 0;
        lblDay4.Text = "1";
        //
        // tableLayoutDay3
        //
        tableLayoutDay3.ColumnCount = 1;
        tableLayoutDay3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
        tableLayoutDay3.Controls.Add(dayCell3, 0, 1);
        tableLayoutDay3.Controls.Add(lblDay3, 0, 0);
        tableLayoutDay3.Dock = System.Windows.Forms.DockStyle.Fill;
        tableLayoutDay3.Location = new System.Drawing.Point(233, 46);
        tableLayoutDay3.Margin = new System.Windows.Forms.Padding(1);
        tableLayoutDay3.Name = "tableLayoutDay3";
        tableLayoutDay3.RowCount = 2;
        tableLayoutDay3.RowStyles.Add(new System.Windows.Forms.RowStyle());
        tableLayoutDay3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
        tableLayoutDay3.Size = new System.Drawing.Size(74, 61);
        tableLayoutDay3.TabIndex = 4;
        //
        // dayCell3
        //
        dayCell3.AutoScroll = true;
        dayCell3.ColumnCount = 2;
        dayCell3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
        dayCell3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        dayCell3.Dock = System.Windows.Forms.DockStyle.Fill;
        dayCell3.Location = new System.Drawing.Point(3, 16);
        dayCell3.Name = "dayCell3";
        dayCell3.RowCount = 1;
        dayCell3.RowStyles.Add(new System.Windows.Forms.RowStyle());
        dayCell3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 44F));
        dayCell3.Size = new System.Drawing.Size(68, 42);
        dayCell3.TabIndex = 2;
        //
        // lblDay3
        //
        lblDay3.AutoSize = true;
        lblDay3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        lblDay3.Location = new System.Drawing.Point(3, 0);
        lblDay3.Name = "lblDay3";
        lblDay3.Size = new System.Drawing.Size(14, 13);
        lblDay3.TabIndex = 0;
        lblDay3.Text = "1";
        //
        // tableLayoutDay2
        //
        tableLayoutDay2.ColumnCount = 1;
        tableLayoutDay2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
        tableLayoutDay2.Controls.Add(dayCell2, 0, 1);
        tableLayoutDay2.Controls.Add(lblDay2, 0, 0);
        tableLayoutDay2.Dock = System.Windows.Forms.DockStyle.Fill;
        tableLayoutDay2.Location = new System.Drawing.Point(156, 46);
        tableLayoutDay2.Margin = new System.Windows.Forms.Padding(1);
        tableLayoutDay2.Name = "tableLayoutDay2";
        tableLayoutDay2.RowCount = 2;
        tableLayoutDay2.RowStyles.Add(new System.Windows.Forms.RowStyle());
        tableLayoutDay2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
        tableLayoutDay2.Size = new System.Drawing.Size(74, 61);
        tableLayoutDay2.TabIndex = 3;
        //
        // dayCell2
        //
        dayCell2.AutoScroll = true;
        dayCell2.ColumnCount = 2;
        dayCell2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
        dayCell2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        dayCell2.Dock = System.Windows.Forms.DockStyle.Fill;
        dayCell2.Location = new System.Drawing.Point(3, 16);
        dayCell2.Name = "dayCell2";
        dayCell2.RowCount = 1;
        dayCell2.RowStyles.Add(new System.Windows.Forms.RowStyle());
        dayCell2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 44F));
        dayCell2.Size = new System.Drawing.Size(68, 42);
        dayCell2.TabIndex = 2;
        //
        // lblDay2
        //
        lblDay2.AutoSize = true;
        lblDay2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        lblDay2.Location = new System.Drawing.Point(3, 0);
        lblDay2.Name = "lblDay2";
        lblDay2.Size = new System.Drawing.Size(14, 13);
        lblDay2.TabIndex = 0;
        lblDay2.Text = "1";
        //
        // tableLayoutDay1
        //
        tableLayoutDay1.ColumnCount = 1;
        tableLayoutDay1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
        tableLayoutDay1.Controls.Add(dayCell1, 0, 1);
        tableLayoutDay1.Controls.Add(lblDay1, 0, 0);
        tableLayoutDay1.Dock = System.Windows.Forms.DockStyle.Fill;
        tableLayoutDay1.Location = new System.Drawing.Point(79, 46);
        tableLayoutDay1.Margin = new System.Windows.Forms.Padding(1);
        tableLayoutDay1.Name = "tableLayoutDay1";
        tableLayoutDay1.RowCount = 2;
        tableLayoutDay1.RowStyles.Add(new System.Windows.Forms.RowStyle());
        tableLayoutDay1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
        tableLayoutDay1.Size = new System.Drawing.Size(74, 61);
        tableLayoutDay1.TabIndex = 2;
        //
        // dayCell1
        //
        dayCell1.AutoScroll = true;
        dayCell1.ColumnCount = 2;
        dayCell1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
        dayCell1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        dayCell1.Dock = System.Windows.Forms.DockStyle.Fill;
        dayCell1.Location = new System.Drawing.Point(3, 16);
        dayCell1.Name = "dayCell1";
        dayCell1.RowCount = 1;
        dayCell1.RowStyles.Add(new System.Windows.Forms.RowStyle());
        dayCell1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 44F));
        dayCell1.Size = new System.Drawing.Size(68, 42);
        dayCell1.TabIndex = 2;
        //
        // lblDay1
        //
        lblDay1.AutoSize = true;
        lblDay1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        lblDay1.Location = new System.Drawing.Point(3, 0);
        lblDay1.Name = "lblDay1";
        lblDay1.Size = new System.Drawing.Size(14, 13);
        lblDay1.TabIndex = 0;
        lblDay1.Text = "1";
        //
        // tableLayoutDay0
        //
        tableLayoutDay0.ColumnCount = 1;
        tableLayoutDay0.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
        tableLayoutDay0.Controls.Add(lblDay0, 0, 0);
        tableLayoutDay0.Controls.Add(dayCell0, 0, 1);
        tableLayoutDay0.Dock = System.Windows.Forms.DockStyle.Fill;
        tableLayoutDay0.Location = new System.Drawing.Point(2, 46);
        tableLayoutDay0.Margin = new System.Windows.Forms.Padding(1);
        tableLayoutDay0.Name = "tableLayoutDay0";
        tableLayoutDay0.RowCount = 2;
        tableLayoutDay0.RowStyles.Add(new System.Windows.Forms.RowStyle());
        tableLayoutDay0.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
        tableLayoutDay0.Size = new System.Drawing.Size(74, 61);
        tableLayoutDay0.TabIndex = 1;
        //
        // lblDay0
        //
        lblDay0.AutoSize = true;
        lblDay0.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        lblDay0.Location = new System.Drawing.Point(3, 0);
        lblDay0.Name = "lblDay0";
        lblDay0.Size = new System.Drawing.Size(14, 13);
        lblDay0.TabIndex = 0;
        lblDay0.Text = "1";
        //
        // dayCell0
        //
        dayCell0.AutoScroll = true;
        dayCell0.ColumnCount = 2;
        dayCell0.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
        dayCell0.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        dayCell0.Dock = System.Windows.Forms.DockStyle.Fill;
        dayCell0.Location = new System.Drawing.Point(3, 16);
        dayCell0.Name = "dayCell0";
        dayCell0.RowCount = 1;
        dayCell0.RowStyles.Add(new System.Windows.Forms.RowStyle());
        dayCell0.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 44F));
        dayCell0.Size = new System.Drawing.Size(68, 42);
        dayCell0.TabIndex = 1;
        //
        // lblDayOfWeek3
        //
        lblDayOfWeek3.Anchor = System.Windows.Forms.AnchorStyles.None;
        lblDayOfWeek3.AutoSize = true;
        lblDayOfWeek3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        lblDayOfWeek3.Location = new System.Drawing.Point(255, 31);
        lblDayOfWeek3.Name = "lblDayOfWeek3";
        lblDayOfWeek3.Size = new System.Drawing.Size(29, 13);
        lblDayOfWeek3.TabIndex = 0;
        lblDayOfWeek3.Text = "Day";
        //
        // lblDayOfWeek4
        //
        lblDayOfWeek4.Anchor = System.Windows.Forms.AnchorStyles.None;
        lblDayOfWeek4.AutoSize = true;
        lblDayOfWeek4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        lblDayOfWeek4.Location = new System.Drawing.Point(332, 31);
        lblDayOfWeek4.Name = "lblDayOfWeek4";
        lblDayOfWeek4.Size = new System.Drawing.Size(29, 13);
        lblDayOfWeek4.TabIndex = 0;
        lblDayOfWeek4.Text = "Day";
        //
        // lblDayOfWeek5
        //
        lblDayOfWeek5.Anchor = System.Windows.Forms.AnchorStyles.None;
        lblDayOfWeek5.AutoSize = true;
        lblDayOfWeek5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        lblDayOfWeek5.Location = new System.Drawing.Point(409, 31);
        lblDayOfWeek5.Name = "lblDayOfWeek5";
        lblDayOfWeek5.Size = new System.Drawing.Size(29, 13);
        lblDayOfWeek5.TabIndex = 0;
        lblDayOfWeek5.Text = "Day";
        //
        // lblDayOfWeek6
        //
        lblDayOfWeek6.Anchor = System.Windows.Forms.AnchorStyles.None;
        lblDayOfWeek6.AutoSize = true;
        lblDayOfWeek6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        lblDayOfWeek6.Location = new System.Drawing.Point(486, 31);
        lblDayOfWeek6.Name = "lblDayOfWeek6";
        lblDayOfWeek6.Size = new System.Drawing.Size(29, 13);
        lblDayOfWeek6.TabIndex = 0;
        lblDayOfWeek6.Text = "Day";
        //
        // lblDayOfWeek2
        //
        lblDayOfWeek2.Anchor = System.Windows.Forms.AnchorStyles.None;
        lblDayOfWeek2.AutoSize = true;
        lblDayOfWeek2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        lblDayOfWeek2.Location = new System.Drawing.Point(178, 31);
        lblDayOfWeek2.Name = "lblDayOfWeek2";
        lblDayOfWeek2.Size = new System.Drawing.Size(29, 13);
        lblDayOfWeek2.TabIndex = 0;
        lblDayOfWeek2.Text = "Day";
        //
        // lblDayOfWeek1
        //
        lblDayOfWeek1.Anchor = System.Windows.Forms.AnchorStyles.None;
        lblDayOfWeek1.AutoSize = true;
        lblDayOfWeek1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        lblDayOfWeek1.Location = new System.Drawing.Point(101, 31);
        lblDayOfWeek1.Name = "lblDayOfWeek1";
        lblDayOfWeek1.Size = new System.Drawing.Size(29, 13);
        lblDayOfWeek1.TabIndex = 0;
        lblDayOfWeek1.Text = "Day";
        //
        // lblDayOfWeek0
        //
        lblDayOfWeek0.Anchor = System.Windows.Forms.AnchorStyles.None;
        lblDayOfWeek0.AutoSize = true;
        lblDayOfWeek0.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        lblDayOfWeek0.Location = new System.Drawing.Point(24, 31);
        lblDayOfWeek0.Name = "lblDayOfWeek0";
        lblDayOfWeek0.Size = new System.Drawing.Size(29, 13);
        lblDayOfWeek0.TabIndex = 0;
        lblDayOfWeek0.Text = "Day";
        //
        // tableLayoutPanel43
        //
        tableLayoutPanel43.AutoSize = true;
        tableLayoutPanel43.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
        tableLayoutPanel43.ColumnCount = 3;
        tableLayoutMain.SetColumnSpan(tableLayoutPanel43, 7);
        tableLayoutPanel43.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        tableLayoutPanel43.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
        tableLayoutPanel43.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        tableLayoutPanel43.Controls.Add(lblMonth, 1, 0);
        tableLayoutPanel43.Controls.Add(btnNext, 2, 0);
        tableLayoutPanel43.Controls.Add(btnPrev, 0, 0);
        tableLayoutPanel43.Dock = System.Windows.Forms.DockStyle.Fill;
        tableLayoutPanel43.Location = new System.Drawing.Point(1, 1);
        tableLayoutPanel43.Margin = new System.Windows.Forms.Padding(0);
        tableLayoutPanel43.Name = "tableLayoutPanel43";
        tableLayoutPanel43.RowCount = 1;
        tableLayoutPanel43.RowStyles.Add(new System.Windows.Forms.RowStyle());
        tableLayoutPanel43.Size = new System.Drawing.Size(538, 29);
        tableLayoutPanel43.TabIndex = 43;
        //
        // lblMonth
        //
        lblMonth.Anchor = System.Windows.Forms.AnchorStyles.None;
        lblMonth.AutoSize = true;
        lblMonth.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        lblMonth.Location = new System.Drawing.Point(227, 0);
        lblMonth.Name = "lblMonth";
        lblMonth.Size = new System.Drawing.Size(84, 29);
        lblMonth.TabIndex = 0;
        lblMonth.Text = "Month";
        //
        // btnNext
        //
        btnNext.Anchor = System.Windows.Forms.AnchorStyles.Right;
        btnNext.AutoSize = true;
        btnNext.BackColor = System.Drawing.SystemColors.Control;
        btnNext.Location = new System.Drawing.Point(460, 3);
        btnNext.Name = "btnNext";
        btnNext.Size = new System.Drawing.Size(75, 23);
        btnNext.TabIndex = 1;
        btnNext.Text = "_Next";
        btnNext.UseVisualStyleBackColor = false;
        btnNext.Click += BtnNext_Click;
        //
        // btnPrev
        //
        btnPrev.Anchor = System.Windows.Forms.AnchorStyles.Left;
        btnPrev.AutoSize = true;
        btnPrev.BackColor = System.Drawing.SystemColors.Control;
        btnPrev.Location = new System.Drawing.Point(3, 3);
        btnPrev.Name = "btnPrev";
        btnPrev.Size = new System.Drawing.Size(75, 23);
        btnPrev.TabIndex = 0;
        btnPrev.Text = "_Previous";
        btnPrev.UseVisualStyleBackColor = false;
        btnPrev.Click += BtnPrev_Click;
        //
        // lblTotal
        //
        lblTotal.Anchor = System.Windows.Forms.AnchorStyles.None;
        lblTotal.AutoSize = true;
        lblTotal.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        lblTotal.Location = new System.Drawing.Point(562, 31);
        lblTotal.Name = "lblTotal";
        lblTotal.Size = new System.Drawing.Size(43, 13);
        lblTotal.TabIndex = 44;
        lblTotal.Text = "_Total";
        //
        // lblAverage
        //
        lblAverage.Anchor = System.Windows.Forms.AnchorStyles.None;
        lblAverage.AutoSize = true;
        lblAverage.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        lblAverage.Location = new System.Drawing.Point(632, 31);
        lblAverage.Name = "lblAverage";
        lblAverage.Size = new System.Drawing.Size(61, 13);
        lblAverage.TabIndex = 44;
        lblAverage.Text = "_Average";
        //
        // totalCell1
        //
        totalCell1.AutoScroll = true;
        totalCell1.ColumnCount = 2;
        totalCell1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
        totalCell1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        totalCell1.Dock = System.Windows.Forms.DockStyle.Fill;
        totalCell1.Location = new System.Drawing.Point(549, 112);
        totalCell1.Name = "totalCell1";
        totalCell1.RowCount = 1;
        totalCell1.RowStyles.Add(new System.Windows.Forms.RowStyle());
        totalCell1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 57F));
        totalCell1.Size = new System.Drawing.Size(70, 57);
        totalCell1.TabIndex = 2;
        //
        // totalCell2
        //
        totalCell2.AutoScroll = true;
        totalCell2.ColumnCount = 2;
        totalCell2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
        totalCell2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        totalCell2.Dock = System.Windows.Forms.DockStyle.Fill;
        totalCell2.Location = new System.Drawing.Point(549, 176);
        totalCell2.Name = "totalCell2";
        totalCell2.RowCount = 1;
        totalCell2.RowStyles.Add(new System.Windows.Forms.RowStyle());
        totalCell2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 57F));
        totalCell2.Size = new System.Drawing.Size(70, 57);
        totalCell2.TabIndex = 2;
        //
        // totalCell3
        //
        totalCell3.AutoScroll = true;
        totalCell3.ColumnCount = 2;
        totalCell3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
        totalCell3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        totalCell3.Dock = System.Windows.Forms.DockStyle.Fill;
        totalCell3.Location = new System.Drawing.Point(549, 240);
        totalCell3.Name = "totalCell3";
        totalCell3.RowCount = 1;
        totalCell3.RowStyles.Add(new System.Windows.Forms.RowStyle());
        totalCell3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 57F));
        totalCell3.Size = new System.Drawing.Size(70, 57);
        totalCell3.TabIndex = 2;
        //
        // totalCell4
        //
        totalCell4.AutoScroll = true;
        totalCell4.ColumnCount = 2;
        totalCell4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
        totalCell4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        totalCell4.Dock = System.Windows.Forms.DockStyle.Fill;
        totalCell4.Location = new System.Drawing.Point(549, 304);
        totalCell4.Name = "totalCell4";
        totalCell4.RowCount = 1;
        totalCell4.RowStyles.Add(new System.Windows.Forms.RowStyle());
        totalCell4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 57F));
        totalCell4.Size = new System.Drawing.Size(70, 57);
        totalCell4.TabIndex = 2;
        //
        // totalCell5
        //
        totalCell5.AutoScroll = true;
        totalCell5.ColumnCount = 2;
        totalCell5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
        totalCell5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        totalCell5.Dock = System.Windows.Forms.DockStyle.Fill;
        totalCell5.Location = new System.Drawing.Point(549, 368);
        totalCell5.Name = "totalCell5";
        totalCell5.RowCount = 1;
        totalCell5.RowStyles.Add(new System.Windows.Forms.RowStyle());
        totalCell5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 60F));
        totalCell5.Size = new System.Drawing.Size(70, 60);
        totalCell5.TabIndex = 2;
        //
        // avgCell0
        //
        avgCell0.AutoScroll = true;
        avgCell0.ColumnCount = 2;
        avgCell0.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
        avgCell0.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        avgCell0.Dock = System.Windows.Forms.DockStyle.Fill;
        avgCell0.Location = new System.Drawing.Point(626, 48);
        avgCell0.Name = "avgCell0";
        avgCell0.RowCount = 1;
        avgCell0.RowStyles.Add(new System.Windows.Forms.RowStyle());
        avgCell0.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 57F));
        avgCell0.Size = new System.Drawing.Size(74, 57);
        avgCell0.TabIndex = 2;
        //
        // avgCell1
        //
        avgCell1.AutoScroll = true;
        avgCell1.ColumnCount = 2;
        avgCell1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
        avgCell1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        avgCell1.Dock = System.Windows.Forms.DockStyle.Fill;
        avgCell1.Location = new System.Drawing.Point(626, 112);
        avgCell1.Name = "avgCell1";
        avgCell1.RowCount = 1;
        avgCell1.RowStyles.Add(new System.Windows.Forms.RowStyle());
        avgCell1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 57F));
        avgCell1.Size = new System.Drawing.Size(74, 57);
        avgCell1.TabIndex = 2;
        //
        // avgCell2
        //
        avgCell2.AutoScroll = true;
        avgCell2.ColumnCount = 2;
        avgCell2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
        avgCell2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        avgCell2.Dock = System.Windows.Forms.DockStyle.Fill;
        avgCell2.Location = new System.Drawing.Point(626, 176);
        avgCell2.Name = "avgCell2";
        avgCell2.RowCount = 1;
        avgCell2.RowStyles.Add(new System.Windows.Forms.RowStyle());
        avgCell2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 57F));
        avgCell2.Size = new System.Drawing.Size(74, 57);
        avgCell2.TabIndex = 2;
        //
        // avgCell3
        //
        avgCell3.AutoScroll = true;
        avgCell3.ColumnCount = 2;
        avgCell3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
        avgCell3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        avgCell3.Dock = System.Windows.Forms.DockStyle.Fill;
        avgCell3.Location = new System.Drawing.Point(626, 240);
        avgCell3.Name = "avgCell3";
        avgCell3.RowCount = 1;
        avgCell3.RowStyles.Add(new System.Windows.Forms.RowStyle());
        avgCell3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 57F));
        avgCell3.Size = new System.Drawing.Size(74, 57);
        avgCell3.TabIndex = 2;
        //
        // avgCell4
        //
        avgCell4.AutoScroll = true;
        avgCell4.ColumnCount = 2;
        avgCell4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
        avgCell4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        avgCell4.Dock = System.Windows.Forms.DockStyle.Fill;
        avgCell4.Location = new System.Drawing.Point(626, 304);
        avgCell4.Name = "avgCell4";
        avgCell4.RowCount = 1;
        avgCell4.RowStyles.Add(new System.Windows.Forms.RowStyle());
        avgCell4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 57F));
        avgCell4.Size = new System.Drawing.Size(74, 57);
        avgCell4.TabIndex = 2;
        //
        // avgCell5
        //
        avgCell5.AutoScroll = true;
        avgCell5.ColumnCount = 2;
        avgCell5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
        avgCell5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        avgCell5.Dock = System.Windows.Forms.DockStyle.Fill;
        avgCell5.Location = new System.Drawing.Point(626, 368);
        avgCell5.Name = "avgCell5";
        avgCell5.RowCount = 1;
        avgCell5.RowStyles.Add(new System.Windows.Forms.RowStyle());
        avgCell5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 60F));
        avgCell5.Size = new System.Drawing.Size(74, 60);
        avgCell5.TabIndex = 2;
        //
        // MonthlyReport
        //
        AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        Controls.Add(tableLayoutMain);
        Name = "MonthlyReport";
        Size = new System.Drawing.Size(704, 432);
        Load += MonthlyReport_Load;
        tableLayoutMain.ResumeLayout(false);
        tableLayoutMain.PerformLayout();
        tableLayoutDay41.ResumeLayout(false);
        tableLayoutDay41.PerformLayout();
        tableLayoutDay40.ResumeLayout(false);
        tableLayoutDay40.PerformLayout();
        tableLayoutDay39.ResumeLayout(false);
        tableLayoutDay39.PerformLayout();
        tableLayoutDay38.ResumeLayout(false);
        tableLayoutDay38.PerformLayout();
        tableLayoutDay37.ResumeLayout(false);
        tableLayoutDay37.PerformLayout();
        tableLayoutDay36.ResumeLayout(false);
        tableLayoutDay36.PerformLayout();
        tableLayoutDay35.ResumeLayout(false);
        tableLayoutDay35.PerformLayout();
        tableLayoutDay34.ResumeLayout(false);
        tableLayoutDay34.PerformLayout();
        tableLayoutDay33.ResumeLayout(false);
        tableLayoutDay33.PerformLayout();
        tableLayoutDay32.ResumeLayout(false);
        tableLayoutDay32.PerformLayout();
        tableLayoutDay31.ResumeLayout(false);
        tableLayoutDay31.PerformLayout();
        tableLayoutDay30.ResumeLayout(false);
        tableLayoutDay30.PerformLayout();
        tableLayoutDay29.ResumeLayout(false);
        tableLayoutDay29.PerformLayout();
        tableLayoutDay28.ResumeLayout(false);
        tableLayoutDay28.PerformLayout();
        tableLayoutDay27.ResumeLayout(false);
        tableLayoutDay27.PerformLayout();
        tableLayoutDay26.ResumeLayout(false);
        tableLayoutDay26.PerformLayout();
        tableLayoutDay25.ResumeLayout(false);
        tableLayoutDay25.PerformLayout();
        tableLayoutDay24.ResumeLayout(false);
        tableLayoutDay24.PerformLayout();
        tableLayoutDay23.ResumeLayout(false);
        tableLayoutDay23.PerformLayout();
        tableLayoutDay22.ResumeLayout(false);
        tableLayoutDay22.PerformLayout();
        tableLayoutDay21.ResumeLayout(false);
        tableLayoutDay21.PerformLayout();
        tableLayoutDay20.ResumeLayout(false);
        tableLayoutDay20.PerformLayout();
        tableLayoutDay19.ResumeLayout(false);
        tableLayoutDay19.PerformLayout();
        tableLayoutDay18.ResumeLayout(false);
        tableLayoutDay18.PerformLayout();
        tableLayoutDay17.ResumeLayout(false);
        tableLayoutDay17.PerformLayout();
        tableLayoutDay16.ResumeLayout(false);
        tableLayoutDay16.PerformLayout();
        tableLayoutDay15.ResumeLayout(false);
        tableLayoutDay15.PerformLayout();
        tableLayoutDay14.ResumeLayout(false);
        tableLayoutDay14.PerformLayout();
        tableLayoutDay13.ResumeLayout(false);
        tableLayoutDay13.PerformLayout();
        tableLayoutDay12.ResumeLayout(false);
        tableLayoutDay12.PerformLayout();
        tableLayoutDay11.ResumeLayout(false);
        tableLayoutDay11.PerformLayout();
        tableLayoutDay10.ResumeLayout(false);
        tableLayoutDay10.PerformLayout();
        tableLayoutDay9.ResumeLayout(false);
        tableLayoutDay9.PerformLayout();
        tableLayoutDay8.ResumeLayout(false);
        tableLayoutDay8.PerformLayout();
        tableLayoutDay7.ResumeLayout(false);
        tableLayoutDay7.PerformLayout();
        tableLayoutDay6.ResumeLayout(false);
        tableLayoutDay6.PerformLayout();
        tableLayoutDay5.ResumeLayout(false);
        tableLayoutDay5.PerformLayout();
        tableLayoutDay4.ResumeLayout(false);
        tableLayoutDay4.PerformLayout();
        tableLayoutDay3.ResumeLayout(false);
        tableLayoutDay3.PerformLayout();
        tableLayoutDay2.ResumeLayout(false);
        tableLayoutDay2.PerformLayout();
        tableLayoutDay1.ResumeLayout(false);
        tableLayoutDay1.PerformLayout();
        tableLayoutDay0.ResumeLayout(false);
        tableLayoutDay0.PerformLayout();
        tableLayoutPanel43.ResumeLayout(false);
        tableLayoutPanel43.PerformLayout();
        ResumeLayout(false);
    }
}
