/*
 * Abstract base for progress tabs: a read-only log, a main label and bar, a step label and bar,
 * and Break, Menu and Quit buttons. Subclasses create the stopwatch, implement Start and the break
 * action, and drive the controls through the protected helpers. Each helper wraps its change in
 * SafeInvoker.InvokeIfRequired. Menu and Quit stay disabled until changeButtonState(true) runs,
 * directly or through executeFinalAction with Ask.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace DralaDor.Forms
{
	public partial class MainForm
	{
		protected abstract class ExProgressTab : TabPage
		{
			#region Fields
			/// <summary>
			/// Left null here, so each subclass creates it in its constructor.
			/// </summary>
			protected Stopwatch stopwatch;
			private IContainer components = null;

			private TableLayoutPanel container;
			protected ProgressBar progressBar;
			protected ProgressBar stepProgressBar;
			protected RichTextBox richTextBox;
			protected Label stepLabel;
			protected Label label;
			private Panel bottomPanel;
			private Button menuButton;
			private Button quitButton;
			private Button breakButton;
			#endregion
			#region Constructors
			public ExProgressTab()
			{
				InitializeComponent();
			}
			#endregion
			#region Events
			public event EventHandler MenuButtonClicked;
			public event EventHandler QuitButtonClicked;
			#endregion
			#region Methods
			public abstract void Start();
			protected abstract void breakButton_Click(object sender, EventArgs e);

			/// <summary>
			/// true is the ended state: Break off, Menu and Quit on. false is the running state set
			/// in the designer.
			/// </summary>
			protected void changeButtonState(bool state)
			{
				SafeInvoker.InvokeIfRequired(this, () =>
				{
					breakButton.Enabled = !state;
					menuButton.Enabled = state;
					quitButton.Enabled = state;
				});
			}
			protected void addLine(string text)
			{
				SafeInvoker.InvokeIfRequired(this, () => richTextBox.Text += text + "\n");
			}
			protected void setStepLabelText(string text)
			{
				SafeInvoker.InvokeIfRequired(this, () => stepLabel.Text = text);
			}
			protected void setLabelText(string text)
			{
				SafeInvoker.InvokeIfRequired(this, () => label.Text = text);
			}
			protected void setStepProgressBarValue(int value)
			{
				// The bars keep ProgressBar's default range of 0 to 100, so values are
				// percentages.
				SafeInvoker.InvokeIfRequired(this, () => stepProgressBar.Value = value);
			}
			protected void setStepProgressBarState(Utilities.ProgressBarState progressBarState)
			{
				SafeInvoker.InvokeIfRequired(this, () => Utilities.SetState(stepProgressBar, progressBarState));
			}
			protected void setProgressBarValue(int value)
			{
				SafeInvoker.InvokeIfRequired(this, () => progressBar.Value = value);
			}
			protected void setProgressBarState(Utilities.ProgressBarState progressBarState)
			{
				SafeInvoker.InvokeIfRequired(this, () => Utilities.SetState(progressBar, progressBarState));
			}
			protected void menuButton_Click(object sender, EventArgs e)
			{
				// MainForm's subscriber removes this tab and shows the main menu.
				SafeInvoker.InvokeIfRequired(this, () => { if (MenuButtonClicked != null) MenuButtonClicked(this, EventArgs.Empty); });
			}
			protected void quitButton_Click(object sender, EventArgs e)
			{
				SafeInvoker.InvokeIfRequired(this, () => { if (QuitButtonClicked != null) QuitButtonClicked(this, EventArgs.Empty); });
			}

			/// <summary>
			/// Ask leaves the choice to the user by enabling Menu and Quit. Close and MainMenu act
			/// as if that button were clicked. Any other value does nothing, and the buttons stay
			/// as they were.
			/// </summary>
			protected void executeFinalAction(FinalAction finalAction)
			{
				switch (finalAction)
				{
					case FinalAction.Ask:
						changeButtonState(true);
						break;
					case FinalAction.Close:
						quitButton_Click(this, EventArgs.Empty);
						break;
					case FinalAction.MainMenu:
						menuButton_Click(this, EventArgs.Empty);
						break;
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
			#endregion
			#region Event Handlers
			private void richTextBox_LinkClicked(object sender, LinkClickedEventArgs e)
			{
				Uri uri;
				if (tryGetBrowsableLink(e.LinkText, out uri))
					Process.Start(uri.AbsoluteUri);
			}
			#endregion
			#region Designer
			/// <summary>
			/// The table has six rows: log (stretching), label, main bar, step label, step bar,
			/// then buttons.
			/// </summary>
			private void InitializeComponent()
			{
				container = new TableLayoutPanel();
				progressBar = new ProgressBar();
				stepProgressBar = new ProgressBar();
				richTextBox = new RichTextBox();
				stepLabel = new Label();
				label = new Label();
				bottomPanel = new Panel();
				menuButton = new Button();
				quitButton = new Button();
				breakButton = new Button();
				container.SuspendLayout();
				bottomPanel.SuspendLayout();
				SuspendLayout();
				// 
				// container
				// 
				container.ColumnCount = 1;
				container.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
				container.Controls.Add(progressBar, 0, 2);
				container.Controls.Add(stepProgressBar, 0, 4);
				container.Controls.Add(richTextBox, 0, 0);
				container.Controls.Add(stepLabel, 0, 3);
				container.Controls.Add(label, 0, 1);
				container.Controls.Add(bottomPanel, 0, 5);
				container.Dock = DockStyle.Fill;
				container.Location = new Point(0, 0);
				container.Name = "container";
				container.RowCount = 6;
				container.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
				container.RowStyles.Add(new RowStyle());
				container.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
				container.RowStyles.Add(new RowStyle());
				container.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
				container.RowStyles.Add(new RowStyle());
				container.Size = new Size(636, 284);
				container.TabIndex = 2;
				// 
				// progressBar
				// 
				progressBar.Anchor = AnchorStyles.Left | AnchorStyles.Right;
				progressBar.ImeMode = ImeMode.NoControl;
				progressBar.Location = new Point(3, 182);
				progressBar.MarqueeAnimationSpeed = 30;
				progressBar.Name = "progressBar";
				progressBar.Size = new Size(630, 23);
				progressBar.TabIndex = 0;
				// 
				// stepProgressBar
				// 
				stepProgressBar.Anchor = AnchorStyles.Left | AnchorStyles.Right;
				stepProgressBar.ImeMode = ImeMode.NoControl;
				stepProgressBar.Location = new Point(3, 225);
				stepProgressBar.Name = "stepProgressBar";
				stepProgressBar.Size = new Size(630, 23);
				stepProgressBar.TabIndex = 1;
				// 
				// richTextBox
				// 
				richTextBox.BackColor = SystemColors.ButtonFace;
				richTextBox.Dock = DockStyle.Fill;
				richTextBox.Location = new Point(3, 3);
				richTextBox.Name = "richTextBox";
				richTextBox.ReadOnly = true;
				richTextBox.Size = new Size(630, 160);
				richTextBox.TabIndex = 4;
				richTextBox.Text = "";
				richTextBox.LinkClicked += richTextBox_LinkClicked;
				// 
				// stepLabel
				// 
				stepLabel.Anchor = AnchorStyles.Left | AnchorStyles.Right;
				stepLabel.AutoSize = true;
				stepLabel.ImeMode = ImeMode.NoControl;
				stepLabel.Location = new Point(3, 209);
				stepLabel.Name = "stepLabel";
				stepLabel.Size = new Size(630, 13);
				stepLabel.TabIndex = 2;
				// 
				// label
				// 
				label.Anchor = AnchorStyles.Left | AnchorStyles.Right;
				label.AutoSize = true;
				label.ImeMode = ImeMode.NoControl;
				label.Location = new Point(3, 166);
				label.Name = "label";
				label.Size = new Size(630, 13);
				label.TabIndex = 3;
				// 
				// bottomPanel
				// 
				bottomPanel.Controls.Add(menuButton);
				bottomPanel.Controls.Add(quitButton);
				bottomPanel.Controls.Add(breakButton);
				bottomPanel.Dock = DockStyle.Fill;
				bottomPanel.Location = new Point(3, 255);
				bottomPanel.Name = "bottomPanel";
				bottomPanel.Size = new Size(630, 26);
				bottomPanel.TabIndex = 5;
				// 
				// menuButton
				// 
				menuButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
				menuButton.Enabled = false;
				menuButton.ImeMode = ImeMode.NoControl;
				menuButton.Location = new Point(452, 0);
				menuButton.Name = "menuButton";
				menuButton.Size = new Size(75, 23);
				menuButton.TabIndex = 1;
				menuButton.Text = MainFormTabs.ExProgressTab.menuButton;
				menuButton.UseVisualStyleBackColor = true;
				menuButton.Click += menuButton_Click;
				// 
				// quitButton
				// 
				quitButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
				quitButton.Enabled = false;
				quitButton.ImeMode = ImeMode.NoControl;
				quitButton.Location = new Point(533, 0);
				quitButton.Name = "quitButton";
				quitButton.Size = new Size(75, 23);
				quitButton.TabIndex = 2;
				quitButton.Text = MainFormTabs.ExProgressTab.quitButton;
				quitButton.UseVisualStyleBackColor = true;
				quitButton.Click += quitButton_Click;
				// 
				// breakButton
				// 
				breakButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
				breakButton.ImeMode = ImeMode.NoControl;
				breakButton.Location = new Point(371, 0);
				breakButton.Name = "breakButton";
				breakButton.Size = new Size(75, 23);
				breakButton.TabIndex = 0;
				breakButton.Text = MainFormTabs.ExProgressTab.breakButton;
				breakButton.UseVisualStyleBackColor = true;
				breakButton.Click += breakButton_Click;
				// 
				// ExProgressTab
				// 
				Controls.Add(container);
				Location = new Point(4, 22);
				Name = "ExProgressTab";
				Size = new Size(636, 284);
				TabIndex = 4;
				Text = MainFormTabs.ExProgressTab.Text;
				UseVisualStyleBackColor = true;
				container.ResumeLayout(false);
				container.PerformLayout();
				bottomPanel.ResumeLayout(false);
				ResumeLayout(false);
			}
			#endregion
		}
	}
}
