/*
 * Loads the main-store replication settings into the form, lets the user edit them, and writes
 * them back through ConfiguracaoLojaPrincipalNegocio. On load, both store lists and the e-mail
 * accounts are bound before the saved configuration is applied, because ticking stores and
 * choosing the main store only work on items that are already bound. Whenever the main-store combo
 * changes, the checked list is rebuilt without that store and the earlier ticks are restored. The
 * chosen data types and the fields-to-ignore map live in two private properties, filled from the
 * saved record or the cadastro dialog and read back on save.
 */
using System;
using Alnolor.MGV6.Formularios.Base;
using Alnolor.MGV6.Comuns;
using System.Linq;
using Alnolor.MGV6.Comuns.TOs;
using Alnolor.MGV6.Negocio.Persistencia;
using System.Collections.Generic;
using Alnolor.MGV6.Comuns.Enums;
using Alnolor.MGV6.Comuns.Utils;
using System.Windows.Forms;

namespace Alnolor.MGV6.Formularios.Comuns.SincronizacaoDeLoja
{
    public partial class frConfiguracaoLojaPrincipal : frManutencaoEspecifico
    {


        #region Construtores
        public frConfiguracaoLojaPrincipal()
        {
            InitializeComponent();
        }
        #endregion


        #region Metodos
        /// <summary>
        /// Runs at Load. The checked list is filled first, while the combo has no selection, so no
        /// store is filtered out yet. Binding the combo's DataSource next can raise
        /// SelectedIndexChanged and rebuild the list. Any exception is only logged, which can leave
        /// the form partly filled.
        /// </summary>
        private void frConfiguracaoContingenciaDeRede_Load(object sender, EventArgs e)
        {
            try
            {
                PreencherLojasDoGlobal();
                PreencherLojasPrincipais();
                PreencherEmails();
                PreencherDadosDaConfiguracao();
            }
            catch (Exception Ex)
            {
                LoggerApp.GeraLog(Componentes.Logger.CategoriaLogAplicacao.Falha, Ex, GetType().ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name, false, false);
            }
        }

        /// <summary>
        /// Also called on cancel. When there is no saved entity or no contingency block, nothing is
        /// changed, so the controls and the two private properties keep their current values.
        /// </summary>
        private void PreencherDadosDaConfiguracao()
        {
            using (ConfiguracaoLojaPrincipalNegocio config = new ConfiguracaoLojaPrincipalNegocio())
            {
                config.CarregaConfiguracaoAtual();
                if (config.Entidade != null &&
                    config.Entidade.ConfiguracaoBasicaDeContingencia != null)
                {
                    ucConfiguracao.ConfiguracaoEspelhoLoja = config.Entidade.ConfiguracaoBasicaDeContingencia;
                    // Setting the main store fires SelectedIndexChanged, which rebinds ckLojas
                    // without that store. The saved receiving stores must be ticked after this
                    // line.
                    cbLojaPrincipal.SelectedValue = config.Entidade.CodigoDaLojaPrincipal.ToString();
                    ckHabilitaReplicacaoViaLojaPrincipal.Checked = config.Entidade.HabilitaReplicacaoViaLojaPrincipal;
                    SelecionaLojas(config.Entidade.Lojas);
                    SelecionaTipoDeDados(config.Entidade.TipoDeDados);
                    this.CamposParaIgnorar = config.Entidade.RecuperaDicionarioCamposIgnorarItem();
                }
            }
        }

        private void SelecionaTipoDeDados(IEnumerable<AbstractTO> tipoDeDadosSelecionados)
        {
            this.TipoDeDadosSelecionados = tipoDeDadosSelecionados;
        }

        /// <summary>
        /// Holds the data types to replicate. It is set from the saved record or from the cadastro
        /// dialog, and on save it is copied to the entity unchanged.
        /// </summary>
        private IEnumerable<AbstractTO> TipoDeDadosSelecionados
        {
            get;
            set;
        }

        /// <summary>
        /// Maps each data type to a flag. It is handed to the cadastro dialog, and on save it is
        /// converted to text with ListaOpcoesIgnorarToString.
        /// </summary>
        private Dictionary<TipoDadoEnum, bool> CamposParaIgnorar
        {
            get;
            set;
        }

        private void PreencherEmails()
        {
            using (ContaEmailNegocio config = new ContaEmailNegocio(InformacoesMGV.CodigoLojaOuMatriz()))
            {
                ucConfiguracao.Emails = config.SelecionaTOs();
            }
        }

        /// <summary>
        /// A SelectedIndex of -1 leaves no main store chosen, so every store stays in the checked
        /// list until a saved or user choice is made.
        /// </summary>
        private void PreencherLojasPrincipais()
        {
            List<LojaTO> lojas = LojaNegocio.RetornaListaSomenteLojas(string.Empty);
            cbLojaPrincipal.DataSource = lojas;
            cbLojaPrincipal.DisplayMember = "DescricaoTO";
            cbLojaPrincipal.ValueMember = "Codigo";
            cbLojaPrincipal.SelectedIndex = -1;
        }

