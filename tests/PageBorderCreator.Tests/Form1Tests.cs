/*
 * Checks Form1 through reflection on its private fields and methods: the startup help text and
 * defaults, the red or white color check done when a color text box loses focus, and the HTML
 * written for the sample page. Each test builds and disposes its own form, so no state carries
 * over between tests. The sample-page test writes to a unique temp file and deletes it in finally.
 */
using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using PageBorderCreator;
using Xunit;

namespace PageBorderCreator.Tests
{
	// Form1 需要显示器：在 xvfb-run -a 下运行
	public class Form1Tests
	{
		/// <summary>
		/// Matches only non-public instance members; a wrong name makes GetField or GetMethod
		/// return null, and the next call then throws NullReferenceException.
		/// </summary>
		private const BindingFlags Private = BindingFlags.Instance | BindingFlags.NonPublic;

		private static T Field<T>(Form1 form, string name)
		{
			// A wrong T fails here with InvalidCastException rather than in the assert.
			return (T)typeof(Form1).GetField(name, Private).GetValue(form);
		}

		// 通过 Form1 挂接的 Leave 事件离开文本框
		private static void Leave(TextBox textBox, string text)
		{
			textBox.Text = text;
			// OnLeave is protected, so it is invoked by reflection to raise Leave without moving
			// real focus; the text is set first so the handler sees the new value.
			typeof(Control).GetMethod("OnLeave", Private).Invoke(textBox, new object[] { EventArgs.Empty });
		}

		[Fact]
		public void StartShowsHelpTextAndDefaults()
		{
			using (Form1 form = new Form1())
			{
				Assert.Equal("网页边框创建器", form.Text);
				Assert.StartsWith("使用说明", Field<TextBox>(form, "textBox1").Text);
				Assert.Contains("10,300,320,750", Field<TextBox>(form, "textBox1").Text);

				TextBox borderColorTextBox = Field<TextBox>(form, "borderColorTextBox");
				TextBox bgColorTextBox = Field<TextBox>(form, "bgColorTextBox");
				Assert.Equal("000000", borderColorTextBox.Text);
				Assert.Equal("FFFFFF", bgColorTextBox.Text);
				// Both boxes start white, the same color used below for accepted values.
				Assert.Equal(Color.White, borderColorTextBox.BackColor);
				Assert.Equal(Color.White, bgColorTextBox.BackColor);
				Assert.Equal(760m, Field<NumericUpDown>(form, "imgWidthNumericUpDown").Value);
			}
		}

		[Fact]
		public void TypedColorsTurnRedUnlessWebSafe()
		{
			using (Form1 form = new Form1())
			{
				TextBox borderColorTextBox = Field<TextBox>(form, "borderColorTextBox");
				TextBox bgColorTextBox = Field<TextBox>(form, "bgColorTextBox");

				// Per these asserts, 123456 and 12a turn the box red, while the three-digit 369
				// and the mixed-case 33CCff bring it back to white.
				Leave(borderColorTextBox, "123456");
				Assert.Equal(Color.Red, borderColorTextBox.BackColor);
				Leave(borderColorTextBox, "369");
				Assert.Equal(Color.White, borderColorTextBox.BackColor);

				Leave(bgColorTextBox, "12a");
				Assert.Equal(Color.Red, bgColorTextBox.BackColor);
				Leave(bgColorTextBox, "33CCff");
				Assert.Equal(Color.White, bgColorTextBox.BackColor);
			}
		}

		[Fact]
		public void SamplePageNamesWidthAndImages()
		{
			string filePath = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".htm");
			try
			{
				using (Form1 form = new Form1())
				{
					// This width is what the page must show as width:500px.
					Field<NumericUpDown>(form, "imgWidthNumericUpDown").Value = 500;
					// The arguments are the path, the column edges (one column from 10 to 490),
					// then the top, background and bottom image names, in that order; the asserts
					// rely on this order, since the third name appears with alt bottomBorder.
					typeof(Form1).GetMethod("CreateSampleHtmlFile", Private).Invoke(form, new object[] { filePath, new ArrayList { 10, 490 }, "t.gif", "b.gif", "m.gif" });
				}

				// The file is read after the form is disposed, so the call must have written and
				// closed it.
				string html = File.ReadAllText(filePath);
				Assert.Contains("width:500px;", html);
				Assert.Contains("background-image:url(b.gif);", html);
				Assert.Contains("<img src=\"t.gif\" alt=\"topBorder\" />", html);
				Assert.Contains("<img src=\"m.gif\" alt=\"bottomBorder\" />", html);
			}
			finally
			{
				File.Delete(filePath);
			}
		}
	}
}
