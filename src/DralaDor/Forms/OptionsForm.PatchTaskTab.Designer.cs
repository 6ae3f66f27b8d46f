using System;
using System.IO;
using System.Windows.Forms;
using DralaDor.PatchingSystem;

namespace DralaDor.Forms
{
    partial class OptionsForm
    {
        protected class PatchTaskTab : TabPage
        {
            /// <summary>
            /// Erforderliche Designervariable.
            /// </summary>
            private System.ComponentModel.IContainer components = null;

            /// <summary>
            /// Ein <see cref="PatchingSystem.PatchTask"/>
            /// </summary>
            private PatchTask patchTask;

            /// <summary>
            /// Die GUI-Elemente
            /// </summary>
            private System.Windows.Forms.TableLayoutPanel container;
            private System.Windows.Forms.CheckBox activeCheckBox;
            private System.Windows.Forms.Label nameLabel;
            private System.Windows.Forms.TextBox nameTextBox;
            private System.Windows.Forms.Label patchingSystemLabel;
            private System.Windows.Forms.Panel patchingSystemContainer;
            private System.Windows.Forms.RadioButton rhrpsRadioButton;
            private System.Windows.Forms.RadioButton upsRadioButton;
            private System.Windows.Forms.RadioButton ipsRadioButton;
            private System.Windows.Forms.Label orgLabel;
            private System.Windows.Forms.TableLayoutPanel orgContainer;
            private System.Windows.Forms.Button orgButton;
            private System.Windows.Forms.TextBox orgTextBox;
            private System.Windows.Forms.Label modLabel;
            private System.Windows.Forms.TableLayoutPanel modContainer;
            private System.Windows.Forms.Button modButton;
            private System.Windows.Forms.TextBox modTextBox;
            private System.Windows.Forms.Label patchLabel;
            private System.Windows.Forms.TableLayoutPanel patchContainer;
            private System.Windows.Forms.Button patchButton;
            private System.Windows.Forms.TextBox patchTextBox;
            private System.Windows.Forms.Label dateTimeLabel;
            private System.Windows.Forms.Panel dateTimePanel;
            private System.Windows.Forms.RadioButton monthlyRadioButton;
            private System.Windows.Forms.RadioButton weeklyRadioButton;
            private System.Windows.Forms.RadioButton onceRadioButton;
            private System.Windows.Forms.RadioButton dailyRadioButton;
            private System.Windows.Forms.TabControl dateTimeTabControl;
            private System.Windows.Forms.TabPage dailyTab;
            private System.Windows.Forms.TabPage onceTab;
            private System.Windows.Forms.TableLayoutPanel onceContainer;
            private System.Windows.Forms.Label dateLabel;
            private System.Windows.Forms.DateTimePicker dateTimePicker;
            private System.Windows.Forms.TabPage monthlyTab;
            private System.Windows.Forms.TableLayoutPanel monthlyContainer;
            private System.Windows.Forms.Label monthlyLabel;
            private System.Windows.Forms.NumericUpDown monthlyUpDown;
            private System.Windows.Forms.TabPage weeklyTab;
            private System.Windows.Forms.TableLayoutPanel weeklyContainer;
            private System.Windows.Forms.Label weeklyLabel;
            private System.Windows.Forms.ComboBox weeklyComboBox;
            private System.Windows.Forms.Label timeLabel;
            private System.Windows.Forms.MaskedTextBox timeTextBox;
            private System.Windows.Forms.SaveFileDialog patchFileDialog;
            private System.Windows.Forms.OpenFileDialog orgFileDialog;
            private System.Windows.Forms.OpenFileDialog modFileDialog;
            private System.Windows.Forms.Button deleteButton;

            /// <summary>
            /// Das <see cref="PatchingSystem.PatchTask"/> was von den Elementen hier repräsentiert wird.
            /// </summary>
            public PatchTask PatchTask
            {
                get
                {
                    if (this.validateValues())
                    {
                        SchTasksSystem.TimeSchedulers.TimeScheduler timeScheduler = null;
                        var patchingSystem = DralaDor.PatchingSystem.Constants.PatchingSystem.RHRPS;

                        // TimeScheduler erstellen
                        if (this.dailyRadioButton.Checked)
                        {
                            // Daily
                            timeScheduler = new SchTasksSystem.TimeSchedulers.DailyTimeScheduler(this.timeTextBox.Text);
                        }
                        else if (this.weeklyRadioButton.Checked)
                        {
                            // Weekly
                            timeScheduler = new SchTasksSystem.TimeSchedulers.WeeklyTimeScheduler(this.timeTextBox.Text, (DayOfWeek)this.weeklyComboBox.SelectedIndex);
                        }
                        else if (this.onceRadioButton.Checked)
                        {
                            // Once
                            timeScheduler = new SchTasksSystem.TimeSchedulers.SingleTimeScheduler(this.timeTextBox.Text, this.dateTimePicker.Value);
                        }
                        else if (this.monthlyRadioButton.Checked)
                        {
                            // Monthly
                            timeScheduler = new SchTasksSystem.TimeSchedulers.MonthlyTimeScheduler(this.timeTextBox.Text, (int)this.monthlyUpDown.Value);
                        }

                        // PatchingSystem definieren
                        if (this.ipsRadioButton.Checked)
                        {
                            patchingSystem = PatchingSystem.Constants.PatchingSystem.IPS;
                        }
                        else if (this.upsRadioButton.Checked)
                        {
                            patchingSystem = PatchingSystem.Constants.PatchingSystem.UPS;
                        }
                        else if (this.rhrpsRadioButton.Checked)
                        {
                            patchingSystem = PatchingSystem.Constants.PatchingSystem.RHRPS;
                        }                        

                        // PatchTask erstellen
                        this.patchTask = new PatchTask(
                            this.activeCheckBox.Checked,
                            this.nameTextBox.Text,
                            this.orgTextBox.Text,
                            this.modTextBox.Text,
                            this.patchTextBox.Text, patchingSystem,
                            timeScheduler);

                        return this.patchTask;                        
                    }
                    else
                    {
                        return null;
                    }
                }
            }

            #region Events
            /// <summary>
            /// Wird ausgelöst, wenn sich der Name des <see cref="OptionsForm.PatchTaskTab"/> ändert.
            /// </summary>
            public event EventHandler NameChanged;

            /// <summary>
            /// Wird ausgelöst, wenn der deleteButton gedrückt wird.
            /// </summary>
            public event EventHandler DeleteButtonPressed;
            #endregion

            /// <summary>
            /// Initialisiert eine neue Instanz der <see cref="OptionsForm.PatchTaskTab"/>-Klasse.
            /// </summary>
            /// <param name="patchTask">Gibt ein <see cref="PatchingSystem.PatchTask"/> an, das von den Eingabefeldern hier repräsentiert wird.</param>
            public PatchTaskTab(PatchTask patchTask) : this()
            {
                this.patchTask = patchTask;
                this.loadPatchTask();
            }

