/*
 * Runs a modal search dialog: the user picks a field from the search definition, enters a
 * criterion in a control built for that field's type, and sees the matching records in a grid. The
 * constructor stores the definition, builds a translated DataSet of field tags and names, and
 * translates the form. Load hands that DataSet to the business object, fills the field combo and
 * captures the business object's existing filter. Every criterion change builds a SQL condition,
 * ANDs it with that captured filter, stores it in ObjetoNegocio.Filtro and reruns the query
 * through PreencheGrid. Confirming copies the first cell of the selected row into
 * CodigoSelecionado for the caller.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Text;
using System.Windows.Forms;

using Alnolor.MGV7.Formularios.Controles;
using Alnolor.MGV7.Formularios.Controles.VOs;
using Alnolor.MGV7.Formularios.Controles.Enums;
using System.Xml;
using System.IO;
using Alnolor.MGV7.Formularios.Controles.Utils;
using Alnolor.MGV7.Comuns;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Formularios.Properties;
using Alnolor.MGV7.Negocio.Persistencia;
using Alnolor.Componentes;

namespace Alnolor.MGV7.Formularios.Base
{
    public partial class frPesquisaAvancada : frBase
    {
        /// <summary>
        /// Search definition given to the constructor; supplies the field list, the optional query
        /// alias and the dictionary of queries that alias is looked up in.
        /// </summary>
        private PesquisaAvancadaVO FPropriedadesPesquisaAvancadaVO;
        /// <summary>
        /// Filled by btnValidar_Click from the first cell of the selected row; the caller reads it
        /// after the dialog closes, and it keeps its earlier value if no row was selected.
        /// </summary>
        private String FCodigoSelecionado;
        /// <summary>
        /// Captured once in Load from ObjetoNegocio.Filtro, before any search replaces that filter;
        /// ComplementaFiltro ANDs it into every new condition, so the caller's restriction stays in
        /// force across searches.
        /// </summary>
        private string FFiltroHerdado = "";
        private AbstractNegocio FObjetoNegocio;
        /// <summary>
        /// Built in the constructor from the field list, then passed to CarregaCamposListaRegistro
        /// during Load.
        /// </summary>
        private DataSet FDataSetTraduzido;
        /// <summary>
        /// Text box of the open-text control; it is set only when an open-text field is selected,
        /// and it is read by PesquisaCampoAberto and the GotFocus handler.
        /// </summary>
        private ValidacaoTextBox txtTextBoxCorrente = null;

        public Alnolor.MGV7.Formularios.Controles.VOs.PesquisaAvancadaVO PropriedadesPesquisaAvancada
        {
            get { return FPropriedadesPesquisaAvancadaVO; }
        }

        public String CodigoSelecionado
        {
            get { return FCodigoSelecionado; }
            set { FCodigoSelecionado = value; }
        }

        /// <summary>
        /// Has to be assigned before the form loads, because Load and every search call into it
        /// with no null check.
        /// </summary>
        public AbstractNegocio ObjetoNegocio
        {
            get { return FObjetoNegocio; }
            set { FObjetoNegocio = value; }
        }

        /// <summary>
        /// The definition is stored first because MontaDataSetTraduzido reads its field list; the
        /// translation pass runs after InitializeComponent so that it has controls to work on. Any
        /// exception is logged with the current user code and then handed to TrataException.
        /// </summary>
        public frPesquisaAvancada(PesquisaAvancadaVO pesquisaAvancadaVO)
        {
            TraducaoAlnolor instancia = TraducaoAlnolor.ObtemInstancia();
            try
            {
                FPropriedadesPesquisaAvancadaVO = pesquisaAvancadaVO;
                FDataSetTraduzido = MontaDataSetTraduzido();

                InitializeComponent();

                instancia.RealizaTraducao(this);
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(Alnolor.Componentes.Logger.CategoriaLogAplicacao.Erro, ex, this.GetType().ToString(), System.Reflection.MethodInfo.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente, null);
                TrataException(ex);
            }
        }

        /// <summary>
        /// The connection is opened and closed before anything else, so a failure to connect
        /// reaches the catch before any field is loaded. Setting SelectedIndex to 0 raises
        /// SelectedIndexChanged, which builds the criterion control for the first field. In design
        /// mode the inherited filter stays empty.
        /// </summary>
        private void frPesquisaAvancada_Load(object sender, EventArgs e)
        {
            try
            {
                ObjetoNegocio.AbreConexao();
                ObjetoNegocio.FechaConexao();

                ObjetoNegocio.CarregaCamposListaRegistro(FDataSetTraduzido);
                MontaCampos();
                if (cbCampo.Items.Count > 0)
                {
                    cbCampo.SelectedIndex = 0;
                }

                if (!this.DesignMode)
                    FFiltroHerdado = Metodos.NullAsString(ObjetoNegocio.Filtro);
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(Alnolor.Componentes.Logger.CategoriaLogAplicacao.Erro, ex, this.GetType().ToString(), System.Reflection.MethodInfo.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente, null);
                TrataException(ex);
            }
        }

        /// <summary>
        /// Fields marked ApenasMostra are left out of the combo. Each other field takes its
        /// translated tag as its Descricao when the translation is not empty; otherwise it keeps
        /// its current Descricao. These are the same CampoVO objects held by the definition, so the
        /// change is seen there too.
        /// </summary>
        private void MontaCampos()
        {
            String team;
            foreach (CampoVO campo in FPropriedadesPesquisaAvancadaVO.ListaCampos)
            {
                if (campo.PesquisaMostra == PesquisaMostraEnum.ApenasMostra) { }
                else
                {
                    team = TraducaoAlnolor.ObtemInstancia().TraduzTag(campo.Tag);
                    if (team != String.Empty)
                    {
                        campo.Descricao = team;
                    }
                    cbCampo.Items.Add(campo);
                }

            }
        }

        /// <summary>
        /// Disposing a child control removes it from its parent's collection, so the loop ends once
        /// the panel is empty. The grid is cleared and Confirm is disabled until a new search
        /// returns rows. Field types not handled by the switch leave the panel empty.
        /// </summary>
        private void DefineCampoCorrente(CampoVO campoCorrente)
        {
                    while (pControleDinamico.Controls.Count > 0)
                        pControleDinamico.Controls[0].Dispose();
                    pControleDinamico.Controls.Clear();
                dataGridGeneric.DataSource = null;

                btnValidar.Enabled = false;
            switch (campoCorrente.TipoCampo.TipoDeCampo)
            {
                case TipoDeCampoEnum.CampoAberto:
                    DefineTipoCampoAberto(campoCorrente);
                    break;
                case TipoDeCampoEnum.DataEHora:
                    DefineTipoDataEHora(campoCorrente);
                    break;
                case TipoDeCampoEnum.Data:
                    DefineTipoData(campoCorrente);
                    break;
                case TipoDeCampoEnum.Hora:
               DefineTipoHora(campoCorrente);
                    break;
                case TipoDeCampoEnum.ListaOpcoes:
                    DefineTipoListaOpcoes(campoCorrente);
                    break;
                case TipoDeCampoEnum.Consulta:
                    DefineTipoConsulta(campoCorrente);
                    break;
            }
        }

        /// <summary>
        /// Shows a single combo holding the field's list of values, and selecting one runs the
        /// search. The match-type group is disabled because it only affects Like searches on open
        /// text.
        /// </summary>
        private void DefineTipoListaOpcoes(CampoVO campoCorrente)
        {
            TraducaoAlnolor traducaoAlnolor = TraducaoAlnolor.ObtemInstancia();
            ListaValoresCustomControl control = new ListaValoresCustomControl();

            gbTipo.Enabled = false;

            control.Dock = DockStyle.Fill;

            traducaoAlnolor.RealizaTraducao(control);
            pControleDinamico.Controls.Add(control);

            foreach (ValorTipoCampoVO item in campoCorrente.TipoCampo.ListaValorTipoCampo)
            {
                control.cbValores.Items.Add(item);
            }

            control.cbValores.SelectedIndexChanged += new EventHandler(cbValores_SelectedIndexChanged);
        }

        /// <summary>
        /// Builds the same value-list control as DefineTipoListaOpcoes, and selecting a value runs
        /// the search through the same handler.
        /// </summary>
        private void DefineTipoConsulta(CampoVO campoCorrente)
        {
            TraducaoAlnolor traducaoAlnolor = TraducaoAlnolor.ObtemInstancia();
            ListaValoresCustomControl control = new ListaValoresCustomControl();

            gbTipo.Enabled = false;

            control.Dock = DockStyle.Fill;

            traducaoAlnolor.RealizaTraducao(control);
            pControleDinamico.Controls.Add(control);

            foreach (ValorTipoCampoVO item in campoCorrente.TipoCampo.ListaValorTipoCampo)
            {
                control.cbValores.Items.Add(item);
            }

            control.cbValores.SelectedIndexChanged += new EventHandler(cbValores_SelectedIndexChanged);
        }

        /// <summary>
        /// A null selection is ignored. The chosen ValorReal goes through MontaFiltro just like
        /// typed text, so the field's own comparator still applies.
        /// </summary>
        private void cbValores_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (((ComboBox)sender).SelectedItem != null)
            {
                ValorTipoCampoVO valorTipoCampo = (ValorTipoCampoVO)((ComboBox)sender).SelectedItem;

                ObjetoNegocio.Filtro = ComplementaFiltro(MontaFiltro(valorTipoCampo.ValorReal));
                PreencheGrid();
            }
        }

        /// <summary>
        /// The pickers show only hours and minutes, and the event goes to data_PesquisaHora, so the
        /// bounds are sent as HH:mm. The label texts are set after the translation pass, so these
        /// are the texts left on the labels.
        /// </summary>
        private void DefineTipoHora(CampoVO campoCorrente)
        {
            TraducaoAlnolor traducaoAlnolor = TraducaoAlnolor.ObtemInstancia();
            DataCustomControl control = new DataCustomControl();

            control.dtpDataInicial.CustomFormat = "HH:mm";
            control.dtpDataFinal.CustomFormat = "HH:mm";

            gbTipo.Enabled = false;

            control.Dock = DockStyle.Fill;
            control.OnPesquisaData += new DataCustomControl.OnPesquisaDataDelegate(data_PesquisaHora);

            traducaoAlnolor.RealizaTraducao(control);
            pControleDinamico.Controls.Add(control);

            control.lbDataInicial.Text = traducaoAlnolor.TraduzTag(20030);
            control.lbDataFinal.Text = traducaoAlnolor.TraduzTag(20031);
        }

        /// <summary>
        /// Keeps the control's own picker format and labels, and searches through
        /// data_PesquisaData.
        /// </summary>
        private void DefineTipoDataEHora(CampoVO campoCorrente)
        {
            TraducaoAlnolor traducaoAlnolor = TraducaoAlnolor.ObtemInstancia();
            DataCustomControl control = new DataCustomControl();

            gbTipo.Enabled = false;

            control.Dock = DockStyle.Fill;
            control.OnPesquisaData += new DataCustomControl.OnPesquisaDataDelegate(data_PesquisaData);

            traducaoAlnolor.RealizaTraducao(control);
            pControleDinamico.Controls.Add(control);
        }


        /// <summary>
        /// The pickers show both date and time. The start picker is moved 15 days back from its
        /// initial value, so the first range covers 15 days up to the end value.
        /// </summary>
        private void DefineTipoData(CampoVO campoCorrente)
        {
            TraducaoAlnolor traducaoAlnolor = TraducaoAlnolor.ObtemInstancia();
            DataCustomControl control = new DataCustomControl();

            control.dtpDataInicial.CustomFormat = "dd/MM/yyyy HH:mm";
            control.dtpDataFinal.CustomFormat = "dd/MM/yyyy HH:mm";

            control.dtpDataInicial.Value = control.dtpDataInicial.Value.AddDays(-15);

            gbTipo.Enabled = false;

            control.Dock = DockStyle.Fill;
            control.OnPesquisaData += new DataCustomControl.OnPesquisaDataDelegate(data_PesquisaData);

            traducaoAlnolor.RealizaTraducao(control);
            pControleDinamico.Controls.Add(control);

            control.lbDataInicial.Text = traducaoAlnolor.TraduzTag(40);
            control.lbDataFinal.Text = traducaoAlnolor.TraduzTag(41);
        }

        /// <summary>
        /// Raised by the date control; builds the range condition, combines it with the inherited
        /// filter and refreshes the grid.
        /// </summary>
        private void data_PesquisaData(DateTime dataInicial, DateTime dataFinal)
        {
            String filtro = MontaFiltroData(dataInicial, dataFinal);
            ObjetoNegocio.Filtro = ComplementaFiltro(filtro);
            PreencheGrid();
        }
        /// <summary>
        /// Same path as data_PesquisaData, but it builds the condition with hour-only bounds.
        /// </summary>
        private void data_PesquisaHora(DateTime dataInicial, DateTime dataFinal)
        {
            String filtro = MontaFiltroHora(dataInicial, dataFinal);
            ObjetoNegocio.Filtro = ComplementaFiltro(filtro);
            PreencheGrid();
        }

        /// <summary>
        /// The match-type group is enabled only for Like fields, since only FormataAproximacao
        /// reads those radio buttons. When the field is not required, focusing the box while it is
        /// empty runs a search, so results show up before any typing. The validation settings are
        /// copied after the control is added to the panel.
        /// </summary>
        private void DefineTipoCampoAberto(CampoVO campoCorrente)
        {
            TraducaoAlnolor traducaoAlnolor = TraducaoAlnolor.ObtemInstancia();
            CampoAbertoCustomControl controle = new CampoAbertoCustomControl();

            if (campoCorrente.Comparador == ComparadoresEnum.Like)
                gbTipo.Enabled = true;
            else
                gbTipo.Enabled = false;

            txtTextBoxCorrente = controle.txtCampoAberto;
            if (campoCorrente.PermiteTeclasAtalho == PermiteTeclasAtalhoEnum.Nao)
            {
                txtTextBoxCorrente.ShortcutsEnabled = false;
            }

            // campo obrigatorio
            if (campoCorrente.PermiteCampoObrigatorio == PermiteCampoObrigatorioEnum.Nao)
            {
                txtTextBoxCorrente.Obrigatorio = false;
                controle.txtCampoAberto.GotFocus += new EventHandler(txtCampoAberto_GotFocus);
            }

            controle.Dock = DockStyle.Fill;

            traducaoAlnolor.RealizaTraducao(controle);
            pControleDinamico.Controls.Add(controle);

            controle.txtCampoAberto.MaxLength = campoCorrente.TamanhoMaximo;
            controle.txtCampoAberto.Preset = campoCorrente.Preset;
            controle.txtCampoAberto.ProvedorValidacao = campoCorrente.ProvedorValidacao;
            controle.txtCampoAberto.ExpressaoRegular = campoCorrente.ExpressaoRegular;

            // Every key release reruns the search, navigation keys included.
            controle.txtCampoAberto.KeyUp += new KeyEventHandler(txtCampoAberto_KeyUp);
        }

        private void txtCampoAberto_KeyUp(object sender, KeyEventArgs e)
        {
            PesquisaCampoAberto();
        }

        // campo obrigatorio
        private void txtCampoAberto_GotFocus(object sender, EventArgs e)
        {
            if (String.IsNullOrEmpty(txtTextBoxCorrente.Text))
            {
                ObjetoNegocio.Filtro = ComplementaFiltro(MontaFiltro(txtTextBoxCorrente.Text));
                PreencheGrid();
            }
        }


        /// <summary>
        /// Searches when there is text or when the box is optional; a required, empty box instead
        /// clears the grid, resets the count and disables Confirm.
        /// </summary>
        private void PesquisaCampoAberto()
        {
            if (txtTextBoxCorrente.Text != String.Empty || !txtTextBoxCorrente.Obrigatorio)
            {
                ObjetoNegocio.Filtro = ComplementaFiltro(MontaFiltro(txtTextBoxCorrente.Text));
                PreencheGrid();
            }
            else
            {
                dataGridGeneric.DataSource = null;
                lbRegistros.Text = "0";
                btnValidar.Enabled = false;
            }
        }

        /// <summary>
        /// Builds "&lt;NomeCampoValor&gt; &lt;operator&gt; &lt;value&gt;". Worked example for a
        /// Like field with Iniciada checked and the text O'Brien: quotes doubled gives O''Brien,
        /// then the pattern O''Brien%, then the literal 'O''Brien%'. Empty text switches to the
        /// Igual operator and compares with ''. For a field that is not Like, the text null in any
        /// letter case stays unquoted and yields "campo IS null". For Like the text is quoted
        /// first, so null there is searched as a pattern.
        /// </summary>
        private String MontaFiltro(String texto)
        {
            CampoVO campoSelecionado = (CampoVO)cbCampo.SelectedItem;

            string comparadorBanco = LeitorComparadorSQL.ObtemComparador(campoSelecionado.Comparador);

            texto = TratamentoSqlInjection(texto);

            if (String.IsNullOrEmpty(texto))
            {
                comparadorBanco = LeitorComparadorSQL.ObtemComparador(ComparadoresEnum.Igual);
                texto = "''";               
            }
            else
            {
                // CASO O COMPARADO SEJA DO TIPO LIKE, É NECESSARIO APLICAR O FORMATO %STRING%
                if (campoSelecionado.Comparador == ComparadoresEnum.Like)
                {
                    texto = FormataAproximacao(texto);
                    
                    texto = String.Format("'" + "{0}" + "'", texto);
                }

                // CASO O CAMPO SEJA DECIMAL, É NECESSARIO APLICAR O FORMAR X.X
                if (campoSelecionado.Preset == PresetProvedorValidacaoEnum.Decimais)
                {
                    // Under a culture whose separator is a comma, "12,5" becomes "12.5". Only the
                    // first character of the separator is replaced.
                    String quebraDecimal = CultureInfo.CurrentCulture.NumberFormat.CurrencyDecimalSeparator.ToString();
                    texto = texto.Replace(quebraDecimal[0], '.');
                }

                // OS DEMAIS COMPARADORES TAMBEM RECEBEM O VALOR COMO LITERAL DELIMITADO
                if (campoSelecionado.Comparador != ComparadoresEnum.Like && texto.ToUpper() != "NULL")
                {
                    texto = String.Format("'" + "{0}" + "'", texto);
                }

            }

            String filtro;

            if (texto.ToUpper() == "NULL")
            {
                filtro = String.Format("{0} {1} {2}", campoSelecionado.NomeCampoValor, "IS", texto);
            }
            else
            {
                filtro = String.Format("{0} {1} {2}", campoSelecionado.NomeCampoValor, comparadorBanco, texto);
            }

            return filtro;
        }

        /// <summary>
        /// A literal % is wrapped as [%] so that SQL Server LIKE matches it as a character and not
        /// as a wildcard. Iniciada turns abc into abc%, Finalizada into %abc, and Meio into %abc%.
        /// The three buttons share one group, so only one branch applies.
        /// </summary>
        private String FormataAproximacao(String texto)
        {
            texto = texto.Replace("%", "[%]");

            if (rbInicio.Checked)
            {
                texto = String.Format("{0}" + "{1}", texto, "%");
            }
            if (rbFim.Checked)
            {
                texto = String.Format("{0}" + "{1}", "%", texto);
            }
            if (rbMeio.Checked)
            {
                texto = String.Format("{0}" + "{1}", texto, "%");
                texto = String.Format("{0}" + "{1}", "%", texto);
            }

            return texto;
        }

        /// <summary>
        /// Both bounds are written as yyyy-MM-dd HH:mm:ss, the layout that SQL Server CONVERT style
        /// 120 reads. Example: field DT with Between gives "DT BETWEEN CONVERT(DateTime,
        /// '&lt;start&gt;', 120) AND CONVERT(DateTime, '&lt;end&gt;', 120) ".
        /// </summary>
        private String MontaFiltroData(DateTime dataInicial, DateTime dataFinal)
        {
            CampoVO campoSelecionado = (CampoVO)cbCampo.SelectedItem;
            String filtro = String.Empty;

            string dataInicialStr = dataInicial.ToString("yyyy-MM-dd HH:mm:ss");
            string dataFinalStr = dataFinal.ToString("yyyy-MM-dd HH:mm:ss");

            if (campoSelecionado.Comparador == ComparadoresEnum.Between)
            {
                filtro = String.Format("BETWEEN CONVERT(DateTime, " + "'{0}'" + ", 120) AND " +
                                                "CONVERT(DateTime, " + "'{1}'" + ", 120) ", dataInicialStr, dataFinalStr);
            }

            filtro = String.Format("{0} {1}", campoSelecionado.NomeCampoValor, filtro);

            return filtro;
        }

        /// <summary>
        /// Only hours and minutes are sent; CONVERT style 108 reads them as a time of day on SQL
        /// Server's base date.
        /// </summary>
        private String MontaFiltroHora(DateTime dataInicial, DateTime dataFinal)
        {
            CampoVO campoSelecionado = (CampoVO)cbCampo.SelectedItem;
            String filtro = String.Empty;

            string dataInicialStr = dataInicial.ToString("HH:mm");
            string dataFinalStr = dataFinal.ToString("HH:mm");

            if (campoSelecionado.Comparador == ComparadoresEnum.Between)
            {
                filtro = String.Format("BETWEEN CONVERT(DateTime, " + "'{0}'" + ", 108) AND " +
                                                "CONVERT(DateTime, " + "'{1}'" + ", 108) ", dataInicialStr, dataFinalStr);
            }

            filtro = String.Format("{0} {1}", campoSelecionado.NomeCampoValor, filtro);
            return filtro;
        }

        /// <summary>
        /// Doubles each single quote so the value stays inside its SQL string literal, for example
        /// O'Brien becomes O''Brien.
        /// </summary>
        private string TratamentoSqlInjection(String texto)
        {
            texto = texto.Replace("'", "''");
            return texto;
        }

        /// <summary>
        /// The query source is the named query when the definition has an alias, and otherwise the
        /// business object's table; the current Filtro is passed in either case. A result with no
        /// tables goes to ErroConexao. Confirm is enabled only when the first table has rows. A
        /// SqlException shows the translated database error, sets Abort and closes the dialog.
        /// Other exceptions are not caught here.
        /// </summary>
        private void PreencheGrid()
        {
            try
            {
                string tabela;
                DataSet dataSet;
                if (FPropriedadesPesquisaAvancadaVO.ApelidoConsulta != null)
                {
                    ConsultaVO consultaVO = FPropriedadesPesquisaAvancadaVO.DicionarioConsultas[FPropriedadesPesquisaAvancadaVO.ApelidoConsulta];
                    tabela = consultaVO.Consulta;
                }
                else
                {
                    tabela = ObjetoNegocio.Tabela;
                }
                ObjetoNegocio.AbreConexao();
                dataSet = ObjetoNegocio.ListaRegistros(tabela, ObjetoNegocio.Filtro, false);
                if (dataSet.Tables.Count > 0)
                {
                    dataGridGeneric.MultiSelect = false;
                    dataGridGeneric.DataSource = dataSet.Tables[0];
                    lbRegistros.Text = dataSet.Tables[0].Rows.Count.ToString();
                    if (dataSet.Tables[0].Rows.Count > 0)
                    {
                        btnValidar.Enabled = true;
                    }
                    else
                    {
                        btnValidar.Enabled = false;
                    }
                }
                else
                {
                    ErroConexao();
                }
            }
            catch (SqlException sqlEx)
            {
                this.MostraMensagem(TransformaErroSGBD.GetErrorCode(sqlEx));
                this.DialogResult = System.Windows.Forms.DialogResult.Abort;
                this.Close();
            }
        }

        /// <summary>
        /// Builds an XML tree of CAMPOS/CAMPO elements, each holding TAG, NOME_CAMPO and DESCRICAO.
        /// ReadXml turns it into a CAMPO table with those three columns, one row per field, and
        /// FazTraducaoDataSet then translates it. DESCRICAO starts out holding the field name.
        /// </summary>
        private DataSet MontaDataSetTraduzido()
        {
            DataSet dataSet = new DataSet();
            XmlDocument xmlCampos = new XmlDocument();
            XmlElement xmlCampoItem;
            XmlElement xmlCampo;
            XmlElement xmlRaiz = xmlCampos.CreateElement("CAMPOS");

            foreach (CampoVO campo in FPropriedadesPesquisaAvancadaVO.ListaCampos)
            {
                xmlCampoItem = xmlCampos.CreateElement("CAMPO");

                xmlCampo = xmlCampos.CreateElement("TAG");
                xmlCampo.InnerText = campo.Tag.ToString();
                xmlCampoItem.AppendChild(xmlCampo);

                xmlCampo = xmlCampos.CreateElement("NOME_CAMPO");
                xmlCampo.InnerText = campo.NomeCampo.ToString();
                xmlCampoItem.AppendChild(xmlCampo);

                xmlCampo = xmlCampos.CreateElement("DESCRICAO");
                xmlCampo.InnerText = campo.NomeCampo.ToString();
                xmlCampoItem.AppendChild(xmlCampo);

                xmlRaiz.AppendChild(xmlCampoItem);
            }
            xmlCampos.AppendChild(xmlRaiz);
            dataSet.ReadXml(new MemoryStream(Encoding.ASCII.GetBytes(xmlCampos.OuterXml)));
            TraducaoAlnolor.ObtemInstancia().FazTraducaoDataSet(dataSet);

            return dataSet;
        }

        /// <summary>
        /// The selection is null when the combo is cleared, so no control is built in that case.
        /// </summary>
        private void cbCampo_SelectedIndexChanged(object sender, EventArgs e)
        {
            CampoVO campoSelecionado = (CampoVO)((ComboBox)sender).SelectedItem;

            if (campoSelecionado != null)
            {
                DefineCampoCorrente(campoSelecionado);
            }
        }

        /// <summary>
        /// The button's DialogResult is OK, so the dialog closes after this handler runs. With
        /// FullRowSelect, SelectedRows holds the highlighted row, and its first column supplies the
        /// code.
        /// </summary>
        private void btnValidar_Click(object sender, EventArgs e)
        {
            try
            {
                if (dataGridGeneric.SelectedRows.Count > 0)
                {
                    DataGridViewRow row = dataGridGeneric.SelectedRows[0];
                    if (row.Cells.Count > 0)
                    {
                        CodigoSelecionado = row.Cells[0].Value.ToString();
                    }
                }
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(Alnolor.Componentes.Logger.CategoriaLogAplicacao.Erro, ex, this.GetType().ToString(), System.Reflection.MethodInfo.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente, null);
                TrataException(ex);
            }
        }

        /// <summary>
        /// CheckedChanged fires on both the button being unchecked and the one being checked;
        /// acting only on the checked one gives one search per switch.
        /// </summary>
        private void radioButton_ProvocaPesquisaCampoAberto(object sender, EventArgs e)
        {
            RadioButton radio = (RadioButton)sender;
            if (radio.Checked)
            {
                PesquisaCampoAberto();
            }
        }

        /// <summary>
        /// Example: the filter NOME = 'X' with the inherited ATIVO = 1 gives "(NOME = 'X') AND
        /// (ATIVO = 1)". A blank filter returns the inherited one alone, and a blank inherited
        /// filter returns the filter unchanged.
        /// </summary>
        private string ComplementaFiltro(string filtro)
        {
            string filtroCompleto = filtro;

            if (FFiltroHerdado.Trim() != String.Empty)
            {
                if (filtro.Trim() != String.Empty)
                    filtroCompleto = "(" + filtroCompleto + ") AND (" + FFiltroHerdado + ")";
                else
                    filtroCompleto = FFiltroHerdado;
            }

            return filtroCompleto;
        }

        /// <summary>
        /// The button's DialogResult is Cancel, which closes the dialog, so nothing has to be done
        /// here.
        /// </summary>
        private void btnCacelar_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Reuses the Confirm logic to fill CodigoSelecionado, then sets OK, which closes the
        /// dialog when it is shown modally.
        /// </summary>
        private void dataGridGeneric_DoubleClick(object sender, EventArgs e)
        {
            btnValidar_Click(btnValidar, e);
            this.DialogResult = DialogResult.OK;
        }
    }
}
