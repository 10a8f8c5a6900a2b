/*
 * Edits the main-store replication setup: which store is the main one, whether replication goes
 * through it, which other stores take part, which data types and fields are replicated, and the
 * schedule held in the embedded user control. On load the participating-store checklist, the
 * main-store combo, the email accounts and then the stored configuration are filled in that order.
 * The chosen data types and the two field dictionaries live in form properties that are shared by
 * loading, the cadastro dialog and saving. Saving writes everything back through
 * ConfiguracaoLojaPrincipalNegocio, and cancelling reloads the stored values.
 */
using Alnolor.MGV7.Comuns;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Formularios.Base;
using Alnolor.MGV7.Formularios.Controles.ContingenciaDeRede;
using Alnolor.MGV7.Negocio.Persistencia;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace Alnolor.MGV7.Formularios.Comuns.SincronizacaoDeLoja
{
    public partial class frConfiguracaoLojaPrincipal : frManutencaoEspecifico
    {

        /// <summary>
        /// Message codes passed to Mensagem; each summary gives the text shown.
        /// </summary>
        private struct CONSTANTES
        {
            /// <summary>
            /// CONFIGURAÇÃO SALVA!
            /// </summary>
            public const int CONFIGURACAO_SALVA = 117142;

            /// <summary>
            /// NECESSÁRIO SELECIONAR UM TIPO DE DADOS!
            /// </summary>
            public const int NECESSARIO_SELECIONAR_UM_TIPO_DE_DADOS = 119723;

            /// <summary>
            /// NECESSÁRIO SELECIONAR AO MENOS UMA LOJA!
            /// </summary>
            public const int NECESSARIO_SELECIONAR_AO_MENOS_UMA_LOJA = 119724;



        }

        public frConfiguracaoLojaPrincipal()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Any exception here is only logged, so the form can stay partly filled. The combo has no
        /// data source yet when the checklist is first built, so no store is excluded at that
        /// point. Binding the combo afterwards can raise SelectedIndexChanged and rebuild the
        /// checklist.
        /// </summary>
        private void frConfiguracaoContingenciaDeRede_Load(object sender, EventArgs e)
        {
            try
            {
                this.PreencherLojasDoGlobal();
                this.PreencherLojasPrincipais();
                this.PreencherEmails();
                this.PreencherDadosDaConfiguracao();
            }
            catch (Exception ex)
            {
                Alnolor.MGV7.Comuns.LoggerApp.GeraLog(Alnolor.Componentes.Logger.CategoriaLogAplicacao.Erro, ex, this.GetType().ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name, false, false);
            }
        }

        /// <summary>
        /// If there is no stored entity or it has no ConfiguracaoBasicaDeContingencia, nothing on
        /// the form is touched. On cancel this means the user's edits remain.
        /// </summary>
        private void PreencherDadosDaConfiguracao()
        {
            using (ConfiguracaoLojaPrincipalNegocio negocio = new ConfiguracaoLojaPrincipalNegocio())
            {
                negocio.CarregaConfiguracaoAtual();

                if (negocio.Entidade != null && (negocio.Entidade.ConfiguracaoBasicaDeContingencia != null))
                {
                    this.ucConfiguracao.ConfiguracaoEspelhoLoja = (ConfiguracaoBasicaDeContingenciaTO)negocio.Entidade.ConfiguracaoBasicaDeContingencia;
                    // Setting the selected value raises SelectedIndexChanged, which rebinds the
                    // store list, so the stored stores must be ticked after this line.
                    this.cbLojaPrincipal.SelectedValue = negocio.Entidade.CodigoDaLojaPrincipal.ToString();
                    this.ckHabilitaReplicacaoViaLojaPrincipal.Checked = negocio.Entidade.HabilitaReplicacaoViaLojaPrincipal;
                    this.SelecionaLojas(negocio.Entidade.Lojas);
                    this.SelecionaTipoDeDados(negocio.Entidade.TipoDeDados);
                    this.CamposParaIgnorar = negocio.Entidade.RecuperaDicionarioCamposIgnorarItem();
                    this.CamposParaReplicarConfiguracaoAplicacao = negocio.Entidade.RecuperaDicionarioCamposParaReplicarConfiguracaoAplicacao();
                }
            }
        }

        /// <summary>
        /// Only stores the list; the cadastro dialog reads it and ticks these types there.
        /// </summary>
        private void SelecionaTipoDeDados(IEnumerable<AbstractTO> tipoDeDadosSelecionados)
        {
            this.TipoDeDadosSelecionados = tipoDeDadosSelecionados;
        }

        /// <summary>
        /// Stays null until a stored configuration or the cadastro dialog supplies a value. Saving
        /// copies it into the entity as is.
        /// </summary>
        private IEnumerable<AbstractTO> TipoDeDadosSelecionados { get; set; }

        /// <summary>
        /// Both dictionaries are keyed by TipoDadoEnum and handed to the cadastro dialog. Saving
        /// turns them into the entity's string fields.
        /// </summary>
        private Dictionary<TipoDadoEnum, bool> CamposParaIgnorar { get; set; }
        private Dictionary<TipoDadoEnum, bool> CamposParaReplicarConfiguracaoAplicacao { get; set; }

        /// <summary>
        /// Email accounts of the current store, or of the head office, for the schedule control's
        /// notification settings.
        /// </summary>
        private void PreencherEmails()
        {
            using (ContaEmailNegocio negocio = new ContaEmailNegocio(InformacoesMGV.CodigoLojaOuMatriz()))
            {
                this.ucConfiguracao.Emails = negocio.SelecionaTOs();
            }
        }

        /// <summary>
        /// Index -1 leaves no main store chosen until the stored configuration sets one.
        /// </summary>
        private void PreencherLojasPrincipais()
        {
            List<LojaTO> lojas = LojaNegocio.RetornaListaSomenteLojas(true);

            this.cbLojaPrincipal.DataSource = lojas;
            this.cbLojaPrincipal.DisplayMember = "DescricaoTO";
            this.cbLojaPrincipal.ValueMember = "Codigo";
            this.cbLojaPrincipal.SelectedIndex = -1;
        }

        /// <summary>
        /// The ticked stores are read before rebinding because a new DataSource replaces the items
        /// and their check state. Example: stores A, B and C, with A and B ticked. If B becomes
        /// main, the list is rebuilt as A and C, and A is ticked again. The list is ordered by
        /// Nome.
        /// </summary>
        private void PreencherLojasDoGlobal()
        {
            IEnumerable<LojaTO> lojasSelecionadas = this.ObtemLojasSelecionadas();

            List<LojaTO> lojas = LojaNegocio.RetornaListaSomenteLojas(true);

            if (lojas != null && lojas.Any())
            {
                // The store chosen as main is left out of the participating stores; every change
                // of main store rebuilds this list and ticks the stores that were ticked before.
                lojas = lojas.Where(p => !this.VerificaSeLojaEstaMarcadaComoPrincipal(p.Codigo)).ToList();
            }
          
            this.ckLojas.DataSource = lojas.OrderBy(p => p.Nome).ToList();
            this.ckLojas.DisplayMember = "NomeECodigo";
            this.ckLojas.ValueMember = "Codigo";
            this.SelecionaLojas(lojasSelecionadas);
        }

        /// <summary>
        /// True when any entry has the given Codigo, compared as a string. False for a null or
        /// empty list.
        /// </summary>
        private bool VerificaSeLojaEstaSelecionada(IEnumerable<LojaTO> lojasSelecionadas, string codigo)
        {
            bool retorno = false;

            if (lojasSelecionadas != null && lojasSelecionadas.Any())
            {
                retorno = lojasSelecionadas.Where(p => p.Codigo.Equals(codigo)).Count() > 0;
            }

            return retorno;
        }

        /// <summary>
        /// False while the combo has no selection; otherwise compares codes as strings.
        /// </summary>
        private bool VerificaSeLojaEstaMarcadaComoPrincipal(string codigo)
        {
            bool retorno = false;

            if (this.cbLojaPrincipal.SelectedItem != null)
            {
                retorno = (this.cbLojaPrincipal.SelectedItem as LojaTO).Codigo.Equals(codigo);
            }

            return retorno;
        }

        /// <summary>
        /// Returns an empty list, not null, when nothing is ticked.
        /// </summary>
        private IEnumerable<LojaTO> ObtemLojasSelecionadas()
        {
            List<LojaTO> retorno = new List<LojaTO>();

            if (this.ckLojas.CheckedItems != null && this.ckLojas.CheckedItems.Count > 0)
            {
                foreach (var item in this.ckLojas.CheckedItems)
                {
                    retorno.Add(item as LojaTO);
                }
            }

            return retorno;
        }

        /// <summary>
        /// A null or empty list leaves existing ticks unchanged rather than clearing them. Items
        /// are matched by Codigo and not by reference, so store objects from the database still
        /// tick the rebuilt list's items.
        /// </summary>
        private void SelecionaLojas(IEnumerable<LojaTO> lojas)
        {
            if (lojas != null && lojas.Any())
            {
                LojaTO itemCheckList;
                for (int i = 0; i < this.ckLojas.Items.Count; i++)
                {
                    itemCheckList = this.ckLojas.Items[i] as LojaTO;
                    bool check = false;

                    check = lojas.Where(p => p.Codigo.Equals(itemCheckList.Codigo)).Count() > 0;
                    this.ckLojas.SetItemChecked(i, check);
                }
            }
        }

        /// <summary>
        /// Fires on every change of main store, including those made in code while loading.
        /// </summary>
        private void cbLojasDoGlobal_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.PreencherLojasDoGlobal();
        }

        /// <summary>
        /// Base validation failures show message 998. Next the schedule is validated, then the
        /// current record is loaded and the form values are copied in. The store and data-type
        /// checks run after the entity is changed but before Salva, so a failing check returns
        /// without saving. Both checks apply only when replication via the main store is on.
        /// </summary>
        private void frConfiguracaoContingenciaDeRede_OnSalvar(object sender, EventArgs e)
        {
            if (!this.ValidaDados())
            {
                Mensagem.Erro(this, Convert.ToInt32("998"));
                return;
            }
            else
            {
                if (this.ValidaCampoFormulario())
                {
                    using (ConfiguracaoLojaPrincipalNegocio negocio = new ConfiguracaoLojaPrincipalNegocio())
                    {
                        negocio.CarregaConfiguracaoAtual();

                        int codigo = 0;

                        // A Codigo that is null, not numeric or 0 means there is no stored record,
                        // so a new entity is started.
                        if (!int.TryParse(negocio.Codigo, out codigo) || codigo == 0)
                        {
                            negocio.Novo();
                        }

                        negocio.Entidade.ConfiguracaoBasicaDeContingencia = ucConfiguracao.ConfiguracaoEspelhoLoja;
                        if (this.cbLojaPrincipal.SelectedItem != null)
                        {
                            LojaTO lojaPrincipal = this.cbLojaPrincipal.SelectedItem as LojaTO;
                            // The "0" prefix turns an empty code into 0 instead of a conversion
                            // error; for example "7" becomes "07", which is 7.
                            negocio.Entidade.CodigoDaLojaPrincipal = System.Convert.ToInt32("0" + lojaPrincipal.Codigo);
                        }
                        negocio.Entidade.HabilitaReplicacaoViaLojaPrincipal = ckHabilitaReplicacaoViaLojaPrincipal.Checked;

                        IEnumerable<LojaTO> lojasSelecionadas = this.ObtemLojasSelecionadas();
                        if (lojasSelecionadas != null && lojasSelecionadas.Any())
                        {
                            negocio.Entidade.Adicionar(lojasSelecionadas.ToArray());
                        }
                        else
                        {
                            if (negocio.Entidade.HabilitaReplicacaoViaLojaPrincipal)
                            {
                                Mensagem.Alerta(this, CONSTANTES.NECESSARIO_SELECIONAR_AO_MENOS_UMA_LOJA);
                                return;
                            }
                        }

                        // May be null if the cadastro dialog was never opened and nothing was
                        // stored.
                        negocio.Entidade.TipoDeDados = this.TipoDeDadosSelecionados;
                        negocio.Entidade.CamposParaIgnorarNoItem = ConfiguracaoLojaPrincipalTO.ListaOpcoesIgnorarToString(this.CamposParaIgnorar);
                        negocio.Entidade.CamposParaReplicarConfiguracaoAplicacao = ConfiguracaoLojaPrincipalTO.ListaCamposParaReplicarConfiguracaoAplicacao(this.CamposParaReplicarConfiguracaoAplicacao);


                        // Without types, saving is blocked only when replication is enabled;
                        // otherwise an empty type list is saved.
                        if (negocio.Entidade.TipoDeDados == null || !negocio.Entidade.TipoDeDados.Any())
                        {
                            if (negocio.Entidade.HabilitaReplicacaoViaLojaPrincipal)
                            {
                                Mensagem.Alerta(this, CONSTANTES.NECESSARIO_SELECIONAR_UM_TIPO_DE_DADOS);
                                return;
                            }
                        }

                        if (negocio.Salva())
                            Mensagem.Alerta(this, CONSTANTES.CONFIGURACAO_SALVA);
                    }
                }
            }
        }

        /// <summary>
        /// The schedule is validated only when replication is enabled; otherwise this returns true
        /// without a message. On failure the text from ValidaEvento is shown as an alert.
        /// </summary>
        private bool ValidaCampoFormulario()
        {
            string msgRetorno = string.Empty;
            bool retorno = true;

            if (this.ckHabilitaReplicacaoViaLojaPrincipal.Checked)
            {
                retorno = this.ucConfiguracao.ConfiguracaoEspelhoLoja.ValidaEvento(out msgRetorno);
            }

            if (!retorno)
            {
                Mensagem.Alerta(this, msgRetorno);
            }
            return retorno;
        }

        /// <summary>
        /// The dialog is built from all data types available for sync. The current selection is
        /// passed in only when it has items. After the dialog closes, its three values replace the
        /// form's state whatever the dialog result. They are persisted only on the next save.
        /// </summary>
        private void btConfiguracaoDeCadastro_Click(object sender, EventArgs e)
        {
            using (frConfiguracaoDeCadastroParaSincronizacao tela = new frConfiguracaoDeCadastroParaSincronizacao(TipoDadoNegocio.ObtemTiposDeDadosParaSincronizacao()))
            {
                if (this.TipoDeDadosSelecionados != null && this.TipoDeDadosSelecionados.Any())
                {
                    tela.Associa(this.TipoDeDadosSelecionados);
                }
                tela.CamposParaIgnorar = this.CamposParaIgnorar;
                tela.CamposParaReplicar = this.CamposParaReplicarConfiguracaoAplicacao;

                tela.ShowDialog();
                this.TipoDeDadosSelecionados = tela.TipoDeDadosSelecionados;
                this.CamposParaIgnorar = tela.CamposParaIgnorar;
                this.CamposParaReplicarConfiguracaoAplicacao = tela.CamposParaReplicar;
            }
        }

        /// <summary>
        /// Discards edits by reloading the stored configuration; when none exists, the form keeps
        /// what is shown.
        /// </summary>
        private void frConfiguracaoLojaPrincipal_OnCancelar(object sender, EventArgs e)
        {
            this.PreencherDadosDaConfiguracao();
        }


    }
}