            /// <summary>
            /// Initialisiert eine neue Instanz der <see cref="OptionsForm.PatchTaskTab"/>-Klasse.
            /// </summary>
            public PatchTaskTab()
            {
                this.InitializeComponent();
                Utilities.HideTabControl(this.dateTimeTabControl, TabAppearance.Normal);
                this.rhrpsRadioButton.Checked = true;
                this.dailyRadioButton.Checked = true;
            }

            /// <summary>
            /// Lädt die Werte des <see cref="PatchingSystem.PatchTask"/> in die Elemente des <see cref="OptionsForm.PatchTaskTab"/>.
            /// </summary>
            private void loadPatchTask()
            {
                this.activeCheckBox.Checked = this.patchTask.Active;
                this.nameTextBox.Text = this.patchTask.Name;
                this.orgTextBox.Text = this.patchTask.OrgPath;
                this.modTextBox.Text = this.patchTask.ModPath;
                this.patchTextBox.Text = this.patchTask.PatchPath;

                var timeSchedulerType = this.patchTask.TimeScheduler.GetType();

                if (timeSchedulerType == typeof(SchTasksSystem.TimeSchedulers.SingleTimeScheduler))
                {
                    var singleTimeScheduler = this.patchTask.TimeScheduler as SchTasksSystem.TimeSchedulers.SingleTimeScheduler;
                    this.onceRadioButton.Checked = true;
                    this.dateTimePicker.Value = singleTimeScheduler.Date;
                }
                else if (timeSchedulerType == typeof(SchTasksSystem.TimeSchedulers.DailyTimeScheduler))
                {
                    this.dailyRadioButton.Checked = true;
                }
                else if (timeSchedulerType == typeof(SchTasksSystem.TimeSchedulers.WeeklyTimeScheduler))
                {
                    var weeklyTimeScheduler = this.patchTask.TimeScheduler as SchTasksSystem.TimeSchedulers.WeeklyTimeScheduler;
                    this.weeklyRadioButton.Checked = true;
                    this.weeklyComboBox.SelectedIndex = (int)weeklyTimeScheduler.DayOfWeek;
                }
                else if (timeSchedulerType == typeof(SchTasksSystem.TimeSchedulers.MonthlyTimeScheduler))
                {
                    var monthlyTimeScheduler = this.patchTask.TimeScheduler as SchTasksSystem.TimeSchedulers.MonthlyTimeScheduler;
                    this.monthlyRadioButton.Checked = true;
                    this.monthlyUpDown.Value = monthlyTimeScheduler.DayOfMonth;
                }

                switch (patchTask.PatchingSystem)
                {
                    case PatchingSystem.Constants.PatchingSystem.IPS:
                        this.ipsRadioButton.Checked = true;
                        break;
                    case PatchingSystem.Constants.PatchingSystem.UPS:
                        this.upsRadioButton.Checked = true;
                        break;
                    case PatchingSystem.Constants.PatchingSystem.RHRPS:
                    default:
                        this.rhrpsRadioButton.Checked = true;
                        break;
                }

                this.timeTextBox.Text = this.patchTask.TimeScheduler.Time.ToString("HH:mm");
            }

            #region Eventhandler
            /// <summary>
            /// Wird aufgerufen, wenn der Wert von nameTextBox geändert wird.
            /// </summary>
            /// <param name="sender">Das Objekt, von dem dieses Ereignis ausgelöst wird.</param>
            /// <param name="e">Ein <see cref="EventArgs"/>, das die Ereignisdaten enthält.</param>
            private void nameTextBox_TextChanged(object sender, EventArgs e)
            {
                if (this.NameChanged != null)
                {
                    this.NameChanged(sender, e);
                }
            }

            /// <summary>
            /// Wird ausgelöst, wenn der orgButton geklickt wird.
            /// </summary>
            /// <param name="sender">Das Objekt, von dem dieses Ereignis ausgelöst wird.</param>
            /// <param name="e">Ein <see cref="EventArgs"/>, das die Ereignisdaten enthält.</param>
            private void orgButton_Click(object sender, EventArgs e)
            {
                if (this.orgFileDialog.ShowDialog() == DialogResult.OK)
                {
                    this.orgTextBox.Text = this.orgFileDialog.FileName;
                    this.orgFileDialog.InitialDirectory = Properties.Settings.Default.OrgSourceFolder = Path.GetFullPath(Path.GetDirectoryName(this.orgTextBox.Text));
                }
            }

            /// <summary>
            /// Wird ausgelöst, wenn der modButton geklickt wird.
            /// </summary>
            /// <param name="sender">Das Objekt, von dem dieses Ereignis ausgelöst wird.</param>
            /// <param name="e">Ein <see cref="EventArgs"/>, das die Ereignisdaten enthält.</param>
            private void modButton_Click(object sender, EventArgs e)
            {
                if (this.modFileDialog.ShowDialog() == DialogResult.OK)
                {
                    this.modTextBox.Text = this.modFileDialog.FileName;
                    this.modFileDialog.InitialDirectory = Properties.Settings.Default.ModSourceFolder = Path.GetFullPath(Path.GetDirectoryName(this.modTextBox.Text));
                }
            }

            /// <summary>
            /// Wird ausgelöst, wenn der patchButton geklickt wird.
            /// </summary>
            /// <param name="sender">Das Objekt, von dem dieses Ereignis ausgelöst wird.</param>
            /// <param name="e">Ein <see cref="EventArgs"/>, das die Ereignisdaten enthält.</param>
            private void patchButton_Click(object sender, EventArgs e)
            {
                if (this.patchFileDialog.ShowDialog() == DialogResult.OK)
                {
                    this.patchTextBox.Text = this.patchFileDialog.FileName;
                    this.patchFileDialog.InitialDirectory = Properties.Settings.Default.PatchDestinationFolder = Path.GetFullPath(Path.GetDirectoryName(this.patchTextBox.Text));
                }
            }

            /// <summary>
            /// Wird ausgelöst, wenn der Wert von ipsRadioButton geändert wird.
            /// </summary>
            /// <param name="sender">Das Objekt, von dem dieses Ereignis ausgelöst wird.</param>
            /// <param name="e">Ein <see cref="EventArgs"/>, das die Ereignisdaten enthält.</param>
            private void ipsRadioButton_CheckedChanged(object sender, EventArgs e)
            {
                if ((sender as RadioButton).Checked)
                {
                    this.patchFileDialog.FilterIndex = 4;
                }
            }

            /// <summary>
            /// Wird ausgelöst, wenn der Wert von upsRadioButton geändert wird.
            /// </summary>
            /// <param name="sender">Das Objekt, von dem dieses Ereignis ausgelöst wird.</param>
            /// <param name="e">Ein <see cref="EventArgs"/>, das die Ereignisdaten enthält.</param>
            private void upsRadioButton_CheckedChanged(object sender, EventArgs e)
            {
                if ((sender as RadioButton).Checked)
                {
                    this.patchFileDialog.FilterIndex = 3;
                }
            }

