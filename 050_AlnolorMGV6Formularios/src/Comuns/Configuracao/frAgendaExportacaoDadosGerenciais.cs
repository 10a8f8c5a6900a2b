/*
 * Lets the user pick which accumulated-data exports to schedule, the time, the output format and
 * the base folder, and stores these in the logged-in store's application configuration. On load,
 * the checked list is filled from EnumDadosAcumuladosParaExportar with translated captions and the
 * format combo from EnumFormatoExportacaoAcumulados. The saved schedule is then read back and the
 * matching list items are checked. Saving runs ValidaCampos first, joins the checked keys with
 * ';', and writes them together with format, folder and time into a freshly loaded configuration
 * object.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Alnolor.MGV6.Comuns;
using Alnolor.MGV6.Comuns.Enums;
using Alnolor.MGV6.Comuns.Utils;
using Alnolor.MGV6.Negocio.Persistencia;
using Alnolor.MGV6.Formularios.Sistema;
using Alnolor.Componentes;
using DevExpress;
using Alnolor.MGV6.Negocio.WSReceber;
using Alnolor.MGV6.Comuns.Estruturas;
using Alnolor.MGV6.Formularios.Sistema.Geral.Servidor.ChamadasInternas;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using Alnolor.MGV6.Formularios.Base;
using Alnolor.MGV6.Comuns.Utils.Permissao;
using DevExpress.XtraEditors;
using Alnolor.Componentes.Atributos;
using System.ServiceProcess;
using Alnolor.MGV6.Negocio.Base;

namespace Alnolor.MGV6.Formularios.Comuns.Configuracao
{
    public partial class frAgendaExportacaoDadosGerenciais : frManutencaoEspecifico
    {
        /// <summary>
        /// Maps each export enum value to its translated caption; because the list is bound to it,
        /// every list item is a KeyValuePair&lt;int,string&gt;, which both load and save cast to.
        /// </summary>
        Dictionary<int, string> dicDadosParaExportar = new Dictionary<int, string>();

        public frAgendaExportacaoDadosGerenciais()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Clears earlier errors and runs both checks before returning, so folder and time errors
        /// can show at the same time.
        /// </summary>
        private bool ValidaCampos()
        {
            errorProvider1.Clear();
            bool retorno = true;
            // The folder is only required when at least one export is checked; with nothing
            // checked, an empty or missing folder passes.
            if(clbDadosParaExportar.CheckedItems.Count > 0)
            {
                if (!Directory.Exists(txtPasta.Text))
                {
                    retorno = false;
                    string msg = TraducaoAlnolor.TraduzTagCache(1516, string.Empty);
                    // The error icon is attached to the browse button rather than the folder text
                    // box.
                    errorProvider1.SetError(btnBuscaPasta, msg);
                }
            }
            DateTime dtTeste;
            // The masked text is parsed as a date/time, so "08:30" passes while "25:00" fails.
            if(!DateTime.TryParse(txtHora.Text,out dtTeste))
            {
                retorno = false;
                errorProvider1.SetError(txtHora, TraducaoAlnolor.TraduzTagCache(114399, string.Empty));
            }
            return retorno;
        }

        private void frAgendaExportacaoDadosGerenciais_Load(object sender, EventArgs e)
        {
            try
            {
                foreach (EnumDadosAcumuladosParaExportar item in Enum.GetValues(typeof(EnumDadosAcumuladosParaExportar)))
                {
                    // The key is the enum's integer value and the caption comes from the
                    // translation tag attribute on that enum member.
                    dicDadosParaExportar.Add((int)item, TraducaoAlnolor.TraduzTagCache((int)LeitorAtributo.RecuperaTraducaoTagAttribute(item), string.Empty));
                }
                // DisplayMember and ValueMember name the KeyValuePair properties, so the list
                // shows the caption and uses the integer as its value.
                clbDadosParaExportar.DataSource = new BindingSource(dicDadosParaExportar, null);
                clbDadosParaExportar.DisplayMember = "Value";
                clbDadosParaExportar.ValueMember = "Key";


                cbFormatoExportacao.PreencheComEnum(typeof(EnumFormatoExportacaoAcumulados));

                using(ConfiguracaoAplicacaoNegocio config = new ConfiguracaoAplicacaoNegocio(InformacoesMGV.LojaLogada.CodigoInt))
                {
                    config.CarregaConfiguracaoAtual();
                    txtHora.Text = config.FConfiguracaoAplicacaoTO.OpcoesAgendamentoExportacaoAcumulados.HoraParaExportar;
                    txtPasta.Text = config.FConfiguracaoAplicacaoTO.OpcoesAgendamentoExportacaoAcumulados.PastaParaExportar;
                    // The stored integer is cast back to the enum so it matches the values the
                    // combo was filled with.
                    cbFormatoExportacao.SelectedValue = (EnumFormatoExportacaoAcumulados)config.FConfiguracaoAplicacaoTO.OpcoesAgendamentoExportacaoAcumulados.TipoExportacao;
                    txtDataUltimaExportacao.Text = config.FConfiguracaoAplicacaoTO.OpcoesAgendamentoExportacaoAcumulados.DataUltimaExportacao.ToString("dd/MM/yyyy HH:mm:ss");
                    // For each saved report, every list item is scanned and the one with the same
                    // key is checked; saved values with no matching item leave nothing checked.
                    foreach (EnumDadosAcumuladosParaExportar item in config.FConfiguracaoAplicacaoTO.OpcoesAgendamentoExportacaoAcumulados.ListaRelatorios)
                    {
                        for (int i = 0; i < clbDadosParaExportar.Items.Count; i++)
                        {
                            object checkedItem = clbDadosParaExportar.Items[i];
                            int key = ((KeyValuePair<int,string>)checkedItem).Key;
                            if(key == (int)item)
                                clbDadosParaExportar.SetItemChecked(i,true);
                        }
                    }

                }
            }
            catch (Exception ex)
            {
                TrataException(ex);
            }
        }

        private void btnBuscaPasta_Click(object sender, EventArgs e)
        {
            try
            {
                FolderBrowserDialog fbd = new FolderBrowserDialog();
                if (!string.IsNullOrEmpty(txtPasta.Text))
                {
                    // An existing path is used as the dialog's starting folder.
                    fbd.SelectedPath = txtPasta.Text;
                }
                if (fbd.ShowDialog() == DialogResult.OK)
                {
                    // The text box only changes when the user confirms with OK.
                    txtPasta.Text = fbd.SelectedPath;
                }
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(Alnolor.Componentes.Logger.CategoriaLogAplicacao.Error, ex, GetType().ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name, MGV6.Comuns.Utils.InformacoesMGV.CodigoUsuarioCorrente, null);
                TrataException(ex);
            }
        }

        private void btnSalvar_Click(object sender, EventArgs e)
        {
            try
            {
                // On failure the form stays open with the error icons showing.
                if (!ValidaCampos())
                    return;
                //monta lista de relatorios
                List<string> relatorios = new List<string>();
                // Keys are taken in list order; for example, with items 1 and 4 checked the stored
                // string is "1;4", and with none checked it is empty.
                for (int i = 0; i < clbDadosParaExportar.CheckedItems.Count; i++)
                {
                    KeyValuePair<int,string> itemSelecionado = (KeyValuePair<int,string>)clbDadosParaExportar.CheckedItems[i];
                    relatorios.Add(itemSelecionado.Key.ToString());
                }
                string stringRelatorios = String.Join(";",relatorios.ToArray());
                EnumFormatoExportacaoAcumulados tipoSelecionado = (EnumFormatoExportacaoAcumulados)cbFormatoExportacao.SelectedValue;

                using (ConfiguracaoAplicacaoNegocio config = new ConfiguracaoAplicacaoNegocio(InformacoesMGV.LojaLogada.CodigoInt))
                {
                    // The current configuration is loaded first, and only four schedule values are
                    // then replaced on it.
                    config.CarregaConfiguracaoAtual();
                    config.FConfiguracaoAplicacaoTO.OpcoesAgendamentoExportacaoAcumulados.TipoExportacao = (int)tipoSelecionado;
                    config.FConfiguracaoAplicacaoTO.OpcoesAgendamentoExportacaoAcumulados.Relatorios = stringRelatorios;
                    // The chosen folder is passed through Metodos.GetUNCPath before it is stored.
                    config.FConfiguracaoAplicacaoTO.OpcoesAgendamentoExportacaoAcumulados.PastaParaExportar = Metodos.GetUNCPath(txtPasta.Text);
                    config.FConfiguracaoAplicacaoTO.OpcoesAgendamentoExportacaoAcumulados.HoraParaExportar = txtHora.Text;
                    config.SalvaDadosAgendamentoExportacaoAcumulados();
                }
                // The confirmation appears only after saving succeeds, and the form then closes.
                Mensagem.Alerta(this, 114407);
                Close();
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(Alnolor.Componentes.Logger.CategoriaLogAplicacao.Error, ex, GetType().ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name, MGV6.Comuns.Utils.InformacoesMGV.CodigoUsuarioCorrente, null);
                TrataException(ex);
            }
        }

    }
}
