/*
 * Small dialog whose OK button returns DialogResult.OK, leaving the public checkbox for the caller
 * to read afterwards; Escape closes it.
 */
using WelviVio.LIB;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ShowGridNumber
{
	public class ShowGridLevelNumOKForm : Form
	{
		private IContainer components = null;

		private Label lblTip;

		private Button btnOK;

		public CheckBox chkShowLink;

		public ShowGridLevelNumOKForm()
		{
			InitializeComponent();
			new HYProcessTools().ShowInTaskbarChange(this);
		}

		/// <summary>
		/// Form-level KeyDown fires even when a child control has focus because InitializeComponent
		/// sets KeyPreview.
		/// </summary>
		private void ShowGridLevelNumOK_KeyDown(object o, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Escape)
			{
				Close();
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
				{components.Dispose();}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			lblTip = new Label();
			btnOK = new Button();
			chkShowLink = new CheckBox();
			SuspendLayout();
			lblTip.AutoSize = true;
			lblTip.Font = new Font("宋体", 9f);
			lblTip.Location = new Point(31, 31);
			lblTip.Name = "Tip";
			lblTip.Size = new Size(92, 17);
			lblTip.TabIndex = 0;
			lblTip.Text = "点击确认后...";
			btnOK.DialogResult = DialogResult.OK;
			btnOK.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
			btnOK.Location = new Point(70, 111);
			btnOK.Name = "OK";
			btnOK.Size = new Size(78, 28);
			btnOK.TabIndex = 1;
			btnOK.Text = "确认";
			btnOK.UseVisualStyleBackColor = true;
			chkShowLink.AutoSize = true;
			chkShowLink.Location = new Point(9, 68);
			chkShowLink.Name = "chkShowLink";
			chkShowLink.Size = new Size(144, 16);
			chkShowLink.TabIndex = 2;
			chkShowLink.Text = "同时显示链接的项目";
			chkShowLink.UseVisualStyleBackColor = true;
			AutoScaleDimensions = new SizeF(6f, 12f);
			AutoScaleMode = AutoScaleMode.Font;
			ClientSize = new Size(158, 149);
			Controls.Add(chkShowLink);
			Controls.Add(btnOK);
			Controls.Add(lblTip);
			KeyPreview = true;
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "ShowGridLevelNumOKForm";
			ShowIcon = false;
			StartPosition = FormStartPosition.CenterScreen;
			Text = "操作";
			KeyDown += new KeyEventHandler(ShowGridLevelNumOK_KeyDown);
			ResumeLayout(false);
			PerformLayout();
		}
	}
}
