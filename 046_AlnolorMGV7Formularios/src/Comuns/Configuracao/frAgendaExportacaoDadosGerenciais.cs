/*
 * Lets the user choose which accumulated-data exports are scheduled, the hour they run, the file
 * format and the base folder, then writes those choices to the store's application configuration.
 * On Load it builds the export list from the enum, leaving out entries whose system feature is
 * off, binds it to the checked list, and pre-fills every field and re-checks saved exports from
 * the stored settings. Saving validates first, reloads the current configuration, overwrites only
 * the scheduling fields and persists them; the folder button only fills the path text.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.Componentes;
using Alnolor.Componentes.Atributos;
using Alnolor.MGV7.Comuns;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Formularios.Base;
using Alnolor.MGV7.Negocio.Persistencia;

namespace Alnolor.MGV7.Formularios.Comuns.Configuracao
{
    public partial class frAgendaExportacaoDadosGerenciais : frManutencaoEspecifico
    {
        /// <summary>
        /// Maps each offered export's numeric enum value to its translated caption; filled in Load
        /// and used as the list's binding source.
        /// </summary>
        private Dictionary<int, string> dicDadosParaExportar = new Dictionary<int, string>();
        #region Construtores
        public frAgendaExportacaoDadosGerenciais()
        {
            InitializeComponent();
        }
        #endregion

        #region Métodos
        /// <summary>
        /// Returns false and marks each bad field on errorProvider1; both checks always run so both
        /// errors can show at once, and clearing first removes marks left by an earlier attempt.
        /// </summary>
        private bool ValidaCampos()
        {
            errorProvider1.Clear();

            bool ok = true;

            // The folder must exist only when at least one export is checked; with nothing checked
            // an empty or missing path passes. The error is attached to the browse button rather
            // than the text box.
            if (this.clbDadosParaExportar.CheckedItems.Count > 0)
            {
                if (!System.IO.Directory.Exists(this.txtPasta.Text))
                {
                    ok = false;
                    string msg = TraducaoAlnolor.TraduzTagCache(1516);
                    errorProvider1.SetError(this.btnBuscaPasta, msg);
                }
            }
            DateTime dt;

            // The masked box gives text such as "14:30", which parses; an unfilled mask or an
            // out-of-range value such as "25:70" fails and blocks saving.
            if (!DateTime.TryParse(this.txtHora.Text, out dt))
            {
                ok = false; 
                errorProvider1.SetError(this.txtHora, TraducaoAlnolor.TraduzTagCache(114399));
            }

            return ok;
        }
        #endregion

        #region Métodos Eventos
        private void frAgendaExportacaoDadosGerenciais_Load(object sender, EventArgs e)
        {
            try
            {
                bool dataVerbaAtiva = FuncionalidadesSistemaNegocio.FuncionalidadeAtiva(FuncionalidadesSistemaEnum.ControleDeMidiasEVerbas);
                bool consultorAtivo = FuncionalidadesSistemaNegocio.FuncionalidadeAtiva(FuncionalidadesSistemaEnum.ExportacaoConsultorPromotor);
                bool ativo;
                // Here ativo means "leave out": the media-and-budget entry is dropped when
                // ControleDeMidiasEVerbas is off and the consultant/promoter entry when
                // ExportacaoConsultorPromotor is off; every other value is always offered, in the
                // order Enum.GetValues returns.
                foreach (EnumDadosAcumuladosParaExportar item in Enum.GetValues(typeof(EnumDadosAcumuladosParaExportar)))
                {
                    ativo = false;
                    if (item == EnumDadosAcumuladosParaExportar.MidiaEVerba && !dataVerbaAtiva)
                    {
                        ativo = true;
                    }
                    if (item == EnumDadosAcumuladosParaExportar.ConsultorPromotor && !consultorAtivo)
                    {
                        ativo = true;
                    }
                    if (!ativo)
                    {
                        dicDadosParaExportar.Add((int)item, TraducaoAlnolor.TraduzTagCache(item.RecuperaTraducaoTagAttribute().Value));
                    }
                }
                // Binding through a BindingSource makes each list item a KeyValuePair<int,
                // string>, which is why the loop below and btnSalvar_Click cast items to that
                // type; Value is shown and Key identifies the export.
                this.clbDadosParaExportar.DataSource = new BindingSource(dicDadosParaExportar, null);
                this.clbDadosParaExportar.DisplayMember = "Value";
                this.clbDadosParaExportar.ValueMember = "Key";

                this.cbFormatoExportacao.PreencheComEnum(typeof(EnumFormatoExportacaoAcumulados));
                // Settings are per store, and the current configuration must be loaded before its
                // TO is read.
                using (ConfiguracaoAplicacaoNegocio configAplicacaoNegocio = new ConfiguracaoAplicacaoNegocio(InformacoesMGV.LojaLogada.CodigoInt))
                {
                    configAplicacaoNegocio.CarregaConfiguracaoAtual();
                    this.txtHora.Text = configAplicacaoNegocio.FConfiguracaoAplicacaoTO.OpcoesAgendamentoExportacaoAcumulados.HoraParaExportar;
                    this.txtPasta.Text = configAplicacaoNegocio.FConfiguracaoAplicacaoTO.OpcoesAgendamentoExportacaoAcumulados.PastaParaExportar;
                    this.cbFormatoExportacao.SelectedValue = (EnumFormatoExportacaoAcumulados)configAplicacaoNegocio.FConfiguracaoAplicacaoTO.OpcoesAgendamentoExportacaoAcumulados.TipoExportacao;
                    this.txtDataUltimaExportacao.Text = configAplicacaoNegocio.FConfiguracaoAplicacaoTO.OpcoesAgendamentoExportacaoAcumulados.DataUltimaExportacao.ToString("dd/MM/yyyy HH:mm:ss");
                    // Each saved report is matched by numeric key against every list item; a saved
                    // report filtered out above has no item and stays unchecked, so it is not
                    // written back on the next save.
                    foreach (EnumDadosAcumuladosParaExportar relatorio in configAplicacaoNegocio.FConfiguracaoAplicacaoTO.OpcoesAgendamentoExportacaoAcumulados.ListaRelatorios)
                    {
                        for (int i = 0; i <= this.clbDadosParaExportar.Items.Count - 1; i++)
                        {
                            if (((KeyValuePair<int, string>)this.clbDadosParaExportar.Items[i]).Key == (int) relatorio)
                            {
                                this.clbDadosParaExportar.SetItemChecked(i, true);
                            }
                        }
                    }
                }

                // The form still loads and shows the saved schedule, but without the scheduling
                // feature the Save button is disabled and struck through.
                if (FuncionalidadesSistemaNegocio.FuncionalidadeAtiva(FuncionalidadesSistemaEnum.AgendamentoExportacaoDadosGerenciais) == false)
                {
                    this.btnSalvar.Enabled = false;
                    this.btnSalvar.Font = new Font(this.btnSalvar.Font, FontStyle.Strikeout);
                }
            }
            catch (Exception ex)
            {
                this.TrataException(ex);
            }
        }

        private void btnBuscaPasta_Click(object sender, EventArgs e)
        {
            try
            {
                using (FolderBrowserDialog folderDialog = new FolderBrowserDialog())
                {
                    // Starts the dialog at the typed path when there is one; cancelling leaves the
                    // text unchanged.
                    if ((string.IsNullOrEmpty(this.txtPasta.Text) == false))
                    {
                        folderDialog.SelectedPath = this.txtPasta.Text;
                    }
                    if (folderDialog.ShowDialog() == DialogResult.OK)
                    {
                        this.txtPasta.Text = folderDialog.SelectedPath;
                    }
                }
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(Componentes.Logger.CategoriaLogAplicacao.Error, ex, this.GetType().ToString(), System.Reflection.MethodInfo.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                this.TrataException(ex);
            }
        }

        private void btnSalvar_Click(object sender, EventArgs e)
        {
            try
            {
                if((ValidaCampos() == false))
                {
                    return;
                }
                // Keys of the checked exports are joined with ";", so checking keys 2 and 5 stores
                // "2;5" and checking none stores an empty string.
                List<string> dados = new List<string>();
                for (int i = 0; i <= this.clbDadosParaExportar.CheckedItems.Count - 1; i++)
                {
                    KeyValuePair<int, string> item = (KeyValuePair<int, string>)this.clbDadosParaExportar.CheckedItems[i];
                    dados.Add(item.Key.ToString());
                }
                string stringDadosExportar = string.Join(";", dados.ToArray());
                EnumFormatoExportacaoAcumulados itemFormato = (EnumFormatoExportacaoAcumulados)this.cbFormatoExportacao.SelectedValue;
                // The configuration is reloaded before changing it so only format, reports, folder
                // and hour are replaced and other stored options keep their values; the form
                // closes only if the save call returns without throwing.
                using (ConfiguracaoAplicacaoNegocio configAplicacaoNegocio = new ConfiguracaoAplicacaoNegocio(InformacoesMGV.LojaLogada.CodigoInt))
                {
                    configAplicacaoNegocio.CarregaConfiguracaoAtual();
                    configAplicacaoNegocio.FConfiguracaoAplicacaoTO.OpcoesAgendamentoExportacaoAcumulados.TipoExportacao = (int) itemFormato;
                    configAplicacaoNegocio.FConfiguracaoAplicacaoTO.OpcoesAgendamentoExportacaoAcumulados.Relatorios = stringDadosExportar;
                    configAplicacaoNegocio.FConfiguracaoAplicacaoTO.OpcoesAgendamentoExportacaoAcumulados.PastaParaExportar = Componentes.Metodos.GetUNCPath(this.txtPasta.Text);
                    configAplicacaoNegocio.FConfiguracaoAplicacaoTO.OpcoesAgendamentoExportacaoAcumulados.HoraParaExportar = this.txtHora.Text;
                    configAplicacaoNegocio.SalvaDadosAgendamentoExportacaoAcumulados();
                }
                Mensagem.Alerta(this, 114407);
                this.Close();
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(Componentes.Logger.CategoriaLogAplicacao.Error, ex, this.GetType().ToString(), System.Reflection.MethodInfo.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                this.TrataException(ex);
            }
        }
        #endregion

    }
}
