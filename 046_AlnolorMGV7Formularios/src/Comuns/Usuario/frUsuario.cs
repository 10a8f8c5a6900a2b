/*
 * Edits one row of the user table held by FUsuarioNegocio, which the designer sets as
 * navGeral.Cadastro. When the navigator loads a record, frUsuario_OnPreencheDadosFormulario copies
 * FUsuarioNegocio.FUsuarioTO into the controls and reloads the profile list and the password
 * history. Before a save, navGeral_AntesDeSalvar validates the fields and, only if all checks
 * pass, writes them back into that same TO and into FListaPerfisUsuario. Any failure stops the
 * save by setting navGeral.CancelaProximaAcao. After a save or delete, a process log entry is
 * written.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Reflection;
using Alnolor.MGV7.Negocio;
using Alnolor.MGV7.Negocio.Persistencia;
using Alnolor.MGV7.Comuns.InterfaceNegocio;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.Componentes;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.Exceptions;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns;
using Alnolor.MGV7.Formularios.Base;

namespace Alnolor.MGV7.Formularios.Comuns.Usuario
{
    public partial class frUsuario : frManutencaoCad
    {
        public frUsuario()
        {
            InitializeComponent();
            XmlPesquisaAvancada = "XMLUsuario.xml";

            // The blocked combo holds SimNaoEnum values, which the load and save handlers map to
            // and from UsuarioTO.Estado.
            this.cbBloqueado.PreencheComEnum(typeof(SimNaoEnum));
            PreenchePoliticasUser();
            // The button that opens the policy editor is enabled only when the current user has
            // the PoliticaUsuario permission.
            btnPoliticas.Enabled = FuncoesAcesso.TemPermisao(TipoAcessoEnum.PoliticaUsuario);
        }

        private void frUsuario_OnPreencheDadosFormulario(object sender, EventArgs e)
        {
            txtCodigo.Text = FUsuarioNegocio.Codigo.ToString();
            txtInformacoes.Text = FUsuarioNegocio.FUsuarioTO.Informacao; 
            txtDataAlteracao.Text = FUsuarioNegocio.FUsuarioTO.Data.ToString("dd/MM/yyyy - HH:mm");
            txtLogin.Text = FUsuarioNegocio.FUsuarioTO.Login.ToString();
            txtSenha.Text = FUsuarioNegocio.FUsuarioTO.Senha;
            txtConfirmaSenha.Text = FUsuarioNegocio.FUsuarioTO.Senha;
            txtNome.Text = FUsuarioNegocio.FUsuarioTO.Nome;
            txtEmail.Text = FUsuarioNegocio.FUsuarioTO.Email;
            // A user who has never logged in has no last-access value, so the box is left empty
            // instead of showing a date.
            if (!FUsuarioNegocio.FUsuarioTO.DataUltimoAcesso.HasValue)
            {
                txtDataUltimoAcesso.Text = string.Empty;
            }
            else
            {
                txtDataUltimoAcesso.Text = FUsuarioNegocio.FUsuarioTO.DataUltimoAcesso.Value.ToString("dd/MM/yyyy - HH:mm");    
            }
            

            // A null policy code clears the selection with index -1. Otherwise the combo is
            // matched on its "Codigo" ValueMember.
            if (FUsuarioNegocio.FUsuarioTO.CodigoPoliticaSeguranca == null)
            {
                cbPolitica.SelectedIndex = -1;
            }
            else
            {
                cbPolitica.SelectedValue = FUsuarioNegocio.FUsuarioTO.CodigoPoliticaSeguranca.ToString();
            }

            // Estado 2 is shown as blocked and any other value as not blocked. Saving writes back
            // 2 or 1, so an Estado of 0 loads as "Nao" and is saved as 1.
            if (FUsuarioNegocio.FUsuarioTO.Estado == 2)
            {
                this.cbBloqueado.SelectedValue = SimNaoEnum.Sim;
            }
            else
            {
                this.cbBloqueado.SelectedValue = SimNaoEnum.Nao;
            }

            // The "ADMING" login cannot have its login, name, blocked flag or profiles edited. The
            // else branch re-enables these controls, because they keep their state when the next
            // record is loaded.
            if (FUsuarioNegocio.FUsuarioTO.Login.Equals("ADMING"))
            {
                this.txtLogin.Enabled = false;
                this.txtNome.Enabled = false;
                this.cbBloqueado.Enabled = false;
                this.ckPerfil.Enabled = false;
            }
            else
            {
                this.txtLogin.Enabled = true;
                this.txtNome.Enabled = true;
                this.cbBloqueado.Enabled = true;
                this.ckPerfil.Enabled = true;
            }

            // These calls must run after txtCodigo and txtLogin are filled, since they read those
            // boxes. EstadoNavegacao comes last, because checking profiles fires
            // ckPerfil_ItemCheck, which switches the navigator into edit mode.
            PreencheListaPerfil();
            PreencheHistoricoSenhas();

            navGeral.EstadoNavegacao();
        }

        private void PreencheListaPerfil()
        {
            PerfilUsuarioNegocio perfilUsuarioNegocio = new PerfilUsuarioNegocio(InformacoesMGV.CodigoLojaOuMatriz());
            // Gets the profiles for the user code in txtCodigo, with 0 as the conversion default.
            // Each returned TO carries AcessoCalculado, which sets its initial check state.
            List<PerfilUsuarioTO> lPerfilUsuarioTO = perfilUsuarioNegocio.SelecionaPerfisDisponiveis(txtCodigo.Text.TryConvert(0));
            this.ckPerfil.DataSource = lPerfilUsuarioTO;
            this.ckPerfil.DisplayMember = "DescricaoTO";
            this.ckPerfil.ValueMember = "Codigo";
            // Every item is set explicitly, checked or unchecked, so no check state is left over
            // from binding.
            for (int i = 0; i < this.ckPerfil.Items.Count; i++)
            {
                if (((PerfilUsuarioTO)this.ckPerfil.Items[i]).AcessoCalculado == true)
                {
                    this.ckPerfil.SetItemChecked(i, true);
                }
                else
                {
                    this.ckPerfil.SetItemChecked(i, false);
                }

            }

        }


        private void PreenchePoliticasUser()
        {
            AbstractNegocio abstractNegocio = new PoliticaSegurancaUserNegocio(InformacoesMGV.CodigoLojaOuMatriz());
            List<AbstractTO> lDescontoTO = abstractNegocio.SelecionaTOs();
            cbPolitica.DataSource = lDescontoTO;
            cbPolitica.DisplayMember = "DescricaoTO";
            cbPolitica.ValueMember = "Codigo";
        }

        private void PreencheHistoricoSenhas()
        {
            TraducaoAlnolor traducao = TraducaoAlnolor.ObtemInstancia();
            // Only the last 20 history entries for the login currently in txtLogin are shown.
            List<HistoricoSenhasUsuarioTO> historicoSenhas = new HistoricoSenhasUsuarioNegocio(InformacoesMGV.CodigoLojaOuMatriz()).ConsultaHistorico(20, this.txtLogin.Text);

            // Columns are not generated automatically, so only the two designer columns appear,
            // bound through DataPropertyName. Column 0 is the hidden password column and column 1
            // is the date. Both headers are translated again on each load.
            this.dGridHistoricoSenhas.AutoGenerateColumns = false;
            this.dGridHistoricoSenhas.Columns[0].HeaderText = traducao.TraduzTag(45006);
            this.dGridHistoricoSenhas.Columns[1].HeaderText = traducao.TraduzTag(115199);
            this.dGridHistoricoSenhas.DataSource = historicoSenhas;
        }

        private void navGeral_AntesDeSalvar(object sender, EventArgs e)
        {
            TraducaoAlnolor traducao = TraducaoAlnolor.ObtemInstancia();
            try
            {
                ErrorProviderCad.Clear();

                // If there is no connection, the save is cancelled before any validation or
                // database lookup runs.
                if (!(this.navGeral.Cadastro as AbstractNegocio).ValidaConexao(true))
                {
                    this.navGeral.CancelaProximaAcao = true;
                    ErroConexao();
                    return;
                }

                bool erro = !ValidaDados();
                UsuarioNegocio usuarioNegocio = new UsuarioNegocio(InformacoesMGV.CodigoLojaOuMatriz());
                UsuarioTO usuarioToSeguranca = usuarioNegocio.ConsultaUsuarioPorLogin(this.txtLogin.Text.Trim());
                // The login counts as a duplicate if it already exists and either the record is
                // new (empty code) or it belongs to another code. For example, editing code "5"
                // with a login whose stored user has code "7" raises the error. Editing code "5"
                // with its own login does not.
                if (
                    (usuarioToSeguranca != null
                    && this.txtCodigo.Text.Length == 0)
                    ||
                    (usuarioToSeguranca != null
                    && !usuarioToSeguranca.Codigo.Equals(this.txtCodigo.Text.Trim())
                    && usuarioToSeguranca.Login.Equals(this.txtLogin.Text.Trim()))
                    )
                {
                    erro = true;
                    ErrorProviderCad.SetError(this.txtLogin, traducao.TraduzTag(115252));
                }

                // Every user must have at least one profile checked.
                if (ckPerfil.CheckedItems.Count <= 0)
                {
                    erro = true;
                    ErrorProviderCad.SetError(ckPerfil, traducao.TraduzTag(101));
                }

                if (!string.IsNullOrEmpty(txtEmail.Text))
                {
                    if (txtEmail.Text.Trim().Length > 200)
                    {
                        erro = true;
                        ErrorProviderCad.SetError(txtEmail, traducao.TraduzTag(999999));
                    }
                }

                // Password rules run only after all other checks pass. A false result reports its
                // message tag through indexMensagem. A ConfirmacaoSenhaException is shown on the
                // confirmation box, and any other exception on the password box.
                if (!erro)
                {
                    SenhaNegocio senhaNegocio = new SenhaNegocio(InformacoesMGV.CodigoLojaOuMatriz());
                    try
                    {
                        int indexMensagem;

                        if (!(senhaNegocio.ValidaSenha(txtSenha.Text, txtConfirmaSenha.Text, txtLogin.Text, Convert.ToInt32(cbPolitica.SelectedValue), txtNome.Text,  out indexMensagem)))
                        {
                            erro = true;
                            ErrorProviderCad.SetError(txtConfirmaSenha, traducao.TraduzTag(indexMensagem));
                        }
                    }
                    catch (Exception exception )
                    {
                        erro = true;

                        if (exception is ConfirmacaoSenhaException)
                        {
                            ErrorProviderCad.SetError(txtConfirmaSenha, traducao.TraduzTag(exception.Message));
                        }
                        else
                        {
                            //Erro de validação da senha de acordo com a política utilizada
                            ErrorProviderCad.SetError(txtSenha, traducao.TraduzTag(exception.Message));
                        }
                    }
                }

                // On any error, the save is cancelled and the navigator is kept in edit mode, so
                // the user can correct the fields.
                if (erro)
                {
                    MostraMensagem(998);
                    this.navGeral.CancelaProximaAcao = true;
                    this.navGeral.EstadoInsercaoEdicao();
                }
                else
                {  
                    // The values are written into FUsuarioNegocio's own TO, which the navigator
                    // then saves. The record's date is set to now, and the attempt counter is
                    // reset to 0 on every save.
                    UsuarioTO usuarioTO = FUsuarioNegocio.FUsuarioTO;
                    FUsuarioNegocio.Codigo = usuarioTO.Codigo = this.txtCodigo.Text;
                    usuarioTO.Data = DateTime.Now;
                    usuarioTO.Informacao = this.txtInformacoes.Text.Trim();
                    usuarioTO.Login = this.txtLogin.Text.Trim();
                    usuarioTO.Senha = txtSenha.Text.Trim();
                    usuarioTO.Nome = this.txtNome.Text.Trim();
                    usuarioTO.ContadorTentativas = 0;
                    usuarioTO.Email = this.txtEmail.Text.Trim();
                    if ((SimNaoEnum)cbBloqueado.SelectedValue == SimNaoEnum.Sim)
                    {
                        usuarioTO.Estado = 2;
                    }
                    else
                    {
                        usuarioTO.Estado = 1;
                    }
                    // Convert.ToInt32 turns a null selection into 0.
                    usuarioTO.CodigoPoliticaSeguranca = Convert.ToInt32(cbPolitica.SelectedValue);
                    List<PerfilUsuarioTO> lPerfilUsuarioTO = new List<PerfilUsuarioTO>();
                    // Only the checked PerfilUsuarioTO items become the user's profile list.
                    foreach (PerfilUsuarioTO perfilUsuarioTO in this.ckPerfil.CheckedItems)
                    {
                        lPerfilUsuarioTO.Add(perfilUsuarioTO);
                    }
                    FUsuarioNegocio.FListaPerfisUsuario = lPerfilUsuarioTO;
                }
            }
            catch (Exception exception)
            {
                // Any unexpected exception is logged with the current user's code, and then
                // cancels the save.
                LoggerApp.GeraLog(Alnolor.Componentes.Logger.CategoriaLogAplicacao.ERROR, exception, this.GetType().ToString(),
                                MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente, null);
                this.navGeral.CancelaProximaAcao = true;
                TrataException(exception);
            }
        }

        private void navGeral_AposSalvar(object sender, EventArgs e)
        {
            // Copies the code held by the Cadastro after saving back into txtCodigo, so that a
            // newly inserted record shows its code.
            this.txtCodigo.Text = this.navGeral.Cadastro.Codigo;
            // The log entry is written only when a store is logged in.
            if (InformacoesMGV.LojaLogada != null)
            {
                LogAlnolorMessageNegocio.ObtemInstancia(InformacoesMGV.LojaLogada.CodigoInt).GeraLogProcesso10SemBalanca(EventosLogEnumP10.AlterouCadastroUsuarioEventoCRUD,
                    RetornoMsgLogEnum.Sucesso, LogAlnolorMessageSituacaoEnum.Usuario);
            }
        }

        /// <summary>
        /// During ItemCheck, CheckedItems still reflects the state before the click. A count of 0
        /// therefore means the user is checking the first profile, so the "no profile" error is
        /// cleared.
        /// </summary>
        private void ckPerfil_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            this.navGeral.EstadoInsercaoEdicao();

            if (ckPerfil.CheckedItems.Count <= 0)
            {
                ErrorProviderCad.SetError(this.ckPerfil, string.Empty);
            }
        }

        private void btnPoliticas_Click(object sender, EventArgs e)
        {
            if (!(this.navGeral.Cadastro as AbstractNegocio).ValidaConexao(true))
            {
                ErroConexao();
                return;
            }

            // The selected index is kept, because the policy list is rebuilt after the dialog
            // closes. It is restored only if it is still in range. For example, index 3 is dropped
            // when only 3 policies remain.
            int selectedIndex = cbPolitica.SelectedIndex;
            using (Alnolor.MGV7.Formularios.Comuns.Politicas.frPoliticasUser frPoliticasUser = new Alnolor.MGV7.Formularios.Comuns.Politicas.frPoliticasUser())
                frPoliticasUser.ShowDialog();
            PreenchePoliticasUser();
            if (cbPolitica.Items.Count > 0 && selectedIndex < cbPolitica.Items.Count)
            {
                cbPolitica.SelectedIndex = selectedIndex;
            }
        }

        /// <summary>
        /// Blocks the space key in the password box: KeyValue 32 is the space key, and
        /// SuppressKeyPress stops the character from being typed.
        /// </summary>
        private void txtSenha_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyValue == (' '))
            {
                string mensagem = TraducaoAlnolor.ObtemInstancia().TraduzTag("115463");
                Mensagem.Exclamacao(this, mensagem);
                e.SuppressKeyPress = true;
            }
        }

        /// <summary>
        /// Same space-key block as txtSenha_KeyDown, applied to the confirmation box.
        /// </summary>
        private void txtConfirmaSenha_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyValue == (' '))
            {
                string mensagem = TraducaoAlnolor.ObtemInstancia().TraduzTag("115463");
                Mensagem.Exclamacao(this, mensagem);
                e.SuppressKeyPress = true;
            }
        }

        /// <summary>
        /// Blocks a typed space at the character level by marking the key press as handled.
        /// </summary>
        private void txtSenha_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (' '))
            {
                string mensagem = TraducaoAlnolor.ObtemInstancia().TraduzTag("115463");
                Mensagem.Exclamacao(this, mensagem);
                e.Handled = true;
            }
        }

        /// <summary>
        /// Same space-character block as txtSenha_KeyPress, applied to the confirmation box.
        /// </summary>
        private void txtConfirmaSenha_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (' '))
            {
                string mensagem = TraducaoAlnolor.ObtemInstancia().TraduzTag("115463");
                Mensagem.Exclamacao(this, mensagem);
                e.Handled = true;
            }
        }

        private void navGeral_AposExcluir(object sender, EventArgs e)
        {
            // After a delete, the navigator moves to the previous record. A log entry is written
            // only when a store is logged in.
            this.navGeral.FazAnterior();
            if (InformacoesMGV.LojaLogada != null)
            {
                LogAlnolorMessageNegocio.ObtemInstancia(InformacoesMGV.LojaLogada.CodigoInt).GeraLogProcesso10SemBalanca(EventosLogEnumP10.ExcluiuCadastroUsuarioEventoCRUD,
                    RetornoMsgLogEnum.Sucesso, LogAlnolorMessageSituacaoEnum.Usuario);
            }
        }

        /// <summary>
        /// Re-enables the controls that the load handler locks for the "ADMING" login, so that a
        /// new record can be filled in.
        /// </summary>
        private void navGeral_AntesDeInserir(object sender, EventArgs e)
        {
            this.txtLogin.Enabled = true;
            this.txtNome.Enabled = true;
            this.cbBloqueado.Enabled = true;
            this.ckPerfil.Enabled = true;
        }

        /// <summary>
        /// The designer attaches this handler to both password boxes, so typing in either one puts
        /// the navigator into edit mode.
        /// </summary>
        private void txtSenha_TextChanged(object sender, EventArgs e)
        {
            this.navGeral.EstadoInsercaoEdicao();
        }
    }
}
