using System;
using System.Reflection;
using System.Windows.Forms;
using Alnolor.Componentes.Logger;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Formularios.Comuns.Configuracao;
using Alnolor.MGV7.Formularios.Controles;
using Alnolor.MGV7.Negocio.Persistencia;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Formularios.Base;
using Alnolor.MGV7.Comuns;

namespace Alnolor.MGV7.Formularios.Comuns.OrgaoInspecaoEstadual.UserControls {
    /// <summary>
    /// Aba Peixaria.
    /// </summary>
    public partial class ucAbaPeixaria : ucOrgaoInspecaoEstadualBase {
        /// <summary>
        /// Armazena ou retorna Codigo da Imagem Genérica.
        /// </summary>
        public Int32? CodImgGeral {
            get {
                return ObterValorCombo(this.cbImgGeral);
            }
            set {
                // Prenche Valor Combo, Texto Imagem e Picture Box Conforme Codigo de Página.
                PrencherTextBoxImage(this.txtImgGeral, value);
                // A null value changes neither the text box nor the combo, so it cannot clear a
                // choice. The preview handler is then called directly because selecting an already
                // selected value raises no change event.
                PrencherValorCombo(this.cbImgGeral, value);

                // De Acordo com a Alteracao Efetuada Realizo a Troca da Imagem.
                cbImagem_SelectedIndexChanged(this.cbImgGeral, null);
            }
        }
        /// <summary>
        /// Armazena ou retorna Codigo da Imagem Inspecionada.
        /// </summary>
        public Int32? CodImgInspecionada {
            get {
                return ObterValorCombo(this.cbImgInspecionada);
            }
            set {
                // Prenche Valor Combo, Texto Imagem e Picture Box Conforme Codigo de Página.
                PrencherTextBoxImage(this.txtImgInspecionada, value);
                // Same order and null rule as CodImgGeral.
                PrencherValorCombo(this.cbImgInspecionada, value);

                // De Acordo com a Alteracao Efetuada Realizo a Troca da Imagem.
                cbImagem_SelectedIndexChanged(this.cbImgInspecionada, null);
            }
        }
        /// <summary>
        /// Armazena ou retorna Codigo da Imagem Reinspecionada.
        /// </summary>
        public Int32? CodImgReinspecionada {
            get {
                return ObterValorCombo(cbImgReinspecionada);
            }
            set {
                // Prenche Valor Combo, Texto Imagem e Picture Box Conforme Codigo de Página.
                PrencherTextBoxImage(txtImgReinspecionada, value);
                // Same order and null rule as CodImgGeral.
                PrencherValorCombo(this.cbImgReinspecionada, value);

                // De Acordo com a Alteracao Efetuada Realizo a Troca da Imagem.
                cbImagem_SelectedIndexChanged(this.cbImgReinspecionada, null);
            }
        }
        /// <summary>
        /// Armazena ou retorna Codigo do Departamento.
        /// </summary>
        public Int32? CodDepartamento {
            get {
                return ObterValorCombo(cbDepartamento);
            }
            set {
                // A null value keeps the current department selected.
                PrencherValorCombo(cbDepartamento, value);
            }
        }

        /// <summary>
        /// Inicializa uma nova instância da classe<see cref="ucAbaPeixaria"/>.
        /// </summary>
        public ucAbaPeixaria() : base() {
            InitializeComponent();
        }

        /// <summary>
        /// Prepara o controle para ser utilizado.
        /// </summary>
        public void Inicializar() {
            // Binds the lists; the Cod properties can only find their codes in a combo after this
            // has run.
            AtualizaListaImagem(cbImgGeral);
            AtualizaListaImagem(cbImgInspecionada);
            AtualizaListaImagem(cbImgReinspecionada);
            AtualizaListaDepartamento(cbDepartamento);

            // The whole image area, previews included, is hidden when the image feature is off,
            // while the department combo stays visible.
            HabilitarCadastroImagem(pnlCadImagens);
        }

        #region Métodos Auxiliares

