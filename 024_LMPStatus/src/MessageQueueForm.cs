/*
 * Shows the message rows of the license chosen in a combo box in a read-only grid, with manual,
 * timed and number-filtered refresh, export to a file and deletion of all messages. On load the
 * combo is filled from ConfiguracaoLMP and a refresh runs, but no item is selected then, so the
 * grid stays empty until a license is picked and refreshed. Every refresh goes LoadMessages, then
 * BindMessages, which puts the table into both the grid and bindingSource. Export checks
 * bindingSource for rows. The timer and the auto-refresh checkbox keep each other in step.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using talnevan.lmp.comuns;
using talnevan.lmp.comuns.Negocio;
using talnevan.lmp.comuns.TOs;
using talnevan.lmp.comuns.Translate;
using Alnolor.Componentes;

#nullable disable
public sealed class MessageQueueForm : CadastroDialog
{
  private IContainer components;
  private Panel bottomPanel;
  private Panel topPanel;
  private Button refreshButton;
  private Button exportButton;
  private Label titleLabel;
  /// <summary>
  /// Holds the auto-refresh period in whole seconds; the minimum and start value are both 1.
  /// </summary>
  private NumericUpDown intervalUpDown;
  private CheckBox autoRefreshCheckBox;
  private Label secondsLabel;
  /// <summary>
  /// Timer owned by components, so it is disposed with them; it runs only while the auto-refresh
  /// checkbox is checked.
  /// </summary>
  private System.Windows.Forms.Timer refreshTimer;
  private Button deleteAllButton;
  private Label licenseLabel;
  private ComboBox licenseComboBox;
  private Label countLabel;
  private Panel gridPanel;
  private DataGridView messagesGrid;
  private Button searchButton;
  private TextBox searchTextBox;
  private Label searchLabel;
  /// <summary>
  /// Bound to the same table as the grid; used only so ExportButton_Click can count rows, and the
  /// count is zero before any table has been bound.
  /// </summary>
  private System.Windows.Forms.BindingSource bindingSource = new System.Windows.Forms.BindingSource();

  public MessageQueueForm()
  {
    // Controls must exist before their texts are set below.
    this.InitializeComponent();
    ((Control) this.titleLabel).Text = Translate.TraduzTag(58, StringTable.Get(-1339077712));
    this.Text = Translate.TraduzTag(70, StringTable.Get(-1339077759));
    // Each button's Tag holds a numeric id, parsed with Convert.ToInt32, and its designer text is
    // passed as the fallback. ApplyButton and ConfirmButton are inherited from CadastroDialog.
    this.ApplyButton.Text = Translate.TraduzTag(Convert.ToInt32(this.ApplyButton.Tag), this.ApplyButton.Text);
    this.ConfirmButton.Text = Translate.TraduzTag(Convert.ToInt32(this.ConfirmButton.Tag), this.ConfirmButton.Text);
    this.refreshButton.Text = Translate.TraduzTag(Convert.ToInt32(this.refreshButton.Tag), this.refreshButton.Text);
    this.searchButton.Text = Translate.TraduzTag(Convert.ToInt32(this.searchButton.Tag), this.searchButton.Text);
    this.deleteAllButton.Text = Translate.TraduzTag(Convert.ToInt32(this.deleteAllButton.Tag), this.deleteAllButton.Text);
    this.exportButton.Text = Translate.TraduzTag(Convert.ToInt32(this.exportButton.Tag), this.exportButton.Text);
  }

  /// <summary>
  /// Returns null when no license is selected or its connection string is null or empty. Otherwise
  /// a new FilaMsgIoTNegocio is built for each call, given that connection string, queried, and
  /// disposed even when the query throws. The exception still reaches the caller.
  /// </summary>
  public DataTable LoadMessages()
  {
    DataTable dataTable = null;
    if (this.licenseComboBox.SelectedItem != null)
    {
      string stringConexao = ((DadoLicencaLMP) this.licenseComboBox.SelectedItem).StringConexao;
      if (!string.IsNullOrEmpty(stringConexao))
      {
        FilaMsgIoTNegocio msgIoTnegocio = new FilaMsgIoTNegocio();
        try
        {
          ((AcessoBanco) msgIoTnegocio).StringConexao = stringConexao;
          dataTable = msgIoTnegocio.ConsultaMensagens();
        }
        finally
        {
          ((IDisposable) msgIoTnegocio).Dispose();
        }
      }
    }
    return dataTable;
  }

  private void IntervalUpDown_Leave(object sender, EventArgs e)
  {
    // Only an entry whose trimmed text is blank is reset to the minimum of 1.
    // Any other text is left for the control's own validation.
    if (this.intervalUpDown.Text.Trim().Length != 0)
      return;
    this.intervalUpDown.Text = this.intervalUpDown.Minimum.ToString();
  }

  private void ExportButton_Click(object sender, EventArgs e)
  {
    // Zero covers both an empty result and a grid that was never bound.
    if (this.bindingSource.Count == 0)
    {
      HelperLMP.MostrarMensagem(Translate.TraduzTag(111, StringTable.Get(-1339077650)) ?? string.Empty, MessageBoxIcon.Exclamation);
    }
    else
    {
      this.ExportGrid(this.messagesGrid);
    }
  }

  private void RefreshButton_Click(object sender, EventArgs e) => this.RefreshMessages();

  /// <summary>
  /// Exceptions from loading are not caught here, so the caller decides how they are reported. The
  /// wait cursor is still restored in the finally block.
  /// </summary>
  private void RefreshMessages()
  {
    try
    {
      Cursor.Current = Cursors.WaitCursor;
      DataTable dataTable = this.LoadMessages();
      this.BindMessages(dataTable);
    }
    finally
    {
      Cursor.Current = Cursors.Default;
    }
  }

  /// <summary>
  /// Writes one header line and one line per grid row, in UTF-16 (Encoding.Unicode), then opens the
  /// file with its associated application. If the folder dialog is cancelled, a warning is shown
  /// and nothing is written.
  /// </summary>
  private void ExportGrid(DataGridView grid)
  {
    FolderBrowserDialog folderDialog = new FolderBrowserDialog();
    if (folderDialog.ShowDialog() != DialogResult.OK)
    {
      HelperLMP.MostrarMensagem(Translate.TraduzTag(112, StringTable.Get(-1339078037)) ?? string.Empty, MessageBoxIcon.Exclamation);
    }
    else
    {
      try
      {
        // The name combines the chosen folder, fixed StringTable pieces and the current short time
        // with one substring removed. Because append is false, an existing file of the same name
        // is overwritten.
        string path = folderDialog.SelectedPath + StringTable.Get(-1339077671) + DateTime.Now.ToShortTimeString().Replace(StringTable.Get(-1339077835), string.Empty) + StringTable.Get(-1339077827);
        using (StreamWriter streamWriter = new StreamWriter(path, false, Encoding.Unicode))
        {
          streamWriter.WriteLine(StringTable.Get(-1339077854));
          string line = string.Empty;
          for (int index = 0; index < grid.Rows.Count; ++index)
          {
            // The nine cells are read in the same order as DisplayIndex 0 to 8 in BindMessages.
            // Commas in the ninth value become semicolons before the line is formatted.
            line = string.Format(StringTable.Get(-1339077818), new object[9]
            {
              grid.Rows[index].Cells[StringTable.Get(-1339077972)].Value.ToString(),
              grid.Rows[index].Cells[StringTable.Get(-1339077989)].Value.ToString(),
              grid.Rows[index].Cells[StringTable.Get(-1339078004)].Value.ToString(),
              grid.Rows[index].Cells[StringTable.Get(-1339077908)].Value.ToString(),
              grid.Rows[index].Cells[StringTable.Get(-1339077947)].Value.ToString(),
              grid.Rows[index].Cells[StringTable.Get(-1339078085)].Value.ToString(),
              grid.Rows[index].Cells[StringTable.Get(-1339078121)].Value.ToString(),
              grid.Rows[index].Cells[StringTable.Get(-1339078141)].Value.ToString(),
              grid.Rows[index].Cells[StringTable.Get(-1339078018)].Value.ToString().Replace(',', ';')
            });
            streamWriter.WriteLine(line);
            line = string.Empty;
          }
        }
        // UseShellExecute is what lets a document path, rather than an executable, be started.
        Process.Start(new ProcessStartInfo(path)
        {
          UseShellExecute = true
        });
      }
      catch (Exception ex)
      {
        HelperLMP.MostrarMensagem(ex.Message, MessageBoxIcon.Hand);
      }
    }
  }

  /// <summary>
  /// A null table returns at once and leaves the grid showing its previous rows. Columns are looked
  /// up by name, so the table must contain all twelve names used here.
  /// </summary>
  private DataTable BindMessages(DataTable table)
  {
    if (table == null)
      return null;
    this.bindingSource.DataSource = table;
    // A DataTable bound this way shows its DefaultView, so a RowFilter set in SearchMessage limits
    // both the grid and bindingSource.
    this.messagesGrid.DataSource = table;
    this.messagesGrid.Dock = DockStyle.Fill;
    this.messagesGrid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
    this.messagesGrid.BackgroundColor = Color.White;
    this.messagesGrid.BorderStyle = BorderStyle.Fixed3D;
    // Must be set before RowCount is read below, so the count has no placeholder new row. Example:
    // 12 rows filtered down to 3 gives RowCount 3.
    this.messagesGrid.AllowUserToAddRows = false;
    this.messagesGrid.ReadOnly = true;
    this.messagesGrid.Columns[StringTable.Get(-1339077972)].DisplayIndex = 0;
    this.messagesGrid.Columns[StringTable.Get(-1339077972)].HeaderText = StringTable.Get(-1339077193);
    this.messagesGrid.Columns[StringTable.Get(-1339077972)].MinimumWidth = 50;
    this.messagesGrid.Columns[StringTable.Get(-1339077989)].DisplayIndex = 1;
    this.messagesGrid.Columns[StringTable.Get(-1339077989)].HeaderText = StringTable.Get(-1339077190);
    this.messagesGrid.Columns[StringTable.Get(-1339077989)].MinimumWidth = 50;
    this.messagesGrid.Columns[StringTable.Get(-1339078004)].DisplayIndex = 2;
    this.messagesGrid.Columns[StringTable.Get(-1339078004)].HeaderText = StringTable.Get(-1339077201);
    this.messagesGrid.Columns[StringTable.Get(-1339078004)].MinimumWidth = 50;
    this.messagesGrid.Columns[StringTable.Get(-1339077908)].DisplayIndex = 3;
    this.messagesGrid.Columns[StringTable.Get(-1339077908)].HeaderText = StringTable.Get(-1339077224);
    this.messagesGrid.Columns[StringTable.Get(-1339077908)].MinimumWidth = 50;
    this.messagesGrid.Columns[StringTable.Get(-1339077947)].DisplayIndex = 4;
    this.messagesGrid.Columns[StringTable.Get(-1339077947)].HeaderText = StringTable.Get(-1339077238);
    this.messagesGrid.Columns[StringTable.Get(-1339077947)].MinimumWidth = 50;
    this.messagesGrid.Columns[StringTable.Get(-1339078085)].DisplayIndex = 5;
    this.messagesGrid.Columns[StringTable.Get(-1339078085)].HeaderText = StringTable.Get(-1339077127);
    this.messagesGrid.Columns[StringTable.Get(-1339078085)].MinimumWidth = 50;
    this.messagesGrid.Columns[StringTable.Get(-1339078121)].DisplayIndex = 6;
    this.messagesGrid.Columns[StringTable.Get(-1339078121)].HeaderText = StringTable.Get(-1339077141);
    this.messagesGrid.Columns[StringTable.Get(-1339078121)].MinimumWidth = 50;
    this.messagesGrid.Columns[StringTable.Get(-1339078141)].DisplayIndex = 7;
    this.messagesGrid.Columns[StringTable.Get(-1339078141)].HeaderText = StringTable.Get(-1339077157);
    this.messagesGrid.Columns[StringTable.Get(-1339078141)].MinimumWidth = 50;
    this.messagesGrid.Columns[StringTable.Get(-1339078018)].DisplayIndex = 8;
    this.messagesGrid.Columns[StringTable.Get(-1339078018)].HeaderText = StringTable.Get(-1339077174);
    this.messagesGrid.Columns[StringTable.Get(-1339078018)].MinimumWidth = 200;
    this.messagesGrid.Columns[StringTable.Get(-1339077317)].Visible = false;
    this.messagesGrid.Columns[StringTable.Get(-1339077345)].Visible = false;
    this.messagesGrid.Columns[StringTable.Get(-1339077376)].Visible = false;
    this.countLabel.Text = Translate.TraduzTag(178, StringTable.Get(-1339077250)) + this.messagesGrid.RowCount.ToString();
    return table;
  }

  private void AutoRefreshCheckBox_CheckedChanged(object sender, EventArgs e)
  {
    // Seconds are converted to milliseconds, e.g. 5 gives 5000. Setting Enabled from the checkbox
    // starts or stops the timer in the same step.
    this.refreshTimer.Interval = (int) (this.intervalUpDown.Value * new Decimal(1000));
    this.refreshTimer.Enabled = this.autoRefreshCheckBox.Checked;
  }

  private void RefreshTimer_Tick(object sender, EventArgs e)
  {
    try
    {
      // Stops ticks during the refresh. Re-enabling in finally restarts the interval after the
      // refresh and respects an uncheck made meanwhile; failures go to HandleException.
      this.refreshTimer.Enabled = false;
      this.RefreshMessages();
    }
    catch (Exception ex)
    {
      HandleException(ex);
    }
    finally
    {
      this.refreshTimer.Enabled = this.autoRefreshCheckBox.Checked;
    }
  }

  private void MessageQueueForm_Load(object sender, EventArgs e)
  {
    this.LoadLicenses();
    this.RefreshMessages();
  }

  /// <summary>
  /// Items are only added, so nothing is selected afterwards. DisplayMember picks which
  /// DadoLicencaLMP property the list shows.
  /// </summary>
  private void LoadLicenses()
  {
    ConfiguracaoLMP configuracaoLmp = new ConfiguracaoLMP();
    configuracaoLmp.Le();
    this.licenseComboBox.Items.Clear();
    foreach (DadoLicencaLMP dadosLicencaLmp in configuracaoLmp.DadosLicencaLMP)
      this.licenseComboBox.Items.Add(dadosLicencaLmp);
    this.licenseComboBox.DisplayMember = StringTable.Get(-1339077278);
  }

  /// <summary>
  /// Turning the checkbox off and on fires CheckedChanged twice: first the timer stops, then the
  /// new interval is applied and the timer restarts. When auto-refresh is off, the new value is
  /// read the next time the box is checked.
  /// </summary>
  private void IntervalUpDown_ValueChanged(object sender, EventArgs e)
  {
    if (!this.autoRefreshCheckBox.Checked)
      return;
    this.autoRefreshCheckBox.Checked = false;
    this.autoRefreshCheckBox.Checked = true;
  }

  /// <summary>
  /// Stops ticks from starting a refresh while the form closes.
  /// </summary>
  private void MessageQueueForm_FormClosing(object sender, FormClosingEventArgs e) => this.refreshTimer.Enabled = false;

  private void DeleteAllButton_Click(object sender, EventArgs e)
  {
    // Nothing is deleted unless the user answers Yes.
    if (HelperLMP.MostrarMensagemSimNao(Translate.TraduzTag(129, StringTable.Get(-1339077271)) ?? string.Empty, Translate.TraduzTag(204, StringTable.Get(-1339077309)) ?? string.Empty, MessageBoxIcon.Exclamation) != DialogResult.Yes)
      return;
    try
    {
      string stringConexao = string.Empty;
      // With no selection, a warning is shown, stringConexao stays empty and the check below
      // returns.
      if (this.licenseComboBox.SelectedItem == null)
        HelperLMP.MostrarMensagem(Translate.TraduzTag(199, StringTable.Get(-1339077453)), MessageBoxIcon.Exclamation);
      else
        stringConexao = ((DadoLicencaLMP) this.licenseComboBox.SelectedItem).StringConexao;
      if (string.IsNullOrEmpty(stringConexao))
        return;
      FilaMsgIoTNegocio msgIoTnegocio = new FilaMsgIoTNegocio();
      try
      {
        ((AcessoBanco) msgIoTnegocio).StringConexao = ((DadoLicencaLMP) this.licenseComboBox.SelectedItem).StringConexao;
        msgIoTnegocio.ApagaTodasMensagens();
        // Reruns RefreshMessages so the grid shows the queue after deletion.
        this.refreshButton.PerformClick();
      }
      finally
      {
        ((IDisposable) msgIoTnegocio).Dispose();
      }
    }
    catch (Exception ex)
    {
      HandleException(ex);
    }
  }

  private void SearchButton_Click(object sender, EventArgs e) => this.SearchMessage();

  /// <summary>
  /// Each search reloads from the database before filtering.
  /// </summary>
  private void SearchMessage()
  {
    try
    {
      DataTable dataTable = this.LoadMessages();
      if (this.searchTextBox.Text == string.Empty)
      {
        HelperLMP.MostrarMensagem(Translate.TraduzTag(113, StringTable.Get(-1339077475)) ?? string.Empty, MessageBoxIcon.Hand);
      }
      else
      {
        // The text must parse as Int64; e.g. "42" is substituted into the filter format as 42.
        // Non-numeric text throws, and the catch below shows message 114.
        dataTable.DefaultView.RowFilter = string.Format(StringTable.Get(-1339077385), (object) Convert.ToInt64(this.searchTextBox.Text));
        this.BindMessages(dataTable);
      }
    }
    catch (Exception)
    {
      HelperLMP.MostrarMensagem(Translate.TraduzTag(114, StringTable.Get(-1339077408)) ?? string.Empty, MessageBoxIcon.Hand);
    }
  }

  protected override void Dispose(bool disposing)
  {
    if (disposing && this.components != null)
      this.components.Dispose();
    base.Dispose(disposing);
  }

  /// <summary>
  /// Builds the layout: a top panel with the title, license combo and interval controls, a bottom
  /// panel with the count label, and the grid filling the rest. Search, refresh, export and
  /// delete-all sit in the inherited ButtonPanel, where Confirm and Apply are hidden. Each
  /// SetChildIndex(…, 0) moves its control to the front, so the last one set ends up frontmost. The
  /// form opens maximized, and every event handler in this class is attached here.
  /// </summary>
  private void InitializeComponent()
  {
    this.components = (IContainer) new System.ComponentModel.Container();
    this.topPanel = new Panel();
    this.searchButton = new Button();
    this.searchTextBox = new TextBox();
    this.licenseLabel = new Label();
    this.licenseComboBox = new ComboBox();
    this.secondsLabel = new Label();
    this.intervalUpDown = new NumericUpDown();
    this.autoRefreshCheckBox = new CheckBox();
    this.titleLabel = new Label();
    this.bottomPanel = new Panel();
    this.countLabel = new Label();
    this.refreshButton = new Button();
    this.exportButton = new Button();
    this.refreshTimer = new System.Windows.Forms.Timer(this.components);
    this.deleteAllButton = new Button();
    this.messagesGrid = new DataGridView();
    this.gridPanel = new Panel();
    this.searchLabel = new Label();
    this.MainPanel.SuspendLayout();
    this.ButtonPanel.SuspendLayout();
    this.ContentPanel.SuspendLayout();
    this.FooterPanel.SuspendLayout();
    this.topPanel.SuspendLayout();
    ((ISupportInitialize) this.intervalUpDown).BeginInit();
    this.bottomPanel.SuspendLayout();
    ((ISupportInitialize) this.messagesGrid).BeginInit();
    this.gridPanel.SuspendLayout();
    this.SuspendLayout();
    this.MainPanel.Margin = new Padding(5);
    this.MainPanel.Size = new Size(1343, 815);
    this.ButtonPanel.Controls.Add((Control) this.searchLabel);
    this.ButtonPanel.Controls.Add((Control) this.searchButton);
    this.ButtonPanel.Controls.Add((Control) this.deleteAllButton);
    this.ButtonPanel.Controls.Add((Control) this.searchTextBox);
    this.ButtonPanel.Controls.Add((Control) this.refreshButton);
    this.ButtonPanel.Controls.Add((Control) this.exportButton);
    this.ButtonPanel.Location = new Point(1204, 0);
    this.ButtonPanel.Margin = new Padding(5);
    this.ButtonPanel.Size = new Size(139, 815);
    this.ButtonPanel.Controls.SetChildIndex((Control) this.FooterPanel, 0);
    this.ButtonPanel.Controls.SetChildIndex((Control) this.ApplyButton, 0);
    this.ButtonPanel.Controls.SetChildIndex((Control) this.ConfirmButton, 0);
    this.ButtonPanel.Controls.SetChildIndex((Control) this.exportButton, 0);
    this.ButtonPanel.Controls.SetChildIndex((Control) this.refreshButton, 0);
    this.ButtonPanel.Controls.SetChildIndex((Control) this.searchTextBox, 0);
    this.ButtonPanel.Controls.SetChildIndex((Control) this.deleteAllButton, 0);
    this.ButtonPanel.Controls.SetChildIndex((Control) this.searchButton, 0);
    this.ButtonPanel.Controls.SetChildIndex((Control) this.searchLabel, 0);
    this.ConfirmButton.Location = new Point(39, 694);
    this.ConfirmButton.Margin = new Padding(5);
    this.ConfirmButton.Visible = false;
    this.ApplyButton.Location = new Point(33, 732);
    this.ApplyButton.Margin = new Padding(5);
    this.ApplyButton.Visible = false;
    this.CancelButton.Location = new Point(8, 6);
    this.CancelButton.Margin = new Padding(5);
    this.CancelButton.Size = new Size(124, 31);
    this.CancelButton.Text = StringTable.Get(-1339077434);
    this.CancelButton.Tag = (object) StringTable.Get(-1339077432);
    this.ContentPanel.Controls.Add((Control) this.gridPanel);
    this.ContentPanel.Controls.Add((Control) this.bottomPanel);
    this.ContentPanel.Controls.Add((Control) this.topPanel);
    this.ContentPanel.Dock = DockStyle.Fill;
    this.ContentPanel.Margin = new Padding(5);
    this.ContentPanel.Size = new Size(1204, 815);
    this.FooterPanel.Location = new Point(0, 765);
    this.FooterPanel.Margin = new Padding(5);
    this.FooterPanel.Size = new Size(139, 50);
    this.topPanel.Controls.Add((Control) this.licenseLabel);
    this.topPanel.Controls.Add((Control) this.licenseComboBox);
    this.topPanel.Controls.Add((Control) this.secondsLabel);
    this.topPanel.Controls.Add((Control) this.intervalUpDown);
    this.topPanel.Controls.Add((Control) this.autoRefreshCheckBox);
    this.topPanel.Controls.Add((Control) this.titleLabel);
    this.topPanel.Dock = DockStyle.Top;
    this.topPanel.Location = new Point(0, 0);
    this.topPanel.Margin = new Padding(4);
    this.topPanel.Name = StringTable.Get(-1339077569);
    this.topPanel.Size = new Size(1204, 71);
    this.topPanel.TabIndex = 0;
    this.searchButton.Location = new Point(9, 176);
    this.searchButton.Name = StringTable.Get(-1339077598);
    this.searchButton.Size = new Size(120, 27);
    this.searchButton.TabIndex = 10017;
    this.searchButton.Text = StringTable.Get(-1339077601);
    this.searchButton.Tag = (object) StringTable.Get(-1339077620);
    this.searchButton.UseVisualStyleBackColor = true;
    this.searchButton.Click += new EventHandler(this.SearchButton_Click);
    this.searchTextBox.Location = new Point(9, 148);
    this.searchTextBox.Name = StringTable.Get(-1339077517);
    this.searchTextBox.Size = new Size(120, 22);
    this.searchTextBox.TabIndex = 10016;
    this.licenseLabel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
    this.licenseLabel.AutoSize = true;
    this.licenseLabel.Location = new Point(481, 12);
    this.licenseLabel.Margin = new Padding(4, 0, 4, 0);
    this.licenseLabel.Name = StringTable.Get(-1339077533);
    this.licenseLabel.Size = new Size(54, 16);
    this.licenseLabel.TabIndex = 10015;
    this.licenseLabel.Text = StringTable.Get(-1339077546);
    this.licenseLabel.Tag = (object) StringTable.Get(-1339077563);
    this.licenseComboBox.Anchor = AnchorStyles.Top | AnchorStyles.Right;
    this.licenseComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
    this.licenseComboBox.FormattingEnabled = true;
    this.licenseComboBox.Location = new Point(485, 34);
    this.licenseComboBox.Margin = new Padding(3, 2, 3, 2);
    this.licenseComboBox.Name = StringTable.Get(-1339077556);
    this.licenseComboBox.Size = new Size(325, 24);
    this.licenseComboBox.TabIndex = 10014;
    this.secondsLabel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
    this.secondsLabel.AutoSize = true;
    this.secondsLabel.Location = new Point(913, 41);
    this.secondsLabel.Margin = new Padding(4, 0, 4, 0);
    this.secondsLabel.Name = StringTable.Get(-1339076676);
    this.secondsLabel.Size = new Size(67, 16);
    this.secondsLabel.TabIndex = 3;
    this.secondsLabel.Tag = (object) StringTable.Get(-1339076689);
    this.secondsLabel.Text = StringTable.Get(-1339076714);
    this.intervalUpDown.Anchor = AnchorStyles.Top | AnchorStyles.Right;
    this.intervalUpDown.Location = new Point(833, 36);
    this.intervalUpDown.Margin = new Padding(4);
    this.intervalUpDown.Minimum = new Decimal(new int[4]
    {
      1,
      0,
      0,
      0
    });
    this.intervalUpDown.Name = StringTable.Get(-1339076732);
    this.intervalUpDown.Size = new Size(72, 22);
    this.intervalUpDown.TabIndex = 2;
    this.intervalUpDown.Value = new Decimal(new int[4]
    {
      1,
      0,
      0,
      0
    });
    this.intervalUpDown.ValueChanged += new EventHandler(this.IntervalUpDown_ValueChanged);
    this.intervalUpDown.Leave += new EventHandler(this.IntervalUpDown_Leave);
    this.autoRefreshCheckBox.Anchor = AnchorStyles.Top | AnchorStyles.Right;
    this.autoRefreshCheckBox.AutoSize = true;
    this.autoRefreshCheckBox.Location = new Point(845, 11);
    this.autoRefreshCheckBox.Margin = new Padding(4);
    this.autoRefreshCheckBox.Name = StringTable.Get(-1339076618);
    this.autoRefreshCheckBox.Size = new Size(190, 20);
    this.autoRefreshCheckBox.TabIndex = 1;
    this.autoRefreshCheckBox.Text = StringTable.Get(-1339076629);
    this.autoRefreshCheckBox.Tag = (object) StringTable.Get(-1339076664);
    this.autoRefreshCheckBox.UseVisualStyleBackColor = true;
    this.autoRefreshCheckBox.CheckedChanged += new EventHandler(this.AutoRefreshCheckBox_CheckedChanged);
    this.titleLabel.AutoSize = true;
    this.titleLabel.Location = new Point(16, 27);
    this.titleLabel.Margin = new Padding(4, 0, 4, 0);
    this.titleLabel.Name = StringTable.Get(-1339076801);
    this.titleLabel.Size = new Size(274, 16);
    this.titleLabel.TabIndex = 0;
    this.titleLabel.Tag = (object) StringTable.Get(-1339076819);
    this.titleLabel.Text = StringTable.Get(-1339076844);
    this.bottomPanel.Controls.Add((Control) this.countLabel);
    this.bottomPanel.Dock = DockStyle.Bottom;
    this.bottomPanel.Location = new Point(0, 732);
    this.bottomPanel.Margin = new Padding(4);
    this.bottomPanel.Name = StringTable.Get(-1339076764);
    this.bottomPanel.Size = new Size(1204, 83);
    this.bottomPanel.TabIndex = 1;
    this.countLabel.AutoSize = true;
    this.countLabel.BackColor = SystemColors.Window;
    this.countLabel.BorderStyle = BorderStyle.FixedSingle;
    this.countLabel.Font = new Font(StringTable.Get(-1339076777), 9f, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
    this.countLabel.Location = new Point(77, 16);
    this.countLabel.Name = StringTable.Get(-1339076788);
    this.countLabel.Padding = new Padding(30, 4, 30, 4);
    this.countLabel.Size = new Size(118, 28);
    this.countLabel.TabIndex = 15;
    this.countLabel.Text = StringTable.Get(-1339076930);
    this.countLabel.Tag = (object) StringTable.Get(-1339076947);
    this.refreshButton.ImageAlign = ContentAlignment.MiddleLeft;
    this.refreshButton.Location = new Point(9, 20);
    this.refreshButton.Margin = new Padding(4);
    this.refreshButton.Name = StringTable.Get(-1339076972);
    this.refreshButton.Size = new Size(121, 30);
    this.refreshButton.TabIndex = 18;
    this.refreshButton.Tag = (object) StringTable.Get(-1339076988);
    this.refreshButton.Text = StringTable.Get(-1339076981);
    this.refreshButton.UseVisualStyleBackColor = true;
    this.refreshButton.Click += new EventHandler(this.RefreshButton_Click);
    this.exportButton.ImageAlign = ContentAlignment.MiddleLeft;
    this.exportButton.Location = new Point(8, 57);
    this.exportButton.Margin = new Padding(4);
    this.exportButton.Name = StringTable.Get(-1339076872);
    this.exportButton.Size = new Size(121, 30);
    this.exportButton.TabIndex = 17;
    this.exportButton.Tag = (object) StringTable.Get(-1339076906);
    this.exportButton.Text = StringTable.Get(-1339076899);
    this.exportButton.TextImageRelation = TextImageRelation.ImageBeforeText;
    this.exportButton.UseVisualStyleBackColor = true;
    this.exportButton.Click += new EventHandler(this.ExportButton_Click);
    this.refreshTimer.Tick += new EventHandler(this.RefreshTimer_Tick);
    this.deleteAllButton.ImageAlign = ContentAlignment.MiddleLeft;
    this.deleteAllButton.Location = new Point(8, 94);
    this.deleteAllButton.Margin = new Padding(4);
    this.deleteAllButton.Name = StringTable.Get(-1339076917);
    this.deleteAllButton.Size = new Size(121, 30);
    this.deleteAllButton.TabIndex = 19;
    this.deleteAllButton.Tag = (object) StringTable.Get(-1339077059);
    this.deleteAllButton.Text = StringTable.Get(-1339077309);
    this.deleteAllButton.TextImageRelation = TextImageRelation.ImageBeforeText;
    this.deleteAllButton.UseVisualStyleBackColor = true;
    this.deleteAllButton.Click += new EventHandler(this.DeleteAllButton_Click);
    this.messagesGrid.BackgroundColor = SystemColors.ButtonHighlight;
    this.messagesGrid.ColumnHeadersHeight = 29;
    this.messagesGrid.Dock = DockStyle.Fill;
    this.messagesGrid.Location = new Point(0, 0);
    this.messagesGrid.Margin = new Padding(4);
    this.messagesGrid.Name = StringTable.Get(-1339077084);
    this.messagesGrid.RowHeadersWidth = 51;
    this.messagesGrid.Size = new Size(1204, 661);
    this.messagesGrid.TabIndex = 12;
    this.gridPanel.Controls.Add((Control) this.messagesGrid);
    this.gridPanel.Dock = DockStyle.Fill;
    this.gridPanel.Location = new Point(0, 71);
    this.gridPanel.Margin = new Padding(4);
    this.gridPanel.Name = StringTable.Get(-1339077100);
    this.gridPanel.Size = new Size(1204, 661);
    this.gridPanel.TabIndex = 2;
    this.searchLabel.AutoSize = true;
    this.searchLabel.Location = new Point(8, 129);
    this.searchLabel.Name = StringTable.Get(-1339077113);
    this.searchLabel.Size = new Size(57, 16);
    this.searchLabel.TabIndex = 10018;
    this.searchLabel.Text = StringTable.Get(-1339077110);
    this.searchLabel.Tag = (object) StringTable.Get(-1339077000);
    this.AutoScaleDimensions = new SizeF(8f, 16f);
    this.AutoScaleMode = AutoScaleMode.Font;
    this.ClientSize = new Size(1343, 815);
    this.ControlBox = true;
    this.Margin = new Padding(5);
    this.MaximizeBox = true;
    this.MinimizeBox = true;
    this.Name = StringTable.Get(-1339077009);
    this.Tag = (object) StringTable.Get(-1339077049);
    this.Text = StringTable.Get(-1339077042);
    this.WindowState = FormWindowState.Maximized;
    this.FormClosing += new FormClosingEventHandler(this.MessageQueueForm_FormClosing);
    this.Load += new EventHandler(this.MessageQueueForm_Load);
    this.MainPanel.ResumeLayout(false);
    this.ButtonPanel.ResumeLayout(false);
    this.ButtonPanel.PerformLayout();
    this.ContentPanel.ResumeLayout(false);
    this.FooterPanel.ResumeLayout(false);
    this.topPanel.ResumeLayout(false);
    this.topPanel.PerformLayout();
    ((ISupportInitialize) this.intervalUpDown).EndInit();
    this.bottomPanel.ResumeLayout(false);
    this.bottomPanel.PerformLayout();
    ((ISupportInitialize) this.messagesGrid).EndInit();
    this.gridPanel.ResumeLayout(false);
    this.ResumeLayout(false);
  }
}