            /// <summary>
            /// Wird ausgelöst, wenn der Wert von rhrpsRadioButton geändert wird.
            /// </summary>
            /// <param name="sender">Das Objekt, von dem dieses Ereignis ausgelöst wird.</param>
            /// <param name="e">Ein <see cref="EventArgs"/>, das die Ereignisdaten enthält.</param>
            private void rhrpsRadioButton_CheckedChanged(object sender, EventArgs e)
            {
                if ((sender as RadioButton).Checked)
                {
                    this.patchFileDialog.FilterIndex = 2;
                }
            }

            /// <summary>
            /// Wird ausgelöst, wenn der Wert von dailyRadioButton geändert wird.
            /// </summary>
            /// <param name="sender">Das Objekt, von dem dieses Ereignis ausgelöst wird.</param>
            /// <param name="e">Ein <see cref="EventArgs"/>, das die Ereignisdaten enthält.</param>
            private void dailyRadioButton_CheckedChanged(object sender, EventArgs e)
            {
                if ((sender as RadioButton).Checked)
                {
                    this.dateTimeTabControl.TabPages.Clear();
                    this.dateTimeTabControl.TabPages.Add(this.dailyTab);
                    this.dateTimeTabControl.SelectTab(this.dailyTab);
                }
            }

            /// <summary>
            /// Wird ausgelöst, wenn der Wert von onceRadioButton geändert wird.
            /// </summary>
            /// <param name="sender">Das Objekt, von dem dieses Ereignis ausgelöst wird.</param>
            /// <param name="e">Ein <see cref="EventArgs"/>, das die Ereignisdaten enthält.</param>
            private void onceRadioButton_CheckedChanged(object sender, EventArgs e)
            {
                if ((sender as RadioButton).Checked)
                {
                    this.dateTimeTabControl.TabPages.Clear();
                    this.dateTimeTabControl.TabPages.Add(this.onceTab);
                    this.dateTimeTabControl.SelectTab(this.onceTab);
                }
            }

            /// <summary>
            /// Wird ausgelöst, wenn der Wert von weeklyRadioButton geändert wird.
            /// </summary>
            /// <param name="sender">Das Objekt, von dem dieses Ereignis ausgelöst wird.</param>
            /// <param name="e">Ein <see cref="EventArgs"/>, das die Ereignisdaten enthält.</param>
            private void weeklyRadioButton_CheckedChanged(object sender, EventArgs e)
            {
                if ((sender as RadioButton).Checked)
                {
                    this.dateTimeTabControl.TabPages.Clear();
                    this.dateTimeTabControl.TabPages.Add(this.weeklyTab);
                    this.dateTimeTabControl.SelectTab(this.weeklyTab);
                }
            }

            private void monthlyRadioButton_CheckedChanged(object sender, EventArgs e)
            {
                if ((sender as RadioButton).Checked)
                {
                    this.dateTimeTabControl.TabPages.Clear();
                    this.dateTimeTabControl.TabPages.Add(this.monthlyTab);
                    this.dateTimeTabControl.SelectTab(this.monthlyTab);
                }
            }

            /// <summary>
            /// Wird ausgelöst, wenn der <see cref="OptionsForm.PatchTaskTab.deleteButton"/> geklickt wird.
            /// </summary>
            /// <param name="sender">Das Objekt, von dem dieses Ereignis ausgelöst wird.</param>
            /// <param name="e">Ein <see cref="EventArgs"/>, das die Ereignisdaten enthält.</param>
            private void deleteButton_Click(object sender, EventArgs e)
            {
                if (DeleteButtonPressed != null)
                {
                    this.DeleteButtonPressed(this, e);
                }
            }
            #endregion

            #region Methoden
            /// <summary>
            /// Überprüft die Werte der Eingabefelder auf Gültigkeit.
            /// </summary>
            private bool validateValues()
            {
                DateTime time;

                if (!DateTime.TryParse(this.timeTextBox.Text, out time))
                {
                    return false;
                }
                if (this.weeklyRadioButton.Checked)
                {
                    if (this.weeklyComboBox.SelectedIndex < 0 || this.weeklyComboBox.SelectedIndex > 7)
                    {
                        return false;
                    }
                }
                else if (this.monthlyRadioButton.Checked)
                {
                    if (this.monthlyUpDown.Value < 1 || this.monthlyUpDown.Value > 31)
                    {
                        return false;
                    }
                }

                return 
                    PatchingSystem.Utilities.CheckFilePermissions(FileAccess.Read, this.orgTextBox.Text, FileMode.Open) &&
                    PatchingSystem.Utilities.CheckFilePermissions(FileAccess.Read, this.modTextBox.Text, FileMode.Open) &&
                    PatchingSystem.Utilities.CheckFilePermissions(FileAccess.Write, this.patchTextBox.Text, FileMode.OpenOrCreate);
            }
            #endregion

            /// <summary>
            /// Regelt die Anzeige der Wieder/Einmalig-Parameter.
            /// </summary>
            /// <param name="sender">Das Objekt, von dem dieses Ereignis ausgelöst wird.</param>
            /// <param name="e">Ein <see cref="EventArgs"/>, das die Ereignisdaten enthält.</param>
            private void dateTimePicker_ClientSizeChanged(object sender, EventArgs e)
            {
                if ((sender as DateTimePicker).Width > 195)
                {
                    (sender as DateTimePicker).Format = DateTimePickerFormat.Long;
                }
                else
                {
                    (sender as DateTimePicker).Format = DateTimePickerFormat.Short;
                }
            }

            /// <summary>
            /// Bereinigt alle verwendeten Ressourcen.
            /// </summary>
            /// <param name="disposing">Gibt an, ob verwaltete Ressourcen bereinigt werden sollen; andernfalls <c>false</c>.</param>
            protected override void Dispose(bool disposing)
            {
                if (disposing && (components != null))
                {
                    components.Dispose();
                }
                base.Dispose(disposing);
            }

