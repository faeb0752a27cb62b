/*
 * Lets one chosen column of a details-style list be edited in place by double-click, by laying a
 * hidden text box over the clicked cell. The window procedure routes the double-click to
 * LableDoubleClick, which opens the box when the hit cell is in the editable column; Enter or
 * focus loss writes the box text back into that cell. The fields editListViewItem and
 * subItemSelected carry the target cell from opening to commit.
 */
using System;
using Vigil.Gui.Controls;
using System.Windows.Forms;
using System.Drawing;

namespace VIGILClient.DVRsSetup
{
	public class EditableListView : VigilListView
	{
		private ListViewItem editListViewItem = null;
		private int subItemSelected;
		private readonly TextBox editBox = new System.Windows.Forms.TextBox();
		/// <summary>
		/// At -1 no cell can be edited, because a hit sub-item's index is never negative; call
		/// SetEditableColumn first.
		/// </summary>
		private int m_nEditableColumnIndex = -1; 
	
		public EditableListView ()
		{
			Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((Byte)(0)));
			FullRowSelect =true;
			View = System.Windows.Forms.View.Details;
			MouseDown+=new MouseEventHandler(LableMouseDown);
			GridLines = true;

			this.editBox.Size = new Size(0, 0);
			this.editBox.Location=new Point(0,0);
			Controls.AddRange(new System.Windows.Forms.Control[] { this.editBox });
			this.editBox.KeyPress+=new KeyPressEventHandler(this.EditOver);
			this.editBox.LostFocus+=new EventHandler(this.FocusOver);
			this.editBox.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((Byte)(0)));   
			this.editBox.BackColor=Color.LightYellow;
			this.editBox.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.editBox.Hide();
			this.editBox.Text="";			
		}

		#region Edit sub item
		/// <summary>
		/// Enter writes the text and hides the box; Escape only hides it, and this handler writes
		/// nothing on Escape.
		/// </summary>
		private void EditOver(object sender, KeyPressEventArgs e)
		{
			if(editListViewItem!=null)
				if(e.KeyChar==(char)13)
				{
					editListViewItem.SubItems[subItemSelected].Text = editBox.Text;
					editBox.Hide();
				}
			if(e.KeyChar==(char)27)
			{
				editBox.Hide();
			}
		}

		/// <summary>
		/// Leaving the box by clicking elsewhere also commits the typed text into the saved cell.
		/// </summary>
		private void FocusOver(object sender, EventArgs e)
		{
			if(editListViewItem!=null)
				editListViewItem.SubItems[subItemSelected].Text = editBox.Text;
			editBox.Hide();
		}

		public void LableDoubleClick()
		{
			Point pt = this.PointToClient(Control.MousePosition);
			ListViewHitTestInfo info = this.HitTest(pt);
			if (info != null && info.Item != null && info.SubItem != null)
			{
				// For example, after SetEditableColumn(2), a double-click in column 1 returns here
				// without opening the box.
				if (info.Item.SubItems.IndexOf(info.SubItem) != m_nEditableColumnIndex)
					return;
				editListViewItem = info.Item;
				subItemSelected = info.Item.SubItems.IndexOf(info.SubItem);
				editBox.AutoSize=false;
				editBox.Size=new Size(info.SubItem.Bounds.Width,info.SubItem.Bounds.Height);
				editBox.Location=new Point(info.SubItem.Bounds.X,info.SubItem.Bounds.Y);
				editBox.Show();
				editBox.Text = info.SubItem.Text;
				editBox.SelectAll();
				editBox.Focus();
			}
		}

		public void LableMouseDown(object sender, MouseEventArgs e)
		{
			// A mouse press re-targets the row only while no edit is open, so the row saved on
			// Enter or focus loss stays the row the box was opened on.
			if (!editBox.Visible)
				editListViewItem = base.GetItemAt(e.X,e.Y);
		}
		#endregion

		public void SetEditableColumn(int nColumnIndex)
		{
			m_nEditableColumnIndex = nColumnIndex;
		}

		protected override void WndProc(ref Message m)
		{
			switch (m.Msg)
			{
				// The double-click message is not passed to the base procedure, so the list's
				// default double-click handling does not run.
				case (0x0203): //WM_LBUTTONDBLCLK
				  LableDoubleClick();
					break;
				default:
					base.WndProc(ref m);
					break;
			}
		}
	}
}
