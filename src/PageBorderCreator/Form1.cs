/*
 * Runs a fixed-size window that collects an image width, a comma-separated list of border
 * positions, a border color, a background color and three output paths, then passes them to
 * PageBorderCreatorCore to write top, background and bottom border images. Colors are kept only as
 * RRGGBB or RGB hex text in two text boxes. The BorderColor and BgColor properties parse that text
 * on every read and format it on every write, and each write also tints the box through
 * TipBorderColor or TipBgColor. Position text is checked before the core is built. When the sample
 * box is ticked, the same core also writes GIF copies and an HTML page into a fixed folder. The
 * constructor must run InitializeComponent before assigning the colors, since those setters write
 * to the text boxes.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Pelrerio.Tools.PageBorderCreator;


namespace PageBorderCreator
{


	public class Form1 : Form
	{

		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		/// <param name="disposing"> 如果应释放托管资源，为 true；否则为 false。</param>
		protected override void Dispose(bool disposing)
		{
			// Designer components are released only when disposing is true, but the base call must
			// run in both cases so the form's own controls and handle are freed.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}


		#region Windows 窗体设计器生成的代码

		private System.Windows.Forms.Label borderColorLabel;
		private System.Windows.Forms.Button borderColorButton;
		private System.Windows.Forms.Label topBorderFileNameLabel;
		private System.Windows.Forms.TextBox topBorderFileNameTextBox;
		private System.Windows.Forms.ColorDialog colorDialog1;
		private System.Windows.Forms.Label borderColorLeadLabel;
		private System.Windows.Forms.Label bgBorderFileNameLabel;
		private System.Windows.Forms.TextBox bgBorderFileNameTextBox;
		private System.Windows.Forms.Label bottomBorderFileNameLabel;
		private System.Windows.Forms.TextBox bottomBorderFileNameTextBox;
		private System.Windows.Forms.Label borderPositionsLabel;
		private System.Windows.Forms.TextBox borderPositionsTextBox;
		private System.Windows.Forms.Label bgColorLabel;
		private System.Windows.Forms.Button bgColorButton;
		private System.Windows.Forms.Button CreateBorderFilesButton;
		private System.Windows.Forms.GroupBox SaveInfoGroupBox;
		private System.Windows.Forms.Button bottomBorderFileNameButton;
		private System.Windows.Forms.Button bgBorderFileNameButton;
		private System.Windows.Forms.Button topBorderFileNameButton;
		private System.Windows.Forms.GroupBox ParametersGroupBox;


		private System.Windows.Forms.NumericUpDown imgWidthNumericUpDown;
		private System.Windows.Forms.Label imgWidthLabel;
		private System.Windows.Forms.SaveFileDialog saveFileDialog1;
		private System.Windows.Forms.Label bgColorLeadLabel;
		/// <summary>
		/// Read-only multiline help text; its content is loaded from the form's resources rather
		/// than set in code.
		/// </summary>
		private System.Windows.Forms.TextBox textBox1;
		private System.Windows.Forms.CheckBox CreateSampleFileCheckBox;
		/// <summary>
		/// Holds bare hex digits, since the '#' beside it is a separate label; a typed '#' makes
		/// the length check or the digit check fail.
		/// </summary>
		private System.Windows.Forms.TextBox bgColorTextBox;
		private System.Windows.Forms.TextBox borderColorTextBox;
		/// <summary>
		/// 设计器支持所需的方法 - 不要
		/// 使用代码编辑器修改此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
			this.borderColorLabel = new System.Windows.Forms.Label();
			this.borderColorButton = new System.Windows.Forms.Button();
			this.topBorderFileNameLabel = new System.Windows.Forms.Label();
			this.topBorderFileNameTextBox = new System.Windows.Forms.TextBox();
			this.colorDialog1 = new System.Windows.Forms.ColorDialog();
			this.borderColorLeadLabel = new System.Windows.Forms.Label();
			this.bgBorderFileNameLabel = new System.Windows.Forms.Label();
			this.bgBorderFileNameTextBox = new System.Windows.Forms.TextBox();
			this.bottomBorderFileNameLabel = new System.Windows.Forms.Label();
			this.bottomBorderFileNameTextBox = new System.Windows.Forms.TextBox();
			this.borderPositionsLabel = new System.Windows.Forms.Label();
			this.borderPositionsTextBox = new System.Windows.Forms.TextBox();
			this.bgColorLabel = new System.Windows.Forms.Label();
			this.bgColorButton = new System.Windows.Forms.Button();
			this.CreateBorderFilesButton = new System.Windows.Forms.Button();
			this.SaveInfoGroupBox = new System.Windows.Forms.GroupBox();
			this.bottomBorderFileNameButton = new System.Windows.Forms.Button();
			this.bgBorderFileNameButton = new System.Windows.Forms.Button();
			this.topBorderFileNameButton = new System.Windows.Forms.Button();
			this.ParametersGroupBox = new System.Windows.Forms.GroupBox();
			this.bgColorTextBox = new System.Windows.Forms.TextBox();
			this.borderColorTextBox = new System.Windows.Forms.TextBox();
			this.bgColorLeadLabel = new System.Windows.Forms.Label();
			this.imgWidthNumericUpDown = new System.Windows.Forms.NumericUpDown();
			this.imgWidthLabel = new System.Windows.Forms.Label();
			this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
			this.textBox1 = new System.Windows.Forms.TextBox();
			this.CreateSampleFileCheckBox = new System.Windows.Forms.CheckBox();
			this.SaveInfoGroupBox.SuspendLayout();
			this.ParametersGroupBox.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.imgWidthNumericUpDown)).BeginInit();
			this.SuspendLayout();
			// 
			// borderColorLabel
			// 
			this.borderColorLabel.AutoSize = true;
			this.borderColorLabel.Location = new System.Drawing.Point(24, 32);
			this.borderColorLabel.Name = "borderColorLabel";
			this.borderColorLabel.Size = new System.Drawing.Size(59, 12);
			this.borderColorLabel.TabIndex = 0;
			this.borderColorLabel.Text = "边框颜色:";
			// 
			// borderColorButton
			// 
			this.borderColorButton.Location = new System.Drawing.Point(159, 27);
			this.borderColorButton.Name = "borderColorButton";
			this.borderColorButton.Size = new System.Drawing.Size(97, 23);
			this.borderColorButton.TabIndex = 3;
			this.borderColorButton.Text = "选择颜色(&L)...";
			this.borderColorButton.UseVisualStyleBackColor = true;
			this.borderColorButton.Click += new System.EventHandler(this.borderColorButton_Click);
			// 
			// topBorderFileNameLabel
			// 
			this.topBorderFileNameLabel.AutoSize = true;
			this.topBorderFileNameLabel.Location = new System.Drawing.Point(16, 32);
			this.topBorderFileNameLabel.Name = "topBorderFileNameLabel";
			this.topBorderFileNameLabel.Size = new System.Drawing.Size(83, 12);
			this.topBorderFileNameLabel.TabIndex = 0;
			this.topBorderFileNameLabel.Text = "上边框文件名:";
			// 
			// topBorderFileNameTextBox
			// 
			this.topBorderFileNameTextBox.Location = new System.Drawing.Point(109, 28);
			this.topBorderFileNameTextBox.Name = "topBorderFileNameTextBox";
			this.topBorderFileNameTextBox.Size = new System.Drawing.Size(195, 21);
			this.topBorderFileNameTextBox.TabIndex = 1;
			// 
			// borderColorLeadLabel
			// 
			this.borderColorLeadLabel.AutoSize = true;
			this.borderColorLeadLabel.BackColor = System.Drawing.Color.Transparent;
			this.borderColorLeadLabel.Location = new System.Drawing.Point(92, 32);
			this.borderColorLeadLabel.Name = "borderColorLeadLabel";
			this.borderColorLeadLabel.Size = new System.Drawing.Size(11, 12);
			this.borderColorLeadLabel.TabIndex = 1;
			this.borderColorLeadLabel.Text = "#";
			// 
			// bgBorderFileNameLabel
			// 
			this.bgBorderFileNameLabel.AutoSize = true;
			this.bgBorderFileNameLabel.Location = new System.Drawing.Point(4, 73);
			this.bgBorderFileNameLabel.Name = "bgBorderFileNameLabel";
			this.bgBorderFileNameLabel.Size = new System.Drawing.Size(95, 12);
			this.bgBorderFileNameLabel.TabIndex = 3;
			this.bgBorderFileNameLabel.Text = "背景边框文件名:";
			// 
			// bgBorderFileNameTextBox
			// 
			this.bgBorderFileNameTextBox.Location = new System.Drawing.Point(109, 69);
			this.bgBorderFileNameTextBox.Name = "bgBorderFileNameTextBox";
			this.bgBorderFileNameTextBox.Size = new System.Drawing.Size(195, 21);
			this.bgBorderFileNameTextBox.TabIndex = 4;
			// 
			// bottomBorderFileNameLabel
			// 
			this.bottomBorderFileNameLabel.AutoSize = true;
			this.bottomBorderFileNameLabel.Location = new System.Drawing.Point(16, 114);
			this.bottomBorderFileNameLabel.Name = "bottomBorderFileNameLabel";
			this.bottomBorderFileNameLabel.Size = new System.Drawing.Size(83, 12);
			this.bottomBorderFileNameLabel.TabIndex = 6;
			this.bottomBorderFileNameLabel.Text = "下边框文件名:";
			// 
			// bottomBorderFileNameTextBox
			// 
			this.bottomBorderFileNameTextBox.Location = new System.Drawing.Point(109, 110);
			this.bottomBorderFileNameTextBox.Name = "bottomBorderFileNameTextBox";
			this.bottomBorderFileNameTextBox.Size = new System.Drawing.Size(195, 21);
			this.bottomBorderFileNameTextBox.TabIndex = 7;
			// 
			// borderPositionsLabel
			// 
			this.borderPositionsLabel.AutoSize = true;
			this.borderPositionsLabel.Location = new System.Drawing.Point(6, 155);
			this.borderPositionsLabel.Name = "borderPositionsLabel";
			this.borderPositionsLabel.Size = new System.Drawing.Size(77, 12);
			this.borderPositionsLabel.TabIndex = 10;
			this.borderPositionsLabel.Text = "边框位置(&P):";
			// 
			// borderPositionsTextBox
			// 
			this.borderPositionsTextBox.Location = new System.Drawing.Point(92, 151);
			this.borderPositionsTextBox.Name = "borderPositionsTextBox";
			this.borderPositionsTextBox.Size = new System.Drawing.Size(182, 21);
			this.borderPositionsTextBox.TabIndex = 11;
			// 
			// bgColorLabel
			// 
			this.bgColorLabel.AutoSize = true;
			this.bgColorLabel.Location = new System.Drawing.Point(24, 73);
			this.bgColorLabel.Name = "bgColorLabel";
			this.bgColorLabel.Size = new System.Drawing.Size(59, 12);
			this.bgColorLabel.TabIndex = 4;
			this.bgColorLabel.Text = "背景颜色:";
			// 
			// bgColorButton
			// 
			this.bgColorButton.Location = new System.Drawing.Point(159, 68);
			this.bgColorButton.Name = "bgColorButton";
			this.bgColorButton.Size = new System.Drawing.Size(97, 23);
			this.bgColorButton.TabIndex = 7;
			this.bgColorButton.Text = "选择颜色(&K)...";
			this.bgColorButton.UseVisualStyleBackColor = true;
			this.bgColorButton.Click += new System.EventHandler(this.bgColorButton_Click);
			// 
			// CreateBorderFilesButton
			// 
			this.CreateBorderFilesButton.Location = new System.Drawing.Point(309, 174);
			this.CreateBorderFilesButton.Name = "CreateBorderFilesButton";
			this.CreateBorderFilesButton.Size = new System.Drawing.Size(97, 23);
			this.CreateBorderFilesButton.TabIndex = 2;
			this.CreateBorderFilesButton.Text = "生成文件(&E)";
			this.CreateBorderFilesButton.UseVisualStyleBackColor = true;
			this.CreateBorderFilesButton.Click += new System.EventHandler(this.CreateBorderFilesButton_Click);
			// 
			// SaveInfoGroupBox
			// 
			this.SaveInfoGroupBox.Controls.Add(this.bottomBorderFileNameButton);
			this.SaveInfoGroupBox.Controls.Add(this.bgBorderFileNameButton);
			this.SaveInfoGroupBox.Controls.Add(this.topBorderFileNameButton);
			this.SaveInfoGroupBox.Controls.Add(this.bottomBorderFileNameTextBox);
			this.SaveInfoGroupBox.Controls.Add(this.topBorderFileNameLabel);
			this.SaveInfoGroupBox.Controls.Add(this.topBorderFileNameTextBox);
			this.SaveInfoGroupBox.Controls.Add(this.bottomBorderFileNameLabel);
			this.SaveInfoGroupBox.Controls.Add(this.bgBorderFileNameLabel);
			this.SaveInfoGroupBox.Controls.Add(this.bgBorderFileNameTextBox);
			this.SaveInfoGroupBox.Location = new System.Drawing.Point(309, 12);
			this.SaveInfoGroupBox.Name = "SaveInfoGroupBox";
			this.SaveInfoGroupBox.Size = new System.Drawing.Size(395, 144);
			this.SaveInfoGroupBox.TabIndex = 1;
			this.SaveInfoGroupBox.TabStop = false;
			this.SaveInfoGroupBox.Text = "保存";
			// 
			// bottomBorderFileNameButton
			// 
			this.bottomBorderFileNameButton.Location = new System.Drawing.Point(310, 109);
			this.bottomBorderFileNameButton.Name = "bottomBorderFileNameButton";
			this.bottomBorderFileNameButton.Size = new System.Drawing.Size(75, 23);
			this.bottomBorderFileNameButton.TabIndex = 8;
			this.bottomBorderFileNameButton.Text = "保存(&B)...";
			this.bottomBorderFileNameButton.UseVisualStyleBackColor = true;
			this.bottomBorderFileNameButton.Click += new System.EventHandler(this.bottomBorderFileNameButton_Click);
			// 
			// bgBorderFileNameButton
			// 
			this.bgBorderFileNameButton.Location = new System.Drawing.Point(310, 68);
			this.bgBorderFileNameButton.Name = "bgBorderFileNameButton";
			this.bgBorderFileNameButton.Size = new System.Drawing.Size(75, 23);
			this.bgBorderFileNameButton.TabIndex = 5;
			this.bgBorderFileNameButton.Text = "保存(&G)...";
			this.bgBorderFileNameButton.UseVisualStyleBackColor = true;
			this.bgBorderFileNameButton.Click += new System.EventHandler(this.bgBorderFileNameButton_Click);
			// 
			// topBorderFileNameButton
			// 
			this.topBorderFileNameButton.Location = new System.Drawing.Point(310, 27);
			this.topBorderFileNameButton.Name = "topBorderFileNameButton";
			this.topBorderFileNameButton.Size = new System.Drawing.Size(75, 23);
			this.topBorderFileNameButton.TabIndex = 2;
			this.topBorderFileNameButton.Text = "保存(&T)...";
			this.topBorderFileNameButton.UseVisualStyleBackColor = true;
			this.topBorderFileNameButton.Click += new System.EventHandler(this.topBorderFileNameButton_Click);
			// 
			// ParametersGroupBox
			// 
			this.ParametersGroupBox.Controls.Add(this.bgColorTextBox);
			this.ParametersGroupBox.Controls.Add(this.borderColorTextBox);
			this.ParametersGroupBox.Controls.Add(this.bgColorLeadLabel);
			this.ParametersGroupBox.Controls.Add(this.imgWidthNumericUpDown);
			this.ParametersGroupBox.Controls.Add(this.imgWidthLabel);
			this.ParametersGroupBox.Controls.Add(this.bgColorButton);
			this.ParametersGroupBox.Controls.Add(this.borderPositionsTextBox);
			this.ParametersGroupBox.Controls.Add(this.borderPositionsLabel);
			this.ParametersGroupBox.Controls.Add(this.borderColorLabel);
			this.ParametersGroupBox.Controls.Add(this.borderColorButton);
			this.ParametersGroupBox.Controls.Add(this.borderColorLeadLabel);
			this.ParametersGroupBox.Controls.Add(this.bgColorLabel);
			this.ParametersGroupBox.Location = new System.Drawing.Point(10, 12);
			this.ParametersGroupBox.Name = "ParametersGroupBox";
			this.ParametersGroupBox.Size = new System.Drawing.Size(286, 185);
			this.ParametersGroupBox.TabIndex = 0;
			this.ParametersGroupBox.TabStop = false;
			this.ParametersGroupBox.Text = "参数";
			// 
			// bgColorTextBox
			// 
			this.bgColorTextBox.Location = new System.Drawing.Point(107, 69);
			this.bgColorTextBox.Name = "bgColorTextBox";
			this.bgColorTextBox.Size = new System.Drawing.Size(44, 21);
			this.bgColorTextBox.TabIndex = 6;
			this.bgColorTextBox.Leave += new System.EventHandler(this.bgColorTextBox_Leave);
			// 
			// borderColorTextBox
			// 
			this.borderColorTextBox.Location = new System.Drawing.Point(107, 28);
			this.borderColorTextBox.Name = "borderColorTextBox";
			this.borderColorTextBox.Size = new System.Drawing.Size(44, 21);
			this.borderColorTextBox.TabIndex = 2;
			this.borderColorTextBox.Leave += new System.EventHandler(this.borderColorTextBox_Leave);
			// 
			// bgColorLeadLabel
			// 
			this.bgColorLeadLabel.AutoSize = true;
			this.bgColorLeadLabel.BackColor = System.Drawing.Color.Transparent;
			this.bgColorLeadLabel.Location = new System.Drawing.Point(92, 73);
			this.bgColorLeadLabel.Name = "bgColorLeadLabel";
			this.bgColorLeadLabel.Size = new System.Drawing.Size(11, 12);
			this.bgColorLeadLabel.TabIndex = 5;
			this.bgColorLeadLabel.Text = "#";
			// 
			// imgWidthNumericUpDown
			// 
			this.imgWidthNumericUpDown.Location = new System.Drawing.Point(92, 110);
			this.imgWidthNumericUpDown.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            0});
			this.imgWidthNumericUpDown.Minimum = new decimal(new int[] {
            6,
            0,
            0,
            0});
			this.imgWidthNumericUpDown.Name = "imgWidthNumericUpDown";
			this.imgWidthNumericUpDown.Size = new System.Drawing.Size(45, 21);
			this.imgWidthNumericUpDown.TabIndex = 9;
			this.imgWidthNumericUpDown.Value = new decimal(new int[] {
            760,
            0,
            0,
            0});
			// 
			// imgWidthLabel
			// 
			this.imgWidthLabel.AutoSize = true;
			this.imgWidthLabel.Location = new System.Drawing.Point(6, 114);
			this.imgWidthLabel.Name = "imgWidthLabel";
			this.imgWidthLabel.Size = new System.Drawing.Size(77, 12);
			this.imgWidthLabel.TabIndex = 8;
			this.imgWidthLabel.Text = "图片宽度(&W):";
			// 
			// saveFileDialog1
			// 
			this.saveFileDialog1.Filter = "*.bmp|*.bmp|*.gif|*.gif|*.jpg|*.jpg|*.png|*.png";
			this.saveFileDialog1.FilterIndex = 2;
			// 
			// textBox1
			// 
			this.textBox1.Location = new System.Drawing.Point(10, 214);
			this.textBox1.Multiline = true;
			this.textBox1.Name = "textBox1";
			this.textBox1.ReadOnly = true;
			this.textBox1.Size = new System.Drawing.Size(694, 238);
			this.textBox1.TabIndex = 4;
			this.textBox1.Text = resources.GetString("textBox1.Text");
			// 
			// CreateSampleFileCheckBox
			// 
			this.CreateSampleFileCheckBox.AutoSize = true;
			this.CreateSampleFileCheckBox.Location = new System.Drawing.Point(412, 177);
			this.CreateSampleFileCheckBox.Name = "CreateSampleFileCheckBox";
			this.CreateSampleFileCheckBox.Size = new System.Drawing.Size(300, 16);
			this.CreateSampleFileCheckBox.TabIndex = 3;
			this.CreateSampleFileCheckBox.Text = "同时在 C:\\PageBorderCreatorSample 创建示例文件";
			this.CreateSampleFileCheckBox.UseVisualStyleBackColor = true;
			// 
			// Form1
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(716, 465);
			this.Controls.Add(this.CreateSampleFileCheckBox);
			this.Controls.Add(this.textBox1);
			this.Controls.Add(this.SaveInfoGroupBox);
			this.Controls.Add(this.CreateBorderFilesButton);
			this.Controls.Add(this.ParametersGroupBox);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.Name = "Form1";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "网页边框创建器";
			this.SaveInfoGroupBox.ResumeLayout(false);
			this.SaveInfoGroupBox.PerformLayout();
			this.ParametersGroupBox.ResumeLayout(false);
			this.ParametersGroupBox.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.imgWidthNumericUpDown)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion


		/// <summary>
		/// 图片宽度
		/// </summary>
		private int ImgWidth
		{
			// NumericUpDown throws if the value is outside its 6 to 9999 range; the getter
			// converts the decimal back to int on each read.
			set { this.imgWidthNumericUpDown.Value = value; }
			get { return Convert.ToInt32(this.imgWidthNumericUpDown.Value); }
		}

		/// <summary>
		/// 边框位置
		/// </summary>
		private string BorderPositions
		{
			// Raw comma-separated text; it is parsed and checked only in
			// CreateBorderFilesButton_Click.
			set { this.borderPositionsTextBox.Text = value; }
			get { return this.borderPositionsTextBox.Text; }
		}

		/// <summary>
		/// 边框颜色
		/// </summary>
		private Color BorderColor
		{
			set
			{
				// Stores six uppercase hex digits and drops alpha, then refreshes the tint, which
				// reads the text back through the getter below.
				this.borderColorTextBox.Text = ColorToHexString(value);
				this.TipBorderColor();
			}
			get
			{
				// Invalid text is not rejected when typed: each read shows the warning and returns
				// black instead.
				if (this.IsValidHexString(this.borderColorTextBox.Text))
				{
					return HexStringToColor(this.borderColorTextBox.Text);
				}
				else
				{
					MessageBox.Show("边框颜色不是正确的 RRGGBB 或 RGB 格式，将使用默认边框颜色代替！",
						"错误",
						MessageBoxButtons.OK,
						MessageBoxIcon.Warning);
					return Color.Black;
				}
			}
		}

		/// <summary>
		/// 背景颜色
		/// </summary>
		private Color BgColor
		{
			set
			{
				this.bgColorTextBox.Text = ColorToHexString(value);
				this.TipBgColor();
			}
			get
			{
				// Same fallback rule as BorderColor, but white is returned.
				if (this.IsValidHexString(this.bgColorTextBox.Text))
				{
					return HexStringToColor(this.bgColorTextBox.Text);
				}
				else
				{
					MessageBox.Show("背景颜色不是正确的 RRGGBB 或 RGB 格式，将使用默认背景颜色代替！",
						"错误",
						MessageBoxButtons.OK,
						MessageBoxIcon.Warning);
					return Color.White;
				}
			}
		}


		public Form1()
		{
			//
			// Windows 窗体设计器支持所必需的
			//

			this.InitializeComponent();
			// Black and white both have every channel a multiple of 51, so both boxes start with a
			// white background.
			this.BorderColor = Color.Black;
			this.BgColor = Color.White;
		}


		private void borderColorButton_Click(object sender, EventArgs e)
		{
			// One ColorDialog serves both buttons, so it opens on whichever color was last picked
			// in either of them.
			if (this.colorDialog1.ShowDialog() == DialogResult.OK)
			{
				this.BorderColor = this.colorDialog1.Color;
			}
		}


		private void bgColorButton_Click(object sender, EventArgs e)
		{
			if (this.colorDialog1.ShowDialog() == DialogResult.OK)
			{
				this.BgColor = this.colorDialog1.Color;
			}
		}


		private void topBorderFileNameButton_Click(object sender, EventArgs e)
		{
			// The save dialog is shared, so only the suggested name is reset each time; its filter
			// starts on the second entry, *.gif.
			this.saveFileDialog1.FileName = "topBorder";

			if (this.saveFileDialog1.ShowDialog() == DialogResult.OK)
			{
				// Only the chosen path is stored here; nothing is written until
				// CreateBorderFilesButton_Click passes all three paths on.
				this.topBorderFileNameTextBox.Text = this.saveFileDialog1.FileName;
            }
		}


		private void bgBorderFileNameButton_Click(object sender, EventArgs e)
		{
			this.saveFileDialog1.FileName = "bgBorder";

			if (this.saveFileDialog1.ShowDialog() == DialogResult.OK)
			{
				this.bgBorderFileNameTextBox.Text = this.saveFileDialog1.FileName;
			}
		}


		private void bottomBorderFileNameButton_Click(object sender, EventArgs e)
		{
			this.saveFileDialog1.FileName = "bottomBorder";

			if (this.saveFileDialog1.ShowDialog() == DialogResult.OK)
			{
				this.bottomBorderFileNameTextBox.Text = this.saveFileDialog1.FileName;
			}
		}


		private void CreateBorderFilesButton_Click(object sender, EventArgs e)
		{
			// 验证边框位置列表并转换为数组
			string[] splitArray = { "," };
			// RemoveEmptyEntries drops doubled or trailing commas, so "10,,200," yields two
			// entries; blank text yields none and ends at the final error message.
			string[] comparePosStrArray = this.BorderPositions.Split(splitArray, StringSplitOptions.RemoveEmptyEntries);
			ArrayList borderPosArray = new ArrayList();

			for (int i = 0; i < comparePosStrArray.Length; i++)
			{
				int borderPos = -1;
				// Each entry must parse and lie in 1..ImgWidth; the first failure aborts the whole
				// click before any file is written.
				if (int.TryParse(comparePosStrArray[i], out borderPos) && borderPos >= 1 && borderPos <= this.ImgWidth)
				{
					// Positions must rise strictly: in "100,100" the second value equals the last
					// stored one and is refused.
					if (borderPosArray.Count > 0 && borderPos <= (int)borderPosArray[borderPosArray.Count - 1])
					{
						MessageBox.Show("边框位置有误。\r\n每一个值必须比它左边的值大。",
							"错误",
							MessageBoxButtons.OK,
							MessageBoxIcon.Warning);
						return;
					}

					// Count is the zero-based index of the value being added. Even-index values
					// must be at most ImgWidth-2, and odd-index values at least 3. For width 760,
					// "10,200,300,750" passes: 10 and 300 are below 759, and 200 and 750 are above
					// 2.
					if (borderPosArray.Count % 2 == 0 && borderPos >= this.ImgWidth - 1)
					{
						MessageBox.Show("边框位置有误。\r\n某一个值太大，导致圆角超出图片大小。",
							"错误",
							MessageBoxButtons.OK,
							MessageBoxIcon.Warning);
						return;
					}

					if (borderPosArray.Count % 2 == 1 && borderPos <= 2)
					{
						MessageBox.Show("边框位置有误。\r\n某一个值太小，导致圆角超出图片大小。",
							"错误",
							MessageBoxButtons.OK,
							MessageBoxIcon.Warning);
						return;
					}

					borderPosArray.Add(borderPos);
				}
				else
				{
					MessageBox.Show("边框位置有误。\r\n可能是含有非数字的内容（除分隔符外），也可能是位置不在 1 到“图片宽度”之间。",
						"错误",
						MessageBoxButtons.OK,
						MessageBoxIcon.Warning);
					return;
				}
			}

			if (borderPosArray.Count > 0)
			{
				// Each color property is read once here, so an invalid hex box shows its warning
				// at this point and black or white is used.
				PageBorderCreatorCore creator = new PageBorderCreatorCore(this.ImgWidth, borderPosArray, this.BorderColor, this.BgColor);

                // The three paths are passed unchecked, and a false result shows the failure
                // message.
                if (creator.CreateBorder(this.topBorderFileNameTextBox.Text, this.bgBorderFileNameTextBox.Text, this.bottomBorderFileNameTextBox.Text))
				{
					MessageBox.Show("生成并保存文件成功！",
						"成功",
						MessageBoxButtons.OK,
						MessageBoxIcon.Information);

					// 创建示例文件
					if (this.CreateSampleFileCheckBox.Checked)
					{
						// CreateDirectory does nothing if the folder exists; the sample page
						// written below replaces any earlier one.
						Directory.CreateDirectory(@"C:\PageBorderCreatorSample");

						string topBorderFileName = @"C:\PageBorderCreatorSample\temp_topBorder.gif";
						string bgBorderFileName = @"C:\PageBorderCreatorSample\temp_bgBorder.gif";
						string bottomBorderFileName = @"C:\PageBorderCreatorSample\temp_bottomBorder.gif";

						// The same core writes a second set as GIF files in the fixed folder. The
						// page is written only if that call succeeds, and no message reports the
						// sample's outcome.
						if (creator.CreateBorder(topBorderFileName, bgBorderFileName, bottomBorderFileName))
						{
							// Bare file names are passed so that the page's image references
							// resolve relative to its own folder.
							this.CreateSampleHtmlFile("C:\\PageBorderCreatorSample\\temp_sample.htm", borderPosArray, "temp_topBorder.gif", "temp_bgBorder.gif", "temp_bottomBorder.gif");
						}
					}
				}
				else
				{
					MessageBox.Show("一个或多个文件在生成或保存时失败！",
						"失败",
						MessageBoxButtons.OK,
						MessageBoxIcon.Error);
				}

			}
			else
			{
				MessageBox.Show("边框位置有误。",
					"错误",
					MessageBoxButtons.OK,
					MessageBoxIcon.Warning);
			}

		}

		/// <summary>
		/// 创建示例文件
		/// </summary>
		/// <param name="filePath">文件的完整路径</param>
		/// <param name="borderPosArray">由边框位置组成的数组</param>
		/// <param name="topBorderFileName">顶部边框文件名</param>
		/// <param name="bgBorderFileName">背景边框文件名</param>
		/// <param name="bottomBorderFileName">底部边框文件名</param>
		private void CreateSampleHtmlFile(string filePath, ArrayList borderPosArray, string topBorderFileName, string bgBorderFileName, string bottomBorderFileName)
		{
			// All three divs share ImgWidth as their width. The middle div is a 50px-tall block
			// using the background image as its background, and the file names are inserted as
			// given.
			string html = @"<!DOCTYPE html PUBLIC ""-//W3C//DTD XHTML 1.0 Transitional//EN"" ""http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd"">

<html xmlns=""http://www.w3.org/1999/xhtml"">

<head>
    <meta http-equiv=""Content-Type"" content=""text/html; charset=utf-8"" />
    <title>PageBorderCreator - 示例工作室</title>
    <style type=""text/css"">
    .topBorder,
    .bgBorder,
    .bottomBorder
    {
        width:" + this.ImgWidth.ToString() + @"px;
    }
    
    .bgBorder
    {
        height:50px;
        background-image:url(" + bgBorderFileName + @");
    }
    </style>
</head>

<body>

<div class=""topBorder""><img src=""" + topBorderFileName + @""" alt=""topBorder"" /></div>
<div class=""bgBorder""></div>
<div class=""bottomBorder""><img src=""" + bottomBorderFileName + @""" alt=""bottomBorder"" /></div>

<p>在 bgBorder 对应的 div 中，通过继续添加下级 div，并设置好其浮动和宽度属性，即可实现多列。</p>

</body>

</html>";

			// File.CreateText creates or truncates the file and writes UTF-8, which matches the
			// charset the page declares.
			StreamWriter sw = File.CreateText(filePath);
			sw.Write(html);
			sw.Close();
			sw.Dispose();
		}


		/// <summary>
		/// 判断是否为网页安全色
		/// </summary>
		/// <param name="color"></param>
		/// <returns></returns>
		private bool IsSafetyColor(Color color)
		{
			bool result = false;
			string hexString = ColorToHexString(color);
			// Channels are read back from the hex text. A channel counts only if it is 0, 51, 102,
			// 153, 204 or 255, so 0x33 (51) passes and 0x34 (52) fails, and all three channels
			// must pass.
			int r = Convert.ToInt32(hexString.Substring(0, 2), 16);
			int g = Convert.ToInt32(hexString.Substring(2, 2), 16);
			int b = Convert.ToInt32(hexString.Substring(4, 2), 16);

			if (r % 51 == 0 && g % 51 == 0 && b % 51 == 0)
			{
				result = true;
			}

			return result;
		}


		/// <summary>
		/// 颜色转换为十六进制字符串
		/// </summary>
		/// <param name="color"></param>
		/// <returns></returns>
		private string ColorToHexString(Color color)
		{
			// Convert.ToString with base 16 gives lowercase digits without padding, so 10 becomes
			// "a". PadLeft then makes it "0a", and for R=255, G=0, B=10 the uppercased result is
			// "FF000A".
			string hexStringR = Convert.ToString(color.R, 16).PadLeft(2, '0');
			string hexStringG = Convert.ToString(color.G, 16).PadLeft(2, '0');
			string hexStringB = Convert.ToString(color.B, 16).PadLeft(2, '0');
			string hexString = hexStringR + hexStringG + hexStringB;
			
			return hexString.ToUpper();
		}


		/// <summary>
		/// 验证是否着是合法的十六进制字符串
		/// </summary>
		/// <param name="hexString"></param>
		/// <returns></returns>
		private bool IsValidHexString(string hexString)
		{
			bool result = true;

			// Only lengths 3 and 6 are accepted, so a leading '#' or an eight-digit ARGB value
			// fails here.
			if (hexString.Length != 3 && hexString.Length != 6)
			{
				result = false;
				return result;
			}

			string strAllowedChar = "0123456789ABCDEF";

			for (int i = 0; i < hexString.Length; i++)
			{
				// Each character is uppercased before the lookup, so lowercase hex digits are
				// valid too.
				string charItem = hexString.Substring(i, 1).ToUpper();
				if (strAllowedChar.IndexOf(charItem) < 0)
				{
					result = false;
					break;
				}
			}

			return result;
		}


		/// <summary>
		/// 转换十六进制串为 Color 类型
		/// </summary>
		/// <param name="hexString">十六进制串</param>
		/// <returns></returns>
		private Color HexStringToColor(string hexString)
		{
			// 转换后串的长度
			int CvtLength = 2;

			// This expects text that has already passed IsValidHexString; only lengths 3 and 6
			// give correct channel substrings.
			if (hexString.Length == 3)
			{
				CvtLength = 1;
			}

			string hexStringR = hexString.Substring(0, CvtLength);
			string hexStringG = hexString.Substring(CvtLength, CvtLength);
			string hexStringB = hexString.Substring(CvtLength * 2, CvtLength);

			// In the three-digit form each digit is padded with itself, so "F0A" becomes FF, 00
			// and AA, giving 255, 0, 170. In the six-digit form the padding changes nothing.
			hexStringR = hexStringR.PadLeft(2, hexStringR.ToCharArray()[0]);
			hexStringG = hexStringG.PadLeft(2, hexStringG.ToCharArray()[0]);
			hexStringB = hexStringB.PadLeft(2, hexStringB.ToCharArray()[0]);

			int colR = Convert.ToInt32(hexStringR, 16);
			int colG = Convert.ToInt32(hexStringG, 16);
			int colB = Convert.ToInt32(hexStringB, 16);

			return Color.FromArgb(colR, colG, colB);
		}


		private void borderColorTextBox_Leave(object sender, EventArgs e)
		{
			// On bad text, focus goes back to the box and the tint is not refreshed, so the box
			// keeps the tint of the last valid value.
			if (!this.IsValidHexString(this.borderColorTextBox.Text))
			{
				MessageBox.Show("边框颜色不是正确的 RRGGBB 或 RGB 格式。",
					"错误",
					MessageBoxButtons.OK,
					MessageBoxIcon.Warning);

				this.borderColorTextBox.Select();

				return;
			}

			this.TipBorderColor();
		}


		private void bgColorTextBox_Leave(object sender, EventArgs e)
		{
			if (!this.IsValidHexString(this.bgColorTextBox.Text))
			{
				MessageBox.Show("背景颜色不是正确的 RRGGBB 或 RGB 格式。",
					"错误",
					MessageBoxButtons.OK,
					MessageBoxIcon.Warning);

				this.bgColorTextBox.Select();

				return;
			}

			this.TipBgColor();
		}


		/// <summary>
		/// 提示边框颜色是否为网页安全色
		/// </summary>
		private void TipBorderColor()
		{
			// This reads through the getter, so it should run only on validated text; otherwise
			// the getter's warning box would appear.
			if (this.IsSafetyColor(this.BorderColor))
			{
				this.borderColorTextBox.BackColor = Color.White;
			}
			else
			{
				this.borderColorTextBox.BackColor = Color.Red;
			}
		}


		/// <summary>
		/// 提示背景颜色是否为网页安全色
		/// </summary>
		private void TipBgColor()
		{
			// Same rule as TipBorderColor: white if the color is web-safe, red otherwise.
			if (this.IsSafetyColor(this.BgColor))
			{
				this.bgColorTextBox.BackColor = Color.White;
			}
			else
			{
				this.bgColorTextBox.BackColor = Color.Red;
			}
		}


	}
}