            #region Vom Windows Form-Designer generierter Code
            /// <summary>
            /// Initialisiert <see cref="OptionsForm.PatchTaskTab"/>.
            /// </summary>
            private void InitializeComponent()
            {
                this.container = new System.Windows.Forms.TableLayoutPanel();
                this.activeCheckBox = new System.Windows.Forms.CheckBox();
                this.nameLabel = new System.Windows.Forms.Label();
                this.nameTextBox = new System.Windows.Forms.TextBox();
                this.patchingSystemLabel = new System.Windows.Forms.Label();
                this.patchingSystemContainer = new System.Windows.Forms.Panel();
                this.rhrpsRadioButton = new System.Windows.Forms.RadioButton();
                this.upsRadioButton = new System.Windows.Forms.RadioButton();
                this.ipsRadioButton = new System.Windows.Forms.RadioButton();
                this.orgLabel = new System.Windows.Forms.Label();
                this.orgContainer = new System.Windows.Forms.TableLayoutPanel();
                this.orgButton = new System.Windows.Forms.Button();
                this.orgTextBox = new System.Windows.Forms.TextBox();
                this.modLabel = new System.Windows.Forms.Label();
                this.modContainer = new System.Windows.Forms.TableLayoutPanel();
                this.modButton = new System.Windows.Forms.Button();
                this.modTextBox = new System.Windows.Forms.TextBox();
                this.patchLabel = new System.Windows.Forms.Label();
                this.patchContainer = new System.Windows.Forms.TableLayoutPanel();
                this.patchButton = new System.Windows.Forms.Button();
                this.patchTextBox = new System.Windows.Forms.TextBox();
                this.dateTimeLabel = new System.Windows.Forms.Label();
                this.dateTimePanel = new System.Windows.Forms.Panel();
                this.monthlyRadioButton = new System.Windows.Forms.RadioButton();
                this.weeklyRadioButton = new System.Windows.Forms.RadioButton();
                this.onceRadioButton = new System.Windows.Forms.RadioButton();
                this.dailyRadioButton = new System.Windows.Forms.RadioButton();
                this.dateTimeTabControl = new System.Windows.Forms.TabControl();
                this.dailyTab = new System.Windows.Forms.TabPage();
                this.onceTab = new System.Windows.Forms.TabPage();
                this.onceContainer = new System.Windows.Forms.TableLayoutPanel();
                this.dateLabel = new System.Windows.Forms.Label();
                this.dateTimePicker = new System.Windows.Forms.DateTimePicker();
                this.monthlyTab = new System.Windows.Forms.TabPage();
                this.monthlyContainer = new System.Windows.Forms.TableLayoutPanel();
                this.monthlyLabel = new System.Windows.Forms.Label();
                this.monthlyUpDown = new System.Windows.Forms.NumericUpDown();
                this.weeklyTab = new System.Windows.Forms.TabPage();
                this.weeklyContainer = new System.Windows.Forms.TableLayoutPanel();
                this.weeklyLabel = new System.Windows.Forms.Label();
                this.weeklyComboBox = new System.Windows.Forms.ComboBox();
                this.timeLabel = new System.Windows.Forms.Label();
                this.timeTextBox = new System.Windows.Forms.MaskedTextBox();
                this.patchFileDialog = new System.Windows.Forms.SaveFileDialog();
                this.orgFileDialog = new System.Windows.Forms.OpenFileDialog();
                this.modFileDialog = new System.Windows.Forms.OpenFileDialog();
                this.deleteButton = new System.Windows.Forms.Button();
                this.SuspendLayout();
                this.container.SuspendLayout();
                this.patchingSystemContainer.SuspendLayout();
                this.orgContainer.SuspendLayout();
                this.modContainer.SuspendLayout();
                this.patchContainer.SuspendLayout();
                this.dateTimePanel.SuspendLayout();
                this.dateTimeTabControl.SuspendLayout();
                this.onceTab.SuspendLayout();
                this.onceContainer.SuspendLayout();
                this.monthlyTab.SuspendLayout();
                this.monthlyContainer.SuspendLayout();
                this.weeklyTab.SuspendLayout();
                this.weeklyContainer.SuspendLayout();
                // 
                // container
                // 
                this.container.ColumnCount = 2;
                this.container.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
                this.container.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
                this.container.Controls.Add(this.activeCheckBox, 0, 0);
                this.container.Controls.Add(this.nameLabel, 0, 1);
                this.container.Controls.Add(this.nameTextBox, 1, 1);
                this.container.Controls.Add(this.patchingSystemLabel, 0, 2);
                this.container.Controls.Add(this.patchingSystemContainer, 1, 2);
                this.container.Controls.Add(this.orgLabel, 0, 3);
                this.container.Controls.Add(this.orgContainer, 1, 3);
                this.container.Controls.Add(this.modLabel, 0, 4);
                this.container.Controls.Add(this.modContainer, 1, 4);
                this.container.Controls.Add(this.patchLabel, 0, 5);
                this.container.Controls.Add(this.patchContainer, 1, 5);
                this.container.Controls.Add(this.dateTimeLabel, 0, 6);
                this.container.Controls.Add(this.dateTimePanel, 1, 6);
                this.container.Controls.Add(this.dateTimeTabControl, 0, 7);
                this.container.Controls.Add(this.timeLabel, 0, 8);
                this.container.Controls.Add(this.timeTextBox, 1, 8);
                this.container.Controls.Add(this.deleteButton, 1, 9);
                this.container.Dock = System.Windows.Forms.DockStyle.Fill;
                this.container.Location = new System.Drawing.Point(0, 0);
                this.container.BackColor = System.Drawing.Color.Transparent;
                this.container.Name = "container";
                this.container.RowCount = 10;
                this.container.RowStyles.Add(new System.Windows.Forms.RowStyle());
                this.container.RowStyles.Add(new System.Windows.Forms.RowStyle());
                this.container.RowStyles.Add(new System.Windows.Forms.RowStyle());
                this.container.RowStyles.Add(new System.Windows.Forms.RowStyle());
                this.container.RowStyles.Add(new System.Windows.Forms.RowStyle());
                this.container.RowStyles.Add(new System.Windows.Forms.RowStyle());
                this.container.RowStyles.Add(new System.Windows.Forms.RowStyle());
                this.container.RowStyles.Add(new System.Windows.Forms.RowStyle());
                this.container.RowStyles.Add(new System.Windows.Forms.RowStyle());
                this.container.RowStyles.Add(new System.Windows.Forms.RowStyle());
                this.container.Size = new System.Drawing.Size(315, 338);
                this.container.TabIndex = 0;
                // 
                // activeCheckBox
                // 
                this.activeCheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
                this.activeCheckBox.AutoSize = true;
                this.activeCheckBox.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
                this.container.SetColumnSpan(this.activeCheckBox, 2);
                this.activeCheckBox.ImeMode = System.Windows.Forms.ImeMode.NoControl;
                this.activeCheckBox.Location = new System.Drawing.Point(3, 3);
                this.activeCheckBox.Name = "activeCheckBox";
                this.activeCheckBox.Size = new System.Drawing.Size(309, 17);
                this.activeCheckBox.TabIndex = 13;
                this.activeCheckBox.Text = Forms.PatchTaskTab.activeCheckBox;
                this.activeCheckBox.UseVisualStyleBackColor = true;
                // 
                // nameLabel
                // 
                this.nameLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
                this.nameLabel.AutoSize = true;
                this.nameLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
                this.nameLabel.Location = new System.Drawing.Point(3, 23);
                this.nameLabel.Name = "nameLabel";
                this.nameLabel.Size = new System.Drawing.Size(38, 26);
                this.nameLabel.TabIndex = 0;
                this.nameLabel.Text = Forms.PatchTaskTab.nameLabel;
                this.nameLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
                // 
                // nameTextBox
                // 
                this.nameTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
                this.nameTextBox.Location = new System.Drawing.Point(129, 26);
                this.nameTextBox.Name = "nameTextBox";
                this.nameTextBox.Size = new System.Drawing.Size(183, 20);
                this.nameTextBox.TabIndex = 7;
                this.nameTextBox.TextChanged += new System.EventHandler(this.nameTextBox_TextChanged);
                // 
                // patchingSystemLabel
                // 
                this.patchingSystemLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
                this.patchingSystemLabel.AutoSize = true;
                this.patchingSystemLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
                this.patchingSystemLabel.Location = new System.Drawing.Point(3, 49);
                this.patchingSystemLabel.Name = "patchingSystemLabel";
                this.patchingSystemLabel.Size = new System.Drawing.Size(85, 33);
                this.patchingSystemLabel.TabIndex = 20;
                this.patchingSystemLabel.Text = Forms.PatchTaskTab.patchingSystemLabel;
                this.patchingSystemLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
                // 
                // patchingSystemContainer
                // 
                this.patchingSystemContainer.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
                this.patchingSystemContainer.Controls.Add(this.rhrpsRadioButton);
                this.patchingSystemContainer.Controls.Add(this.upsRadioButton);
                this.patchingSystemContainer.Controls.Add(this.ipsRadioButton);
                this.patchingSystemContainer.Dock = System.Windows.Forms.DockStyle.Fill;
                this.patchingSystemContainer.Location = new System.Drawing.Point(126, 49);
                this.patchingSystemContainer.Margin = new System.Windows.Forms.Padding(0);
                this.patchingSystemContainer.Name = "patchingSystemContainer";
                this.patchingSystemContainer.Size = new System.Drawing.Size(189, 33);
                this.patchingSystemContainer.TabIndex = 19;
                // 
                // rhrpsRadioButton
                // 
                this.rhrpsRadioButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
                this.rhrpsRadioButton.AutoSize = true;
                this.rhrpsRadioButton.CheckAlign = System.Drawing.ContentAlignment.TopCenter;
                this.rhrpsRadioButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
                this.rhrpsRadioButton.Location = new System.Drawing.Point(76, 2);
                this.rhrpsRadioButton.Name = "rhrpsRadioButton";
                this.rhrpsRadioButton.Size = new System.Drawing.Size(49, 30);
                this.rhrpsRadioButton.TabIndex = 2;
                this.rhrpsRadioButton.TabStop = true;
                this.rhrpsRadioButton.Text = Forms.PatchTaskTab.rhrpsRadioButton;
                this.rhrpsRadioButton.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
                this.rhrpsRadioButton.UseVisualStyleBackColor = true;
                this.rhrpsRadioButton.CheckedChanged += new System.EventHandler(this.rhrpsRadioButton_CheckedChanged);
                // 
                // upsRadioButton
                // 
                this.upsRadioButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
                this.upsRadioButton.AutoSize = true;
                this.upsRadioButton.CheckAlign = System.Drawing.ContentAlignment.TopCenter;
                this.upsRadioButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
                this.upsRadioButton.Location = new System.Drawing.Point(37, 2);
                this.upsRadioButton.Name = "upsRadioButton";
                this.upsRadioButton.Size = new System.Drawing.Size(33, 30);
                this.upsRadioButton.TabIndex = 1;
                this.upsRadioButton.Text = Forms.PatchTaskTab.upsRadioButton;
                this.upsRadioButton.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
                this.upsRadioButton.UseVisualStyleBackColor = true;
                this.upsRadioButton.CheckedChanged += new System.EventHandler(this.upsRadioButton_CheckedChanged);
                // 
                // ipsRadioButton
                // 
                this.ipsRadioButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
                this.ipsRadioButton.AutoSize = true;
                this.ipsRadioButton.CheckAlign = System.Drawing.ContentAlignment.TopCenter;
                this.ipsRadioButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
                this.ipsRadioButton.Location = new System.Drawing.Point(3, 2);
                this.ipsRadioButton.Name = "ipsRadioButton";
                this.ipsRadioButton.Size = new System.Drawing.Size(28, 30);
                this.ipsRadioButton.TabIndex = 0;
                this.ipsRadioButton.Text = Forms.PatchTaskTab.ipsRadioButton;
                this.ipsRadioButton.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
                this.ipsRadioButton.UseVisualStyleBackColor = true;
                this.ipsRadioButton.CheckedChanged += new System.EventHandler(this.ipsRadioButton_CheckedChanged);
                // 
                // orgLabel
                // 
                this.orgLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
                this.orgLabel.AutoSize = true;
                this.orgLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
                this.orgLabel.Location = new System.Drawing.Point(3, 82);
                this.orgLabel.Name = "orgLabel";
                this.orgLabel.Size = new System.Drawing.Size(92, 29);
                this.orgLabel.TabIndex = 2;
                this.orgLabel.Text = Forms.PatchTaskTab.orgLabel;
                this.orgLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
                // 
                // orgContainer
                // 
                this.orgContainer.AutoSize = true;
                this.orgContainer.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 1F));
                this.orgContainer.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
                this.orgContainer.Controls.Add(this.orgButton, 1, 0);
                this.orgContainer.Controls.Add(this.orgTextBox, 0, 0);
                this.orgContainer.Dock = System.Windows.Forms.DockStyle.Fill;
                this.orgContainer.Location = new System.Drawing.Point(126, 82);
                this.orgContainer.Margin = new System.Windows.Forms.Padding(0);
                this.orgContainer.Name = "orgContainer";
                this.orgContainer.Size = new System.Drawing.Size(189, 29);
                this.orgContainer.TabIndex = 14;
                // 
                // orgButton
                // 
                this.orgButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
                this.orgButton.Location = new System.Drawing.Point(99, 3);
                this.orgButton.Name = "orgButton";
                this.orgButton.Size = new System.Drawing.Size(87, 23);
                this.orgButton.TabIndex = 18;
                this.orgButton.Text = Forms.PatchTaskTab.orgButton;
                this.orgButton.UseVisualStyleBackColor = true;
                this.orgButton.Click += new System.EventHandler(this.orgButton_Click);
                // 
                // orgTextBox
                // 
                this.orgTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
                this.orgTextBox.Location = new System.Drawing.Point(3, 5);
                this.orgTextBox.Name = "orgTextBox";
                this.orgTextBox.Size = new System.Drawing.Size(90, 20);
                this.orgTextBox.TabIndex = 10;
                // 
                // modLabel
                // 
                this.modLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
                this.modLabel.AutoSize = true;
                this.modLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
                this.modLabel.Location = new System.Drawing.Point(3, 111);
                this.modLabel.Name = "modLabel";
                this.modLabel.Size = new System.Drawing.Size(109, 27);
                this.modLabel.TabIndex = 3;
                this.modLabel.Text = Forms.PatchTaskTab.modLabel;
                this.modLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
                // 
                // modContainer
                // 
                this.modContainer.AutoSize = true;
                this.modContainer.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 1F));
                this.modContainer.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
                this.modContainer.Controls.Add(this.modButton, 1, 0);
                this.modContainer.Controls.Add(this.modTextBox, 0, 0);
                this.modContainer.Dock = System.Windows.Forms.DockStyle.Fill;
                this.modContainer.Location = new System.Drawing.Point(126, 111);
                this.modContainer.Margin = new System.Windows.Forms.Padding(0);
                this.modContainer.Name = "modContainer";
                this.modContainer.Size = new System.Drawing.Size(189, 27);
                this.modContainer.TabIndex = 15;
                // 
                // modButton
                // 
                this.modButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Right)));
                this.modButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
                this.modButton.Location = new System.Drawing.Point(99, 1);
                this.modButton.Name = "modButton";
                this.modButton.Size = new System.Drawing.Size(87, 23);
                this.modButton.TabIndex = 18;
                this.modButton.Text = Forms.PatchTaskTab.modButton;
                this.modButton.UseVisualStyleBackColor = true;
                this.modButton.Click += new System.EventHandler(this.modButton_Click);
                // 
                // modTextBox
                // 
                this.modTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
                this.modTextBox.Location = new System.Drawing.Point(3, 3);
                this.modTextBox.Name = "modTextBox";
                this.modTextBox.Size = new System.Drawing.Size(90, 20);
                this.modTextBox.TabIndex = 10;
                // 
                // patchLabel
                // 
                this.patchLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
                this.patchLabel.AutoSize = true;
                this.patchLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
                this.patchLabel.Location = new System.Drawing.Point(3, 138);
                this.patchLabel.Name = "patchLabel";
                this.patchLabel.Size = new System.Drawing.Size(120, 26);
                this.patchLabel.TabIndex = 4;
                this.patchLabel.Text = Forms.PatchTaskTab.patchLabel;
                this.patchLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
                // 
                // patchContainer
                // 
                this.patchContainer.AutoSize = true;
                this.patchContainer.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 1F));
                this.patchContainer.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
                this.patchContainer.Controls.Add(this.patchButton, 1, 0);
                this.patchContainer.Controls.Add(this.patchTextBox, 0, 0);
                this.patchContainer.Dock = System.Windows.Forms.DockStyle.Fill;
                this.patchContainer.Location = new System.Drawing.Point(126, 138);
                this.patchContainer.Margin = new System.Windows.Forms.Padding(0);
                this.patchContainer.Name = "patchContainer";
                this.patchContainer.Size = new System.Drawing.Size(189, 26);
                this.patchContainer.TabIndex = 16;
                // 
                // patchButton
                // 
                this.patchButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
                this.patchButton.Location = new System.Drawing.Point(99, 0);
                this.patchButton.Name = "patchButton";
                this.patchButton.Size = new System.Drawing.Size(87, 23);
                this.patchButton.TabIndex = 18;
                this.patchButton.Text = Forms.PatchTaskTab.patchButton;
                this.patchButton.UseVisualStyleBackColor = true;
                this.patchButton.Click += new System.EventHandler(this.patchButton_Click);
                // 
                // patchTextBox
                // 
                this.patchTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
                this.patchTextBox.Location = new System.Drawing.Point(3, 2);
                this.patchTextBox.Name = "patchTextBox";
                this.patchTextBox.Size = new System.Drawing.Size(90, 20);
                this.patchTextBox.TabIndex = 10;
                // 
                // dateTimeLabel
                // 
                this.dateTimeLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
                this.dateTimeLabel.AutoSize = true;
                this.dateTimeLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
                this.dateTimeLabel.Location = new System.Drawing.Point(3, 164);
                this.dateTimeLabel.Name = "dateTimeLabel";
                this.dateTimeLabel.Size = new System.Drawing.Size(46, 45);
                this.dateTimeLabel.TabIndex = 1;
                this.dateTimeLabel.Text = Forms.PatchTaskTab.dateTimeLabel;
                this.dateTimeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                // 
                // dateTimePanel
                // 
                this.dateTimePanel.AutoSize = true;
                this.dateTimePanel.Controls.Add(this.monthlyRadioButton);
                this.dateTimePanel.Controls.Add(this.weeklyRadioButton);
                this.dateTimePanel.Controls.Add(this.onceRadioButton);
                this.dateTimePanel.Controls.Add(this.dailyRadioButton);
                this.dateTimePanel.Dock = System.Windows.Forms.DockStyle.Fill;
                this.dateTimePanel.Location = new System.Drawing.Point(126, 164);
                this.dateTimePanel.Margin = new System.Windows.Forms.Padding(0);
                this.dateTimePanel.Name = "dateTimePanel";
                this.dateTimePanel.Size = new System.Drawing.Size(189, 45);
                this.dateTimePanel.TabIndex = 17;
                // 
                // monthlyRadioButton
                // 
                this.monthlyRadioButton.AutoSize = true;
                this.monthlyRadioButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
                this.monthlyRadioButton.Location = new System.Drawing.Point(87, 25);
                this.monthlyRadioButton.Name = "monthlyRadioButton";
                this.monthlyRadioButton.Size = new System.Drawing.Size(71, 17);
                this.monthlyRadioButton.TabIndex = 3;
                this.monthlyRadioButton.Text = Forms.PatchTaskTab.monthlyRadioButton;
                this.monthlyRadioButton.UseVisualStyleBackColor = true;
                this.monthlyRadioButton.CheckedChanged += new System.EventHandler(this.monthlyRadioButton_CheckedChanged);
                // 
                // weeklyRadioButton
                // 
                this.weeklyRadioButton.AutoSize = true;
                this.weeklyRadioButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
                this.weeklyRadioButton.Location = new System.Drawing.Point(87, 3);
                this.weeklyRadioButton.Name = "weeklyRadioButton";
                this.weeklyRadioButton.Size = new System.Drawing.Size(85, 17);
                this.weeklyRadioButton.TabIndex = 2;
                this.weeklyRadioButton.Text = Forms.PatchTaskTab.weeklyRadioButton;
                this.weeklyRadioButton.UseVisualStyleBackColor = true;
                this.weeklyRadioButton.CheckedChanged += new System.EventHandler(this.weeklyRadioButton_CheckedChanged);
                // 
                // onceRadioButton
                // 
                this.onceRadioButton.AutoSize = true;
                this.onceRadioButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
                this.onceRadioButton.Location = new System.Drawing.Point(0, 25);
                this.onceRadioButton.Name = "onceRadioButton";
                this.onceRadioButton.Size = new System.Drawing.Size(64, 17);
                this.onceRadioButton.TabIndex = 1;
                this.onceRadioButton.Text = Forms.PatchTaskTab.onceRadioButton;
                this.onceRadioButton.UseVisualStyleBackColor = true;
                this.onceRadioButton.CheckedChanged += new System.EventHandler(this.onceRadioButton_CheckedChanged);
                // 
                // dailyRadioButton
                // 
                this.dailyRadioButton.AutoSize = true;
                this.dailyRadioButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
                this.dailyRadioButton.Location = new System.Drawing.Point(0, 2);
                this.dailyRadioButton.Name = "dailyRadioButton";
                this.dailyRadioButton.Size = new System.Drawing.Size(60, 17);
                this.dailyRadioButton.TabIndex = 0;
                this.dailyRadioButton.TabStop = true;
                this.dailyRadioButton.Text = Forms.PatchTaskTab.dailyRadioButton;
                this.dailyRadioButton.UseVisualStyleBackColor = true;
                this.dailyRadioButton.CheckedChanged += new System.EventHandler(this.dailyRadioButton_CheckedChanged);
                // 
                // dateTimeTabControl
                // 
                this.container.SetColumnSpan(this.dateTimeTabControl, 2);
                this.dateTimeTabControl.Controls.Add(this.dailyTab);
                this.dateTimeTabControl.Controls.Add(this.monthlyTab);
                this.dateTimeTabControl.Controls.Add(this.onceTab);
                this.dateTimeTabControl.Controls.Add(this.weeklyTab);
                this.dateTimeTabControl.Dock = System.Windows.Forms.DockStyle.Fill;
                this.dateTimeTabControl.Location = new System.Drawing.Point(0, 209);
                this.dateTimeTabControl.Margin = new System.Windows.Forms.Padding(0);
                this.dateTimeTabControl.Name = "dateTimeTabControl";
                this.dateTimeTabControl.SelectedIndex = 0;
                this.dateTimeTabControl.Size = new System.Drawing.Size(315, 60);
                this.dateTimeTabControl.TabIndex = 5;
                // 
                // dailyTab
                // 
                this.dailyTab.Location = new System.Drawing.Point(4, 22);
                this.dailyTab.Name = "dailyTab";
                this.dailyTab.Size = new System.Drawing.Size(307, 34);
                this.dailyTab.TabIndex = 3;
                this.dailyTab.Text = "tabPage0";
                this.dailyTab.UseVisualStyleBackColor = true;
                // 
                // onceTab
                // 
                this.onceTab.Controls.Add(this.onceContainer);
                this.onceTab.Location = new System.Drawing.Point(4, 22);
                this.onceTab.Name = "onceTab";
                this.onceTab.Padding = new System.Windows.Forms.Padding(3);
                this.onceTab.Size = new System.Drawing.Size(307, 34);
                this.onceTab.TabIndex = 0;
                this.onceTab.Text = "tabPage1";
                this.onceTab.UseVisualStyleBackColor = true;
                // 
                // onceContainer
                // 
                this.onceContainer.ColumnCount = 2;
                this.onceContainer.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
                this.onceContainer.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
                this.onceContainer.Controls.Add(this.dateLabel, 0, 0);
                this.onceContainer.Controls.Add(this.dateTimePicker, 1, 0);
                this.onceContainer.Dock = System.Windows.Forms.DockStyle.Fill;
                this.onceContainer.Location = new System.Drawing.Point(3, 3);
                this.onceContainer.Name = "onceContainer";
                this.onceContainer.RowCount = 1;
                this.onceContainer.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
                this.onceContainer.Size = new System.Drawing.Size(301, 28);
                this.onceContainer.TabIndex = 1;
                // 
                // dateLabel
                // 
                this.dateLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
                this.dateLabel.AutoSize = true;
                this.dateLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
                this.dateLabel.Location = new System.Drawing.Point(3, 0);
                this.dateLabel.Name = "dateLabel";
                this.dateLabel.Size = new System.Drawing.Size(212, 28);
                this.dateLabel.TabIndex = 2;
                this.dateLabel.Text = Forms.PatchTaskTab.dateLabel;
                this.dateLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
                // 
                // dateTimePicker
                // 
                this.dateTimePicker.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
                this.dateTimePicker.Location = new System.Drawing.Point(221, 4);
                this.dateTimePicker.Name = "dateTimePicker";
                this.dateTimePicker.Size = new System.Drawing.Size(36, 20);
                this.dateTimePicker.TabIndex = 0;
                this.dateTimePicker.ClientSizeChanged += new System.EventHandler(this.dateTimePicker_ClientSizeChanged);
                // 
                // monthlyTab
                // 
                this.monthlyTab.Controls.Add(this.monthlyContainer);
                this.monthlyTab.Location = new System.Drawing.Point(4, 22);
                this.monthlyTab.Name = "monthlyTab";
                this.monthlyTab.Padding = new System.Windows.Forms.Padding(3);
                this.monthlyTab.Size = new System.Drawing.Size(307, 34);
                this.monthlyTab.TabIndex = 1;
                this.monthlyTab.Text = "tabPage2";
                this.monthlyTab.UseVisualStyleBackColor = true;
                // 
                // monthlyContainer
                // 
                this.monthlyContainer.ColumnCount = 2;
                this.monthlyContainer.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
                this.monthlyContainer.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
                this.monthlyContainer.Controls.Add(this.monthlyLabel, 0, 0);
                this.monthlyContainer.Controls.Add(this.monthlyUpDown, 1, 0);
                this.monthlyContainer.Dock = System.Windows.Forms.DockStyle.Fill;
                this.monthlyContainer.Location = new System.Drawing.Point(3, 3);
                this.monthlyContainer.Name = "patchTaskMonthlyContainer";
                this.monthlyContainer.RowCount = 1;
                this.monthlyContainer.RowStyles.Add(new System.Windows.Forms.RowStyle());
                this.monthlyContainer.Size = new System.Drawing.Size(301, 28);
                this.monthlyContainer.TabIndex = 0;
                // 
                // monthlyLabel
                // 
                this.monthlyLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
                this.monthlyLabel.AutoSize = true;
                this.monthlyLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
                this.monthlyLabel.Location = new System.Drawing.Point(3, 0);
                this.monthlyLabel.Name = "monthlyLabel";
                this.monthlyLabel.Size = new System.Drawing.Size(177, 28);
                this.monthlyLabel.TabIndex = 0;
                this.monthlyLabel.Text = Forms.PatchTaskTab.monthlyLabel;
                this.monthlyLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
                // 
                // monthlyUpDown
                // 
                this.monthlyUpDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
                this.monthlyUpDown.Location = new System.Drawing.Point(186, 4);
                this.monthlyUpDown.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
                this.monthlyUpDown.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
                this.monthlyUpDown.Name = "monthlyUpDown";
                this.monthlyUpDown.Size = new System.Drawing.Size(112, 20);
                this.monthlyUpDown.TabIndex = 1;
                this.monthlyUpDown.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
                // 
                // weeklyTab
                // 
                this.weeklyTab.Controls.Add(this.weeklyContainer);
                this.weeklyTab.Location = new System.Drawing.Point(4, 22);
                this.weeklyTab.Name = "weeklyTab";
                this.weeklyTab.Padding = new System.Windows.Forms.Padding(3);
                this.weeklyTab.Size = new System.Drawing.Size(307, 34);
                this.weeklyTab.TabIndex = 2;
                this.weeklyTab.Text = "tabPage3";
                this.weeklyTab.UseVisualStyleBackColor = true;
                // 
                // weeklyContainer
                // 
                this.weeklyContainer.ColumnCount = 2;
                this.weeklyContainer.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
                this.weeklyContainer.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
                this.weeklyContainer.Controls.Add(this.weeklyLabel, 0, 0);
                this.weeklyContainer.Controls.Add(this.weeklyComboBox, 1, 0);
                this.weeklyContainer.Dock = System.Windows.Forms.DockStyle.Fill;
                this.weeklyContainer.Location = new System.Drawing.Point(3, 3);
                this.weeklyContainer.Name = "weeklyContainer";
                this.weeklyContainer.RowCount = 1;
                this.weeklyContainer.RowStyles.Add(new System.Windows.Forms.RowStyle());
                this.weeklyContainer.Size = new System.Drawing.Size(301, 28);
                this.weeklyContainer.TabIndex = 1;
                // 
                // weeklyLabel
                // 
                this.weeklyLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
                this.weeklyLabel.AutoSize = true;
                this.weeklyLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
                this.weeklyLabel.Location = new System.Drawing.Point(3, 0);
                this.weeklyLabel.Name = "weeklyLabel";
                this.weeklyLabel.Size = new System.Drawing.Size(177, 28);
                this.weeklyLabel.TabIndex = 0;
                this.weeklyLabel.Text = Forms.PatchTaskTab.weeklyLabel;
                this.weeklyLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
                // 
                // weeklyComboBox
                // 
                this.weeklyComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
                this.weeklyComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
                this.weeklyComboBox.Location = new System.Drawing.Point(186, 4);
                this.weeklyComboBox.Items.AddRange(System.Threading.Thread.CurrentThread.CurrentUICulture.DateTimeFormat.DayNames);
                this.weeklyComboBox.Name = "weeklyComboBox";
                this.weeklyComboBox.Size = new System.Drawing.Size(112, 20);
                this.weeklyComboBox.TabIndex = 1;
                this.weeklyComboBox.SelectedIndex = 0;
                // 
                // timeLabel
                // 
                this.timeLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
                this.timeLabel.AutoSize = true;
                this.timeLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
                this.timeLabel.Location = new System.Drawing.Point(3, 269);
                this.timeLabel.Name = "timeLabel";
                this.timeLabel.Size = new System.Drawing.Size(28, 26);
                this.timeLabel.TabIndex = 6;
                this.timeLabel.Text = Forms.PatchTaskTab.timeLabel;
                this.timeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
                // 
                // timeTextBox
                // 
                this.timeTextBox.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
                this.timeTextBox.Location = new System.Drawing.Point(129, 272);
                this.timeTextBox.Mask = "90:00";
                this.timeTextBox.Name = "patchTaskTimeTextBox";
                this.timeTextBox.PromptChar = '-';
                this.timeTextBox.Size = new System.Drawing.Size(36, 20);
                this.timeTextBox.TabIndex = 18;
                this.timeTextBox.ValidatingType = typeof(System.DateTime);
                // 
                // orgFileDialog
                // 
                this.orgFileDialog.AddExtension = false;
                this.orgFileDialog.Filter = DralaDor.Properties.Resources.ROMFileFilter;
                this.orgFileDialog.InitialDirectory = DralaDor.Properties.Settings.Default.OrgSourceFolder;
                this.orgFileDialog.RestoreDirectory = true;
                this.orgFileDialog.Title = Forms.PatchTaskTab.orgFileDialog;
                // 
                // modFileDialog
                // 
                this.modFileDialog.AddExtension = false;
                this.modFileDialog.Filter = DralaDor.Properties.Resources.ROMFileFilter;
                this.modFileDialog.InitialDirectory = DralaDor.Properties.Settings.Default.ModSourceFolder;
                this.modFileDialog.RestoreDirectory = true;
                this.modFileDialog.Title = Forms.PatchTaskTab.modFileDialog;
                // 
                // patchFileDialog
                // 
                this.patchFileDialog.AddExtension = false;
                this.patchFileDialog.Filter = DralaDor.Properties.Resources.PatchFileFilter;
                this.patchFileDialog.InitialDirectory = DralaDor.Properties.Settings.Default.PatchDestinationFolder;
                this.patchFileDialog.RestoreDirectory = true;
                this.patchFileDialog.Title = Forms.PatchTaskTab.patchFileDialog;
                // 
                // deleteButton
                // 
                this.deleteButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
                this.deleteButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
                this.deleteButton.Name = "deleteButton";
                this.deleteButton.Size = new System.Drawing.Size(87, 23);
                this.deleteButton.TabIndex = 19;
                this.deleteButton.Text = Forms.PatchTaskTab.deleteButton;
                this.deleteButton.UseVisualStyleBackColor = true;
                this.deleteButton.Click += new System.EventHandler(this.deleteButton_Click);
                // 
                // PatchTaskTab
                // 
                this.Controls.Add(this.container);
                this.Location = new System.Drawing.Point(4, 22);
                this.Name = "PatchTaskTab";
                this.Size = new System.Drawing.Size(315, 338);
                this.TabIndex = 0;
                this.UseVisualStyleBackColor = true;
                this.ResumeLayout(false);
                this.container.ResumeLayout(false);
                this.container.PerformLayout();
                this.patchingSystemContainer.ResumeLayout(false);
                this.patchingSystemContainer.PerformLayout();
                this.orgContainer.ResumeLayout(false);
                this.orgContainer.PerformLayout();
                this.modContainer.ResumeLayout(false);
                this.modContainer.PerformLayout();
                this.patchContainer.ResumeLayout(false);
                this.patchContainer.PerformLayout();
                this.dateTimePanel.ResumeLayout(false);
                this.dateTimePanel.PerformLayout();
                this.dateTimeTabControl.ResumeLayout(false);
                this.onceTab.ResumeLayout(false);
                this.onceContainer.ResumeLayout(false);
                this.onceContainer.PerformLayout();
                this.monthlyTab.ResumeLayout(false);
                this.monthlyContainer.ResumeLayout(false);
                this.monthlyContainer.PerformLayout();
                ((System.ComponentModel.ISupportInitialize)(this.monthlyUpDown)).EndInit();
                this.weeklyTab.ResumeLayout(false);
                this.weeklyContainer.ResumeLayout(false);
                this.weeklyContainer.PerformLayout();
            }
            #endregion
        }
    }
}