        private void PreencherLojasDoGlobal()
        {
            // Binding a new DataSource replaces the items, so the ticks made before a main-store
            // change are applied again after it.
            IEnumerable<LojaTO> lojasSelecionadas = ObtemLojasSelecionadas();
            List<LojaTO> lojas = LojaNegocio.RetornaListaSomenteLojas(string.Empty);

            // Drops only the store currently selected in the combo. With no selection,
            // VerificaSeLojaEstaMarcadaComoPrincipal returns false for all stores, so all of them
            // are kept.
            if (lojas != null && lojas.Any())
                lojas = lojas.Where(p => !VerificaSeLojaEstaMarcadaComoPrincipal(p.Codigo)).ToList();

            ckLojas.DataSource = lojas.OrderBy(p => p.Nome).ToList();
            ckLojas.DisplayMember = "NomeECodigo";
            ckLojas.ValueMember = "Codigo";
            SelecionaLojas(lojasSelecionadas);
        }

        /// <summary>
        /// Returns true when any element has the same Codigo. It returns false for a null or empty
        /// sequence.
        /// </summary>
        private bool VerificaSeLojaEstaSelecionada(IEnumerable<LojaTO> lojasSelecionadas, string codigo)
        {
            bool existe = false;

            if (lojasSelecionadas != null && lojasSelecionadas.Any())
            {
                int count = lojasSelecionadas.Where(p => (p.Codigo.Equals(codigo))).Count();

                existe = count > 0;
            }

            return existe;
        }

        /// <summary>
        /// Compares against the combo's selected LojaTO. With nothing selected, no store counts as
        /// the main one.
        /// </summary>
        private bool VerificaSeLojaEstaMarcadaComoPrincipal(string codigo)
        {
            bool existe = false;

            if (cbLojaPrincipal.SelectedItem != null)
            {
                LojaTO lojaTO = cbLojaPrincipal.SelectedItem as LojaTO;

                existe = lojaTO.Codigo.Equals(codigo);
            }
            return existe;
        }

        /// <summary>
        /// Always returns a new list, never null. It is empty when nothing is ticked, which is the
        /// case the save handler checks with Any().
        /// </summary>
        private IEnumerable<LojaTO> ObtemLojasSelecionadas()
        {
            List<LojaTO> lojasMarcadas = new List<LojaTO>();

            if (ckLojas.CheckedItems != null && ckLojas.CheckedItems.Count > 0)
            {
                foreach (object item in ckLojas.CheckedItems)
                    lojasMarcadas.Add(item as LojaTO);
            }
            return lojasMarcadas;
        }

        /// <summary>
        /// Sets every row, ticking it when its Codigo appears in lojas and clearing it otherwise.
        /// For example, with lojas {"2","5"} and rows "1","2","5", row 1 is cleared and rows 2 and
        /// 5 are ticked. A null or empty input returns early and leaves the existing ticks
        /// unchanged.
        /// </summary>
        private void SelecionaLojas(IEnumerable<LojaTO> lojas)
        {
            if (lojas != null && lojas.Any())
            {
                AbstractTO itemCheckList;

                for (int i = 0; i < ckLojas.Items.Count; i++)
                {
                    itemCheckList = ckLojas.Items[i] as AbstractTO;

                    bool itemCheckado = false;

                    itemCheckado = lojas.Where(p => (p.Codigo.Equals(itemCheckList.Codigo))).Count() > 0;

                    ckLojas.SetItemChecked(i, itemCheckado);
                }
            }
        }

        private void cbLojasDoGlobal_SelectedIndexChanged(object sender, EventArgs e)
        {
            PreencherLojasDoGlobal();
        }