        /// <summary>
        /// Busca Imagem conforme item seleciona e carrega no PictureBox Equivalente.
        /// </summary>
        private void cbImagem_SelectedIndexChanged(object sender, EventArgs e) {
            // Reached from SelectedIndexChanged on two combos, from SelectedValueChanged on
            // cbImgGeral, and directly from the Cod setters with null EventArgs.
            try {
                ValidacaoComboBox CbImage = (ValidacaoComboBox)sender;
                String NomeControle = CbImage.Name;
                // Stays a detached box when the sender is none of the three combos, so nothing
                // visible changes.
                PictureBox pbImage = new PictureBox();
                // Verifica Ação Efetuada e Acessa PictureBox Equivalente.
                if (NomeControle == cbImgGeral.Name) {
                    pbImage = pbImgGenerica;
                } else if (NomeControle == cbImgInspecionada.Name) {
                    pbImage = pbImgInspecionado;
                } else if (NomeControle == cbImgReinspecionada.Name) {
                    pbImage = pbImgReinspecionado;
                }
                // Se a Combo tiver item selecionado
                if (CbImage.SelectedValue != null) {
                    // Se item Diferente de Vazio.
                    if (CbImage.SelectedValue.ToString() != String.Empty) {
                        // Realiza Chamada do Método para Carregar Imagem em PictureBox
                        Int32 IdImagem = Convert.ToInt32(CbImage.SelectedValue);
                        // Only a non-empty value gets here; the blank entry and no selection both
                        // clear the preview instead.
                        MostrarImagem(IdImagem, pbImage);
                    } else {
                        // Item não Selecionado
                        LimparImagem(pbImage);
                    }
                } else {
                    // Item não Selecionado
                    LimparImagem(pbImage);
                }
            } catch (Exception ex) {
                LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, ex, this.GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente, (String)null);
                // Logged and then rethrown, so a failed load also fails the Cod property setter
                // that triggered it.
                throw ex;
            }
        }
        /// <summary>
        /// Preeche ComboBox Conforme Digitação no Text Box.
        /// </summary>
        private void txtImagem_Leave(object sender, EventArgs e) {
            try {
                TextBox txtImagem = (TextBox)sender;
                String NomeControle = txtImagem.Name;
                ComboBox cbImagem = new ComboBox();
                // Verifica Ação Efetuada e Acessa Text Box Equivalente.
                if (NomeControle == txtImgGeral.Name) {
                    cbImagem = cbImgGeral;
                } else if (NomeControle == txtImgInspecionada.Name) {
                    cbImagem = cbImgInspecionada;
                } else if (NomeControle == txtImgReinspecionada.Name) {
                    cbImagem = cbImgReinspecionada;
                }
                // Verifica se Texto Difrente de Vazio.
                if (txtImagem.Text.Trim() != String.Empty) {
                    // Verifica SE Existe na Combo Item Correspondente
                    if (cbImagem.FindStringExact(txtImagem.Text) > 0) {
                        // Index 0 is the blank entry and -1 means not found, so only a listed
                        // image passes. The match is a case-insensitive check against the display
                        // text, and the typed text is then set as the value. Text of only spaces
                        // is skipped, but other text is compared untrimmed.
                        cbImagem.SelectedValue = txtImagem.Text;
                    } else {
                        // Se Não Existe Informa Usuário Erro e Limpa Text Box.
                        CustomMessageBox.Erro(this.FindForm(), 117153);
                        // An unknown code clears both the combo and the text box once the error
                        // message is shown.
                        cbImagem.SelectedValue = String.Empty;
                        txtImagem.Text = String.Empty;
                    }
                }
            } catch (Exception ex) {
                // Errors here are only logged and never rethrown.
                LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, ex, this.GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente, (String)null);
            }
        }
        /// <summary>
        /// Abri Formulário Cadastro de Imagens Correspondente e Atualiza Combo ao Salvar Imagem.
        /// </summary>
        private void btnImagemItem_Click(object sender, EventArgs e) {
            try {
                String nome = ((Button)sender).Name;
                String CodItem = String.Empty;
                // Recupera Código da Imagem do Componente Correspondente.
                if (nome == btnImgGeral.Name) {
                    // Appending String.Empty turns no selection into an empty code.
                    CodItem = cbImgGeral.SelectedValue + String.Empty;
                } else if (nome == btnImgInspecionado.Name) {
                    CodItem = cbImgInspecionada.SelectedValue + String.Empty;
                } else if (nome == btnImgReinspecionado.Name) {
                    CodItem = cbImgReinspecionada.SelectedValue + String.Empty;
                }
                // Exibe a Tela de Cadastro de Imagem Selecionando o Registro Correspondente.
                ExibirFormulario<frCadImagem>(CodItem);
                // Chama método para Atualizar Combos de Imagem Preenchendo Valor Atual.
                AtualizaTodosCombosEPreecheValorAnterior();
            } catch (Exception ex) {
                // Logged at Info level and not rethrown.
                LoggerApp.GeraLog(CategoriaLogAplicacao.Info, ex, this.GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente, (String)null);
            }
        }
        /// <summary>
        /// Chama Método Genérico para Atualizar Combos de Imagem Preenchendo Valor Atual.
        /// </summary>
        public void AtualizaTodosCombosEPreecheValorAnterior() {
            // All three lists are reloaded whichever button was used, since the registration
            // screen may have changed images the others show. Each combo keeps its previous code.
            AtualizaEPreecheValorAnterior(cbImgGeral);
            AtualizaEPreecheValorAnterior(cbImgInspecionada);
            AtualizaEPreecheValorAnterior(cbImgReinspecionada);
        }
        #endregion
    }
}
