using WelviVio.LIB;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace ShowGridNumber
{
	public class ShowGridLevelNumOKForm : Form
	{
		private IContainer layelOKcomponents = null;

		private Label lableText;

		private Button bttnOK;

		public CheckBox chkShowLink;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public ShowGridLevelNumOKForm()
		{
			InitializeComponent();
			new HYProcessTools().ShowInTaskbarChange(this);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ShowGridLevelNumOK_KeyDown(object o, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Escape)
			{
				Close();
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void Dispose(bool disposing)
		{
			if (disposing && layelOKcomponents != null)
				{layelOKcomponents.Dispose();}
			base.Dispose(disposing);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void InitializeComponent()
		{
			lableText = new Label();
			bttnOK = new Button();
			chkShowLink = new CheckBox();
			SuspendLayout();
			lableText.AutoSize = true;
			lableText.Font = new Font("宋体", 9f);
			lableText.Location = new Point(31, 31);
			lableText.Name = "Tip";
			lableText.Size = new Size(92, 17);
			lableText.TabIndex = 0;
			lableText.Text = "点击确认后...";
			bttnOK.DialogResult = DialogResult.OK;
			bttnOK.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
			bttnOK.Location = new Point(70, 111);
			bttnOK.Name = "OK";
			bttnOK.Size = new Size(78, 28);
			bttnOK.TabIndex = 1;
			bttnOK.Text = "确认";
			bttnOK.UseVisualStyleBackColor = true;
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
			Controls.Add(bttnOK);
			Controls.Add(lableText);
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