        private void frConfiguracaoContingenciaDeRede_OnSalvar(object sender, EventArgs e)
        {
            // A failed ValidaDados shows message 998. Otherwise the form rules are checked before
            // anything is loaded or written.
            if (!ValidaDados())
            {
                Mensagem.Erro(this, 998);
            }
            else if (ValidaCampoFormulario())
            {
                using (ConfiguracaoLojaPrincipalNegocio config = new ConfiguracaoLojaPrincipalNegocio())
                {
                    config.CarregaConfiguracaoAtual();

                    int codigo = 0;

                    // A record code that does not parse, or that parses as 0, means no
                    // configuration exists yet, so Novo() starts a new entity before any fields
                    // are set.
                    if (!Int32.TryParse(config.Codigo, out codigo) || codigo == 0)
                        config.Novo();

                    config.Entidade.ConfiguracaoBasicaDeContingencia = ucConfiguracao.ConfiguracaoEspelhoLoja;

                    if (cbLojaPrincipal.SelectedItem != null)
                    {
                        LojaTO lojaTO = cbLojaPrincipal.SelectedItem as LojaTO;

                        // The leading "0" turns an empty code into 0. A code of "12" becomes
                        // "012", which converts to 12.
                        config.Entidade.CodigoDaLojaPrincipal = Convert.ToInt32("0" + lojaTO.Codigo);
                    }

                    config.Entidade.HabilitaReplicacaoViaLojaPrincipal = ckHabilitaReplicacaoViaLojaPrincipal.Checked;

                    IEnumerable<LojaTO> lojasSelecionadas = ObtemLojasSelecionadas();

                    // With no stores ticked nothing is added. That is allowed only while
                    // replication is disabled; otherwise the handler warns and returns before
                    // saving.
                    if (lojasSelecionadas != null && lojasSelecionadas.Any())
                    {
                        config.Entidade.Adicionar(lojasSelecionadas.ToArray());
                    }
                    else
                    {
                        if (config.Entidade.HabilitaReplicacaoViaLojaPrincipal)
                        {
                            Mensagem.Alerta(this, (int)CONSTANTES.NECESSARIO_SELECIONAR_AO_MENOS_UMA_LOJA);
                            return;
                        }

                    }

                    config.Entidade.TipoDeDados = TipoDeDadosSelecionados;
                    config.Entidade.CamposParaIgnorarNoItem = ConfiguracaoLojaPrincipalTO.ListaOpcoesIgnorarToString(this.CamposParaIgnorar);

                    // An empty or null set of data types blocks the save only when replication is
                    // enabled, the same way the store check works.
                    if (config.Entidade.TipoDeDados == null || !config.Entidade.TipoDeDados.Any())
                    {
                        if (config.Entidade.HabilitaReplicacaoViaLojaPrincipal)
                        {
                            Mensagem.Alerta(this, (int)CONSTANTES.NECESSARIO_SELECIONAR_UM_TIPO_DE_DADOS);
                            return;
                        }
                    }

                    // The success message appears only when Salva returns true.
                    bool resultado = config.Salva();

                    if (resultado)
                        Mensagem.Alerta(this, (int)CONSTANTES.CONFIGURACAO_SALVA);
                }
            }
        }
        /// <summary>
        /// The contingency settings are validated only when replication is enabled. ValidaEvento
        /// fills the message through ref, and that message is shown when validation fails.
        /// </summary>
        private bool ValidaCampoFormulario()
        {
            bool resultado = true;

            var mensagem = string.Empty;

            if (ckHabilitaReplicacaoViaLojaPrincipal.Checked)
                resultado = ucConfiguracao.ConfiguracaoEspelhoLoja.ValidaEvento(ref mensagem);

            if (!resultado)
                Alnolor.MGV6.Comuns.Mensagem.Alerta(this, mensagem);

            return resultado;
        }

        #endregion

        #region Eventos
        #endregion

        /// <summary>
        /// Opens the cadastro dialog with every data type that can be synchronized. The current
        /// selection is applied to the dialog only when it is non-empty.
        /// </summary>
        private void btConfiguracaoDeCadastro_Click(object sender, EventArgs e)
        {
            IEnumerable<AbstractTO> listaDeTipoDeDadosParaSincronizacao = null;

            listaDeTipoDeDadosParaSincronizacao = TipoDadoNegocio.ObtemTiposDeDadosParaSincronizacao();

            using (Alnolor.MGV6.Formularios.Controles.ContingenciaDeRede.frConfiguracaoDeCadastroParaSincronizacao dlg =
                new Alnolor.MGV6.Formularios.Controles.ContingenciaDeRede.frConfiguracaoDeCadastroParaSincronizacao(listaDeTipoDeDadosParaSincronizacao))
            {
                if (this.TipoDeDadosSelecionados != null && this.TipoDeDadosSelecionados.Any())
                    dlg.Associa(this.TipoDeDadosSelecionados);

                dlg.CamposParaIgnorar = this.CamposParaIgnorar;

                // The dialog's result is not checked, so its selections and ignore map are copied
                // back however the dialog is closed.
                dlg.ShowDialog();

                this.TipoDeDadosSelecionados = dlg.TipoDeDadosSelecionados;
                this.CamposParaIgnorar = dlg.CamposParaIgnorar;
            }
        }

        /// <summary>
        /// Reloads the saved configuration so that unsaved edits in the controls are replaced.
        /// </summary>
        private void frConfiguracaoLojaPrincipal_OnCancelar(object sender, EventArgs e)
        {
            PreencherDadosDaConfiguracao();
        }

        /// <summary>
        /// These are message codes passed to Mensagem.Alerta.
        /// </summary>
        private struct CONSTANTES
        {
            public const int CONFIGURACAO_SALVA = 117142;

            public const int NECESSARIO_SELECIONAR_UM_TIPO_DE_DADOS = 119723;

            public const int NECESSARIO_SELECIONAR_AO_MENOS_UMA_LOJA = 119724;
        }
    }
}
