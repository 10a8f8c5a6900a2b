/*
 * Edits one user security policy record. When a record is shown, the form copies the policy
 * transfer object held by FPoliticaSegurancaUserNegocio into the checkboxes and numeric fields.
 * Before a save, it copies the controls back into that same object and attaches the
 * restricted-name list kept in NomesRestritos. ControlaComponentes ties each numeric field to its
 * checkbox. The CheckedChanged handlers call it again on every toggle, so a disabled field always
 * holds zero and an enabled one never sits below its floor. ValueChanged and KeyPress on the
 * numeric fields switch navGeral into insert/edit state.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Alnolor.MGV7.Comuns;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Comuns.TOs;

using Alnolor.MGV7.Negocio.Persistencia;

using Alnolor.MGV7.Formularios.Base;

namespace Alnolor.MGV7.Formularios.Comuns.Politicas
{
    public partial class frPoliticasUser : frManutencaoCad
    {
        public frPoliticasUser()
        {
            InitializeComponent();

            // Sets the base-class property to the XML file name used for the advanced search of
            // this register.
            XmlPesquisaAvancada = "XMLPoliticaSegurancaUser.xml";
        }

        /// <summary>
        /// Shared Leave handler for every numeric field, wired in the designer. A field left blank
        /// gets its current Minimum as text. For example, a cleared txtTamanhoMinimoSenha, whose
        /// designer minimum is 4, shows "4" again.
        /// </summary>
        private void txtDiasExpirarSenha_Leave(object sender, EventArgs e)
        {
            if ((sender as NumericUpDown).Text.Trim().Length == 0)
                (sender as NumericUpDown).Text = (sender as NumericUpDown).Minimum.ToString();
        }

        /// <summary>
        /// Runs when the base form asks for the current record to be shown. Assigning Checked
        /// raises the CheckedChanged handlers, so ControlaComponentes runs several times during the
        /// load, each time against a partly filled form. The final call below settles the states
        /// once every control holds the loaded value.
        /// </summary>
        private void frPoliticasUser_OnPreencheDadosFormulario(object sender, EventArgs e)
        {
            PoliticaSegurancaUserTO politica = FPoliticaSegurancaUserNegocio.FPoliticaSegurancaUserTO;

            txtCodigo.Text = politica.Codigo;
            txtDescricao.Text = politica.Descricao;
            // Shows day/month/year, a dash, then 24-hour hours:minutes. The box is read-only, and
            // the save path stamps DateTime.Now rather than parsing this text.
            txtDataAlteracao.Text = politica.Data.ToString("dd/MM/yyyy - HH:mm");

            ckExpirarSenha.Checked = politica.ExpirarSenha;
            txtDiasExpirarSenha.Value = politica.DiasExpirar;
            ckAvisarSenhaExpira.Checked = politica.AvisaExpiracao;
            txtDiasAviso.Value = politica.DiasAntecedencia;
            ckUtilizaHistoricoSenha.Checked = politica.UtilizaHistoricoSenha;
            txtQtdeRecadastramento.Value = politica.NumeroSenhas;
            txtTamanhoMinimoSenha.Value = politica.TamanhoMinimo;
            txtBloquearConta.Value = politica.NumeroTentativas;
            ckRecadastrarSenha24hs.Checked = politica.NaoPermitirRecadastroDia;
            ckCaseSensitive.Checked = politica.CaractereMaisculoMinusculo;
            ckSenhaAlfa.Checked = politica.SenhaAlfa;
            ckRecadastramentoApos1oAcesso.Checked = politica.RecadastrarAposPrimeiroAcesso;
            ckDeveConterCaractereMaiusculo.Checked = politica.VerificaCaracterMaiusculo;
            ckDeveConterCaractereMinusculo.Checked = politica.VerificaCaracterMinusculo;
            ckDeveConterCaractereNumerico.Checked = politica.VerificaCaracterNumerico;
            ckDeveConterCaractereEspecial.Checked = politica.VerificaCaracterEspecial;
            ckBloquearNomesREstritos.Checked = politica.BloquearNomeRestritos;
            ckBloquearNomeDeUsuarioELogin.Checked = politica.BloquearLoginENome;
            ckBloquearSequenciaDeCaracteres.Checked = politica.BloquearSequenciasDeCaracteres;
            txtBloquearSequenciaDeCaracteres.Value = politica.QuantidadeDeSequenciaDeCaracteresBloqueada;
            ckBloquearVariacaoCaracteresSenhaAnterior.Checked = politica.BloquearVariacaoDeCaractereNaSenhaAnterior;
            txtBloquearVariacaoCaracteresSenhaAnterior.Value = politica.QuantidadeVariacaoDeCaractereNaSenhaAnterior;
            txtDeveConterNumero.Value = politica.QuantidadeDeCaractereNumerico;
            ckPermitirNumeroMaximoDeCaracteresRepetidos.Checked = politica.AtivaMaximoCaracteresRepetidos;
            txtPermitirNumeroMaximoDeCaracteresRepetidos.Value = politica.QuantidadeMaximaDeCaracteresRepetidos;
            using (var oNomeRestritoNegocio = new NomeRestritoNegocio(InformacoesMGV.CodigoLojaOuMatriz()))
            {
                int codigoPolitica;
                // TryParse leaves codigoPolitica at 0 when the code is empty or not numeric, such
                // as on a new record. The lookup then runs with 0.
                int.TryParse(txtCodigo.Text, out codigoPolitica);
                NomesRestritos = oNomeRestritoNegocio.SelecionaTOsPorPoliticaDeSegurancaDoUsuario(codigoPolitica);
            }

            // Value assignments above raised ValueChanged, which calls
            // navGeral.EstadoInsercaoEdicao. EstadoNavegacao comes after ControlaComponentes so
            // the freshly loaded record is not left in edit state.
            ControlaComponentes();
            navGeral.EstadoNavegacao();

            // CheckStateChanged fires only when the state actually changes, so the button's
            // Enabled is set here directly for the case where the loaded value equals the previous
            // one.
            btNomeRestrito.Enabled = ckBloquearNomesREstritos.Checked;

            // Chama método para desabilitar ckDeveConterCaractereMaiusculo  e ckDeveConterCaractereMinusculo
            ckCaseSensitive_CheckedChanged();
        }

        /// <summary>
        /// Pairs each numeric field with its checkbox. When the box is unchecked, Minimum drops to
        /// 0 before Value is set to 0. NumericUpDown throws if Value is set below Minimum, so this
        /// order matters. When the box is checked, a zero value is raised to the floor first and
        /// then Minimum is raised. Example: ckBloquearSequenciaDeCaracteres checked with value 0
        /// gives value 3 and minimum 3; unchecking it gives minimum 0 and value 0.
        /// </summary>
        private void ControlaComponentes()
        {
            ckAvisarSenhaExpira.Enabled = ckExpirarSenha.Checked;
            txtDiasExpirarSenha.Enabled = ckExpirarSenha.Checked;
            // Requires both Checked and Enabled. Unchecking ckExpirarSenha therefore disables
            // txtDiasAviso even while ckAvisarSenhaExpira still reads checked; that box is cleared
            // further down.
            txtDiasAviso.Enabled = ckAvisarSenhaExpira.Checked && ckAvisarSenhaExpira.Enabled;
            txtQtdeRecadastramento.Enabled = ckUtilizaHistoricoSenha.Checked;
            txtDeveConterNumero.Enabled = ckDeveConterCaractereNumerico.Checked;
            txtBloquearSequenciaDeCaracteres.Enabled = ckBloquearSequenciaDeCaracteres.Checked;
            txtBloquearVariacaoCaracteresSenhaAnterior.Enabled = ckBloquearVariacaoCaracteresSenhaAnterior.Checked;
            txtPermitirNumeroMaximoDeCaracteresRepetidos.Enabled = ckPermitirNumeroMaximoDeCaracteresRepetidos.Checked;

            if (!txtDeveConterNumero.Enabled)
            {
                txtDeveConterNumero.Minimum = 0;
                txtDeveConterNumero.Value = txtDeveConterNumero.Minimum;
            }
            else
            {
                if (txtDeveConterNumero.Value == decimal.Zero)
                    txtDeveConterNumero.Value = decimal.One;
                txtDeveConterNumero.Minimum = decimal.One;
            }

            if (!txtPermitirNumeroMaximoDeCaracteresRepetidos.Enabled)
            {
                txtPermitirNumeroMaximoDeCaracteresRepetidos.Minimum = 0;
                txtPermitirNumeroMaximoDeCaracteresRepetidos.Value = txtPermitirNumeroMaximoDeCaracteresRepetidos.Minimum;
            }
            else
            {
                if (txtPermitirNumeroMaximoDeCaracteresRepetidos.Value == decimal.Zero)
                    txtPermitirNumeroMaximoDeCaracteresRepetidos.Value = decimal.One;
                txtPermitirNumeroMaximoDeCaracteresRepetidos.Minimum = decimal.One;
            }

            if (!txtBloquearSequenciaDeCaracteres.Enabled)
            {
                txtBloquearSequenciaDeCaracteres.Minimum = 0;
                txtBloquearSequenciaDeCaracteres.Value = txtBloquearSequenciaDeCaracteres.Minimum;
            }
            else
            {
                if (txtBloquearSequenciaDeCaracteres.Value == decimal.Zero)
                    txtBloquearSequenciaDeCaracteres.Value = 3;
                txtBloquearSequenciaDeCaracteres.Minimum = 3;
            }

            if (!txtBloquearVariacaoCaracteresSenhaAnterior.Enabled)
            {
                txtBloquearVariacaoCaracteresSenhaAnterior.Minimum = 0;
                txtBloquearVariacaoCaracteresSenhaAnterior.Value = txtBloquearVariacaoCaracteresSenhaAnterior.Minimum;
            }
            else
            {
                if (txtBloquearVariacaoCaracteresSenhaAnterior.Value == decimal.Zero)
                    txtBloquearVariacaoCaracteresSenhaAnterior.Value = 3;
                txtBloquearVariacaoCaracteresSenhaAnterior.Minimum = 3;
            }

            if (!txtQtdeRecadastramento.Enabled)
            {
                txtQtdeRecadastramento.Minimum = 0;
                txtQtdeRecadastramento.Value = txtBloquearSequenciaDeCaracteres.Minimum;
            }
            else
            {
                if (txtQtdeRecadastramento.Value == decimal.Zero)
                    txtQtdeRecadastramento.Value = decimal.One;
                txtQtdeRecadastramento.Minimum = decimal.One;
            }                       

            // Clearing this box raises its CheckedChanged, which is wired to
            // ckExpirarSenha_CheckedChanged. That re-enters this method once before the remaining
            // steps run.
            if (!ckAvisarSenhaExpira.Enabled)
                ckAvisarSenhaExpira.Checked = false;                        

            if (!txtDiasExpirarSenha.Enabled)
            {
                txtDiasExpirarSenha.Minimum = 0;
                txtDiasExpirarSenha.Value = 0;
            }
            else
            {
                if (txtDiasExpirarSenha.Value == decimal.Zero)
                    txtDiasExpirarSenha.Value = decimal.One;
                txtDiasExpirarSenha.Minimum = decimal.One;
            }

            // txtDiasAviso never has its Minimum changed here. It keeps the designer's negative
            // minimum, so assigning 0 is within range.
            if (!txtDiasAviso.Enabled)
                txtDiasAviso.Value = 0;

            if (!txtQtdeRecadastramento.Enabled)
                txtQtdeRecadastramento.Value = 0;
        }
                                                                
        /// <summary>
        /// Shared ValueChanged handler for all numeric fields. Any change, including one made by
        /// code during a load, puts the navigator into insert/edit state.
        /// </summary>
        private void txtDiasExpirarSenha_ValueChanged(object sender, EventArgs e)
        {
            navGeral.EstadoInsercaoEdicao();
        }

        /// <summary>
        /// navGeral raises this before saving. Setting CancelaProximaAcao stops the save. The order
        /// is a connection check, then field validation, then copying every control into the
        /// transfer object. An exception anywhere is logged, cancels the save, and is passed to
        /// TrataException.
        /// </summary>
        private void navGeral_AntesDeSalvar(object sender, EventArgs e)
        {
            try
            {
                ErrorProviderCad.Clear();

                if (!(navGeral.Cadastro as AbstractNegocio).ValidaConexao(true))
                {
                    navGeral.CancelaProximaAcao = true;
                    ErroConexao();
                    return;
                }

                // The variable is true when ValidaDados returns false, so the branch below runs on
                // invalid data.
                var validou = !ValidaDados();
                if (validou)
                {
                    const int tagMensagemErro = 998;
                    // Shows the message identified by tag 998; the int-to-string-to-int round trip
                    // yields the same number.
                    MostraMensagem(int.Parse(tagMensagemErro.ToString()));
                    navGeral.CancelaProximaAcao = true;
                    return;
                }

                PoliticaSegurancaUserTO politica = FPoliticaSegurancaUserNegocio.FPoliticaSegurancaUserTO;
                politica.Codigo = txtCodigo.Text;
                politica.Descricao = txtDescricao.Text;
                politica.Data = DateTime.Now;
                politica.ExpirarSenha = ckExpirarSenha.Checked;
                // The decimal-to-int cast drops any fractional part of the control's value.
                politica.DiasExpirar = (int)txtDiasExpirarSenha.Value;
                politica.AvisaExpiracao = ckAvisarSenhaExpira.Checked;
                politica.DiasAntecedencia = (int)txtDiasAviso.Value;
                politica.UtilizaHistoricoSenha = ckUtilizaHistoricoSenha.Checked;
                politica.NumeroSenhas = (int)txtQtdeRecadastramento.Value;
                politica.TamanhoMinimo = (int)txtTamanhoMinimoSenha.Value;
                politica.NumeroTentativas = (int)txtBloquearConta.Value;
                politica.NaoPermitirRecadastroDia = ckRecadastrarSenha24hs.Checked;
                politica.CaractereMaisculoMinusculo = ckCaseSensitive.Checked;
                politica.SenhaAlfa = ckSenhaAlfa.Checked;
                politica.RecadastrarAposPrimeiroAcesso = ckRecadastramentoApos1oAcesso.Checked;
                politica.VerificaCaracterMaiusculo = ckDeveConterCaractereMaiusculo.Checked;
                politica.VerificaCaracterMinusculo = ckDeveConterCaractereMinusculo.Checked;
                politica.VerificaCaracterNumerico = ckDeveConterCaractereNumerico.Checked;
                politica.VerificaCaracterEspecial = ckDeveConterCaractereEspecial.Checked;
                politica.BloquearNomeRestritos = ckBloquearNomesREstritos.Checked;
                politica.BloquearLoginENome = ckBloquearNomeDeUsuarioELogin.Checked;
                politica.BloquearSequenciasDeCaracteres = ckBloquearSequenciaDeCaracteres.Checked;
                politica.QuantidadeDeSequenciaDeCaracteresBloqueada = (int)txtBloquearSequenciaDeCaracteres.Value;
                politica.BloquearVariacaoDeCaractereNaSenhaAnterior = ckBloquearVariacaoCaracteresSenhaAnterior.Checked;
                politica.QuantidadeVariacaoDeCaractereNaSenhaAnterior = (int)txtBloquearVariacaoCaracteresSenhaAnterior.Value;
                politica.QuantidadeDeCaractereNumerico = (int)txtDeveConterNumero.Value;
                politica.AtivaMaximoCaracteresRepetidos = ckPermitirNumeroMaximoDeCaracteresRepetidos.Checked;
                politica.QuantidadeMaximaDeCaracteresRepetidos = (int)txtPermitirNumeroMaximoDeCaracteresRepetidos.Value;
                // Sends the list loaded with the record, or the one returned by the
                // restricted-names dialog, along with the policy.
                politica.NomesRestritos = NomesRestritos;
            }
            catch (Exception ex)
            {
                // Logs at Error level with the form's type name, this method's name and the
                // current user's code.
                LoggerApp.GeraLog(Alnolor.Componentes.Logger.CategoriaLogAplicacao.Error, ex, GetType().ToString(), System.Reflection.MethodInfo.GetCurrentMethod().Name,
                    InformacoesMGV.CodigoUsuarioCorrente, null);
                navGeral.CancelaProximaAcao = true;
                TrataException(ex);
            }
        }

        private void navGeral_AposSalvar(object sender, EventArgs e)
        {
            // Copies back the code held by the business object after saving, so a new record shows
            // the code it was saved under.
            txtCodigo.Text = navGeral.Cadastro.Codigo;
        }

        /// <summary>
        /// Wired to ckExpirarSenha, ckAvisarSenhaExpira and ckUtilizaHistoricoSenha. The whole
        /// dependency set is recomputed on each toggle.
        /// </summary>
        private void ckExpirarSenha_CheckedChanged(object sender, EventArgs e)
        {
            ControlaComponentes();
        }

        /// <summary>
        /// Marks the record as being edited on any keystroke in a numeric field, before the typed
        /// value is committed.
        /// </summary>
        private void txtDiasExpirarSenha_KeyPress(object sender, KeyPressEventArgs e)
        {
            navGeral.EstadoInsercaoEdicao();
        }

        private void ckSenhaAlfa_CheckedChanged(object sender, EventArgs e)
        {
            // Case sensitivity can only be chosen for alphanumeric passwords. Turning alphanumeric
            // off disables and clears it.
            ckCaseSensitive.Enabled = ckSenhaAlfa.Checked;
            if (!ckSenhaAlfa.Checked)
                ckCaseSensitive.Checked = false;
            
            
            // Called directly because clearing an already unchecked ckCaseSensitive raises no
            // event. The upper/lower requirements still have to be re-evaluated.
            ckCaseSensitive_CheckedChanged();
        }

        private void ckDeveConterCaractereNumerico_CheckedChanged(object sender, EventArgs e)
        {
            ControlaComponentes();
        }

        private void ckBloquearSequenciaDeCaracteres_CheckedChanged(object sender, EventArgs e)
        {
            ControlaComponentes();
        }

        private void ckBloquearVariacaoCaracteresSenhaAnterior_CheckedChanged(object sender, EventArgs e)
        {
            ControlaComponentes();
        }

        private void ckPermitirNumeroMaximoDeCaracteresRepetidos_CheckedChanged(object sender, EventArgs e)
        {
            ControlaComponentes();
        }

        /// <summary>
        /// Restricted names for the shown policy, loaded with the record and replaced when the
        /// dialog is confirmed.
        /// </summary>
        private IEnumerable<AbstractTO> NomesRestritos { get; set; }

        /// <summary>
        /// Opens the restricted-name dialog with the current list and the parsed code, which is 0
        /// if txtCodigo is not numeric. Only on OK does the form adopt the dialog's list and enter
        /// edit state. Any other result keeps the previous list. The using block disposes the
        /// dialog either way.
        /// </summary>
        private void btNomeRestrito_Click(object sender, EventArgs e)
        {
          int codigoPolitica = 0;
          int.TryParse(txtCodigo.Text, out codigoPolitica);
          using (frNomeRestrito oCtrl = new frNomeRestrito(NomesRestritos, codigoPolitica))
          {
            DialogResult result = oCtrl.ShowDialog();
            if (result == DialogResult.OK)
            {
              navGeral.EstadoInsercaoEdicao();
              NomesRestritos = oCtrl.NomesRestritos;
            }
          }
        }

        /// <summary>
        /// Wired to CheckStateChanged in the designer. The button is usable only while restricted
        /// names are blocked.
        /// </summary>
        private void ckBloquearNomesREstritos_CheckedChanged(object sender, EventArgs e)
        {
            btNomeRestrito.Enabled = ckBloquearNomesREstritos.Checked;
        }

        /// <summary>
        /// Optional parameters let the method be called with no arguments after a load or an
        /// alphanumeric toggle. The uppercase and lowercase requirements stay enabled only while
        /// both case sensitivity and alphanumeric are checked. Otherwise they are disabled and
        /// cleared, so a disabled requirement is never saved as true.
        /// </summary>
        private void ckCaseSensitive_CheckedChanged(object sender = null, EventArgs e = null)
        {

            ckDeveConterCaractereMaiusculo.Enabled = (ckCaseSensitive.Checked && ckSenhaAlfa.Checked);
            if (!ckDeveConterCaractereMaiusculo.Enabled)
                ckDeveConterCaractereMaiusculo.Checked = false;

            ckDeveConterCaractereMinusculo.Enabled = (ckCaseSensitive.Checked && ckSenhaAlfa.Checked);
            if (!ckDeveConterCaractereMinusculo.Enabled)
                ckDeveConterCaractereMinusculo.Checked = false;
        }

    }
}
