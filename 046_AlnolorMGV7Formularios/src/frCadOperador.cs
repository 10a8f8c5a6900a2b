/*
 * Maintains operator records on a maintenance form: the navigator bound to FOperadorNegocio drives
 * browsing, inclusion and saving, and this class handles its events. When a record is loaded,
 * frOperador_OnPreencheDadosFormulario copies the entity into the controls. Before a save,
 * navGeral_AntesDeSalvar validates the controls and copies them back, and it cancels the
 * navigator's next action on any failure. The login box is checked against the database as it
 * changes, and the resulting erroOperadorIgual flag is read at save time. Load reads the
 * application configuration, which decides whether the password panel is shown and whether login
 * and password come from a barcode instead of being typed.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Comuns;
using Alnolor.Componentes;
using Alnolor.Componentes.Logger;
using Alnolor.MGV7.Negocio.Persistencia;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Formularios.Base;

namespace Alnolor.MGV7.Formularios
{
    public partial class frCadOperador : frManutencaoCad
    {
        /// <summary>
        /// Set by txtOperador_TextChanged when the typed login already belongs to another record.
        /// Read in navGeral_AntesDeSalvar, which refuses the save and keeps the error marker on
        /// screen while it is true.
        /// </summary>
        private bool erroOperadorIgual = false;
        /// <summary>
        /// Copied from the configuration in Load. When true, the login and both password boxes are
        /// disabled, and at save time all three are filled from the barcode field.
        /// </summary>
        private bool utilizaLeitorCodigoBarrasParaOperador = false;

        /// <summary>
        /// Construtor Padrão.
        /// </summary>
        public frCadOperador()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Maps the entity to the controls. TipoUsuario 0 selects the operator radio button, and
        /// any other value selects the contingency one, which is the reverse of the mapping in
        /// navGeral_AntesDeSalvar.
        /// </summary>
        private void frOperador_OnPreencheDadosFormulario(object sender, EventArgs e)
        {
            txtCodigo.Text = FOperadorNegocio.Entidade.Codigo;
            txtOperador.Text = FOperadorNegocio.Entidade.Operador;
            txtNome.Text = FOperadorNegocio.Entidade.Nome;
            txtOperador.Text = FOperadorNegocio.Entidade.Operador;
            txtSenha.Text = FOperadorNegocio.Entidade.Senha;
            // The confirmation box gets the stored password too, so an unchanged record passes
            // ValidaSenha on the next save.
            txtSenhaConfirma.Text = FOperadorNegocio.Entidade.Senha;
            txtCodBarra.Text = FOperadorNegocio.Entidade.CodBarras;

            if (FOperadorNegocio.Entidade.TipoUsuario == 0)
            {
                rbTipoOperador.Checked = true;
                rbTipoContingencia.Checked = false;
            }
            else
            {
                rbTipoOperador.Checked = false;
                rbTipoContingencia.Checked = true;
            }

            // Stored logoff times below the control's minimum are raised to it. With the minimum
            // of 1, a stored 0 shows as 1.
            if (FOperadorNegocio.Entidade.TempoLogoff >= nudTempoLogoff.Minimum)
                nudTempoLogoff.Value = FOperadorNegocio.Entidade.TempoLogoff;
            else
                nudTempoLogoff.Value = nudTempoLogoff.Minimum;

            cbBloqueado.Checked = FOperadorNegocio.Entidade.Bloqueado;
            cbLogoff.Checked = FOperadorNegocio.Entidade.Logoff;
            navGeral.EstadoNavegacao();
        }

        /// <summary>
        /// Runs before the navigator saves. Every failure path sets CancelaProximaAcao, including
        /// the rethrow from the barcode block, which reaches the outer catch. Only when no error is
        /// found are the control values written into FOperadorNegocio.Entidade.
        /// </summary>
        private void navGeral_AntesDeSalvar(object sender, EventArgs e)
        {
            TraducaoAlnolor traducao = TraducaoAlnolor.ObtemInstancia();
            try
            {
                // Errors are cleared only when no duplicate login is flagged, so the marker set by
                // txtOperador_TextChanged stays visible.
                if (!erroOperadorIgual) ErrorProviderCad.Clear();

                if (!FOperadorNegocio.ValidaConexao(true))
                {
                    navGeral.CancelaProximaAcao = true;
                    ErroConexao();
                    return;
                }

                bool temErro;

                if (utilizaLeitorCodigoBarrasParaOperador)
                {
                    // Short codes are left-padded with zeros to the login length. With a length of
                    // 12, "12345" becomes "000000012345". A blank field is not padded, so the
                    // check below rejects it.
                    if (txtCodBarra.Text.Trim().Length > 0 && txtCodBarra.Text.Trim().Length < txtOperador.MaxLength)
                        txtCodBarra.Text = txtCodBarra.Text.PadLeft(txtOperador.MaxLength, '0');

                    if (txtCodBarra.Text.Trim().Length < txtOperador.MaxLength)
                    {
                        ErrorProviderCad.SetError(txtCodBarra, traducao.TraduzTag(117168));
                        navGeral.CancelaProximaAcao = true;
                        return;
                    }

                    try
                    {
                        // Only the last 12 characters are used, so a 14-character code drops its
                        // first two. That tail, uppercased, becomes the login.
                        string valorString = txtCodBarra.Text.Substring(txtCodBarra.Text.Length - 12).ToUpper();
                        byte[] valorByte = Metodos.ConvertStringToByteList(valorString);
                        CRCAlnolor crcAlnolor = new CRCAlnolor();
                        ushort ValorCRC = crcAlnolor.CalculoCRC16(valorByte, valorByte.Length);

                        // BitConverter gives the two CRC bytes in machine byte order, which is low
                        // byte first on little-endian hosts.
                        byte[] crcByte = BitConverter.GetBytes(ValorCRC);

                        // Each byte becomes two hex digits, giving four in total. For example, a
                        // CRC of 0x1AF3 on a little-endian host yields "F31A", and the
                        // replacements below turn it into "5310", a four-digit password.
                        string strSenha = (Convert.ToString(crcByte[0], 16).PadLeft(2, '0') + Convert.ToString(crcByte[1], 16).PadLeft(2, '0')).ToUpper();

                        //x - x - x =  AxBxCx - > 0123456789ABCDEF = 0123456789012345
                        strSenha = strSenha.Replace('A', '0').Replace('B', '1').Replace('C', '2').Replace('D', '3').Replace('E', '4').Replace('F', '5');

                        txtSenha.Text = strSenha;
                        txtSenhaConfirma.Text = strSenha;
                        txtOperador.Text = valorString;
                    }
                    catch
                    {
                        // The error is shown here and then rethrown, so the outer catch also logs
                        // it and cancels the save.
                        Mensagem.Erro(this, TraducaoAlnolor.TraduzTagCache(116042), MessageBoxButtons.OK);
                        throw;
                    }

                }

                // The save is refused when ValidaDados fails or when the login is flagged as a
                // duplicate. The password check runs only if neither happened.
                temErro = !ValidaDados() || erroOperadorIgual;

                if (!temErro)
                {
                    try
                    {
                        FOperadorNegocio.ValidaSenha(txtSenha.Text, txtSenhaConfirma.Text);
                    }
                    catch (Exception ex)
                    {
                        temErro = true;
                        // The exception message is used as a translation tag, and both password
                        // boxes are marked with the same text.
                        ErrorProviderCad.SetError(txtSenha, traducao.TraduzTag(ex.Message));
                        ErrorProviderCad.SetError(txtSenhaConfirma, traducao.TraduzTag(ex.Message));
                    }
                }

                if (temErro)
                {
                    MostraMensagem(int.Parse("998"));
                    navGeral.CancelaProximaAcao = true;
                }
                else
                {
                    FOperadorNegocio.Codigo = txtCodigo.Text;
                    FOperadorNegocio.Entidade.Operador = txtOperador.Text;
                    FOperadorNegocio.Entidade.Codigo = txtCodigo.Text;
                    FOperadorNegocio.Entidade.Nome = txtNome.Text;
                    FOperadorNegocio.Entidade.Senha = txtSenha.Text;
                    FOperadorNegocio.Entidade.TempoLogoff = Convert.ToInt32(nudTempoLogoff.Value);
                    // The operator radio button is stored as 0 and the contingency one as 1,
                    // matching the load mapping.
                    FOperadorNegocio.Entidade.TipoUsuario = rbTipoOperador.Checked ? 0 : 1;
                    FOperadorNegocio.Entidade.Bloqueado = cbBloqueado.Checked;
                    FOperadorNegocio.Entidade.Logoff = cbLogoff.Checked;
                    FOperadorNegocio.Entidade.CodBarras = txtCodBarra.Text;
                }
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.Error, ex, GetType().ToString(),
                    System.Reflection.MethodBase.GetCurrentMethod().Name,
                    InformacoesMGV.CodigoUsuarioCorrente);
                navGeral.CancelaProximaAcao = true;
                TrataException(ex);
            }
        }

        /// <summary>
        /// Pega o código do próximo operador disponível para cadastro.
        /// </summary>
        private void navGeral_AposIncluir(object sender, System.EventArgs e)
        {
            // Asks for the next free code. Codes above 500 cancel the inclusion with a warning,
            // which is the same upper bound txtCodigo_Leave enforces.
            if (!(navGeral.Cadastro as AbstractNegocio).ValidaConexao(true))
            {
                navGeral.CancelaProximaAcao = true;
                ErroConexao();
                return;
            }

            int proximo = FOperadorNegocio.ProximoOperadorParaCadastro();

            if (proximo > 500)
            {
                //Evitar que os campos fiquem habilitados durante o aviso.
                navGeral.EstadoNavegacao();
                navGeral.CancelaProximaAcao = true;
                Mensagem.Exclamacao(this, "117117");
                return;
            }
            else
            {
                // A free code fills the code box, and focus moves to the login box.
                txtCodigo.Text = proximo.ToString();
                txtOperador.Focus();
            }
        }

        private void nudTempoLogoff_ValueChanged(object sender, EventArgs e)
        {
            navGeral.EstadoInsercaoEdicao();
        }

        private void frCadOperador_Load(object sender, EventArgs e)
        {
            // The configuration is read only at run time, not inside the designer.
            if (!DesignMode)
            {
                // Removing the handler before adding it keeps it attached once, even if Load runs
                // more than once.
                navGeral.OnBotaoExcluirPressionado -= new EventHandler(OnBotaoExcluirPressionado);
                navGeral.OnBotaoExcluirPressionado += new EventHandler(OnBotaoExcluirPressionado);

                ConfiguraBotoes(TipoDadoEnum.AIC_OPERADOR, true);

                // The configuration object is disposed when the block ends, after both settings
                // have been read from it.
                using (ConfiguracaoAplicacaoNegocio config = new ConfiguracaoAplicacaoNegocio(InformacoesMGV.LojaLogada.CodigoInt))
                {
                    config.CarregaConfiguracaoAtual();
                    FNivelGerencOperadoresEnum = config.FConfiguracaoAplicacaoTO.NivelGerenciamentoOperadores;

                    // Padrao, BioPAF2006 and CodigoBarras hide the password panel and stop its
                    // boxes from triggering validation. PaF2008 and FingReader show the panel and
                    // turn validation back on. Any other value leaves the designer settings as
                    // they are.
                    switch (FNivelGerencOperadoresEnum)
                    {
                        case NivelGerencOperadoresEnum.Padrao:
                        case NivelGerencOperadoresEnum.BioPAF2006:
                        case NivelGerencOperadoresEnum.CodigoBarras:
                            paExtra.Visible = false;

                            txtSenha.CausesValidation = false;
                            txtSenhaConfirma.CausesValidation = false;

                            break;

                        case NivelGerencOperadoresEnum.PaF2008:
                        case NivelGerencOperadoresEnum.FingReader:

                            paExtra.Visible = true;

                            txtSenha.CausesValidation = true;
                            txtSenhaConfirma.CausesValidation = true;

                            break;

                        default:
                            break;
                    }

                    utilizaLeitorCodigoBarrasParaOperador = config.FConfiguracaoAplicacaoTO.UtilizaLeitorCodigoBarrasParaOperador;
                    lblCodBarras.Visible = txtCodBarra.Visible = utilizaLeitorCodigoBarrasParaOperador;
                    btnVerSenha.Visible = utilizaLeitorCodigoBarrasParaOperador;

                    if (utilizaLeitorCodigoBarrasParaOperador)
                    {
                        txtSenha.Enabled = txtSenhaConfirma.Enabled = txtOperador.Enabled = false;
                    }
                }

                // Moves to the first record once the form is set up.
                navGeral.FazPrimeiro();
            }
        }

        /// <summary>
        /// Any change to the logoff minutes puts the navigator in insert/edit state.
        /// </summary>
        private void nudTempoLogoff_ValueChanged_1(object sender, EventArgs e)
        {
            navGeral.EstadoInsercaoEdicao();
        }

        /// <summary>
        /// Asks for two confirmations. If both are answered yes, the navigator's own delete runs.
        /// If only the first is yes, FOperadorNegocio.Exclui(true) runs instead and the form
        /// returns to the first record. If the first is no, nothing happens.
        /// </summary>
        public void OnBotaoExcluirPressionado(object sender, EventArgs e)
        {
            try
            {
                if (Mensagem.Confirmacao(this, navGeral.MensagemExcluir) == DialogResult.Yes)
                {
                    if (Mensagem.Confirmacao(this, 117053) == DialogResult.Yes)
                    {
                        navGeral.FazExcluir();
                        return;
                    }

                    FOperadorNegocio.Exclui(true);

                    navGeral.FazPrimeiro();
                }
            }
            catch (Exception ex)
            {
                TrataException(ex);
            }
        }

        /// <summary>
        /// Rejects the space character with a warning. Setting Handled keeps it out of the box. The
        /// confirmation box has an identical handler.
        /// </summary>
        private void txtSenha_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == char.Parse(" "))
            {
                TraducaoAlnolor traducao = TraducaoAlnolor.ObtemInstancia();
                string mensagem = traducao.TraduzTag("115463");
                Mensagem.Exclamacao(this, mensagem);
                e.Handled = true;
            }
        }

        private void txtSenhaConfirma_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == char.Parse(" "))
            {
                TraducaoAlnolor traducao = TraducaoAlnolor.ObtemInstancia();
                string mensagem = traducao.TraduzTag("115463");
                Mensagem.Exclamacao(this, mensagem);
                e.Handled = true;
            }
        }

        /// <summary>
        /// A non-blank code outside 1 to 500 is refused. The box is emptied and gets focus back. A
        /// blank code is not checked here.
        /// </summary>
        private void txtCodigo_Leave(object sender, EventArgs e)
        {
            if (txtCodigo.Text.Trim() != String.Empty)
            {
                int codigoDigitado = Convert.ToInt32(txtCodigo.Text);
                if (codigoDigitado > 500 || codigoDigitado < 1)
                {
                    Mensagem.Exclamacao(this, "1500");
                    txtCodigo.Text = string.Empty;
                    txtCodigo.Focus();
                }
            }
        }

        /// <summary>
        /// Runs on every change to the login text, querying the database through a new
        /// OperadorNegocio for the same business unit. All error markers are cleared first, and the
        /// duplicate flag is recomputed from scratch.
        /// </summary>
        private void txtOperador_TextChanged(object sender, EventArgs e)
        {
            OperadorNegocio operadorNegocio = new OperadorNegocio(FOperadorNegocio.NumeroUnidadeNegocio);
            int qtdCadastradoNoBanco = 0;
            bool operadorExiste = operadorNegocio.ConsultaOperadorExiste(txtOperador.Text.Trim(), out qtdCadastradoNoBanco);

            ErrorProviderCad.Clear();
            erroOperadorIgual = false;

            // A login counts as a duplicate when more than one record has it, or when any record
            // has it while the loaded entity has no login yet, as on a new record, or has a
            // different login.
            if ((operadorExiste && qtdCadastradoNoBanco > 1) ||
                (
                operadorExiste &&
                (string.IsNullOrEmpty(FOperadorNegocio.Entidade.Operador) ||
                 !string.Equals(FOperadorNegocio.Entidade.Operador.Trim(), txtOperador.Text.Trim(), StringComparison.OrdinalIgnoreCase))
                )
               )
            {
                TraducaoAlnolor traducao = TraducaoAlnolor.ObtemInstancia();
                ErrorProviderCad.SetError(txtOperador, traducao.TraduzTag(117161));
                erroOperadorIgual = true;
            }
        }

        /// <summary>
        /// Shows the password that was derived from the barcode. The button is visible only when
        /// the barcode option is on.
        /// </summary>
        private void btnVerSenha_Click(object sender, EventArgs e)
        {
            MessageBox.Show(txtSenha.Text);
        }

    }
}
