using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Formularios.Controles;
using Alnolor.MGV7.Negocio.Persistencia;

namespace Alnolor.MGV7.Formularios.Comuns.OrgaoInspecaoEstadual.UserControls
{
    public partial class ucOrgaoInspecaoEstadualBase : UserControl {

        /// <summary>
        /// Inicializa uma nova instância da classe<see cref="ucOrgaoInspecaoEstadualBase"/>.
        /// </summary>        
        public ucOrgaoInspecaoEstadualBase() {
            InitializeComponent();
        }
        /// <summary>
        /// Preenche o ComboBox cbImage conforme codigo.
        /// </summary>
        /// <param name="cbImagem">Objeto que Receberá Codigo e Informação.</param>
        /// <param name="value">Informação Codigo que Sera Preenchido.</param>
        protected void PrencherValorCombo(ValidacaoComboBox cbImagem, Int32? value) {
            // Se Codigo da Imagem é preechido
            if (value.HasValue) {
                // Stored as a string; a null value leaves the current selection untouched.
                cbImagem.SelectedValue = value.ToString();
            }
        }
        /// <summary>
        /// Prenche TextBox de Imagem.
        /// </summary>
        /// <param name="txtImagem">TextBox que Receberá Valor.</param>
        /// <param name="value">Valor Que Será Preenchido.</param>
        protected void PrencherTextBoxImage(TextBox txtImagem, Int32? value) {
            // Se Codigo é Preenchido
            if (value.HasValue) {
                // Realiza Prenchimento do TextBox Conforme Valor Combo.
                txtImagem.Text = value.ToString();
            }
        }
        /// <summary>
        /// Retorna Codigo da Página do ComboBox Informado. Caso seja nullable o Codigo não foi Preenchido.
        /// </summary>
        /// <param name="cdImagem">Objeto que Contem Codigo da Imagem.</param>
        /// <returns>Codigo da Imagem Preenchida.</returns>
        protected Int32? ObterValorCombo(ComboBox cdImagem) {
            Int32? ValorReturno = null;
            // Verifica se Valor Combo Não é Nulo e Diferente de Vazio.
            if (cdImagem.SelectedValue != null && cdImagem.SelectedValue.ToString() != String.Empty) {
                // Null or empty gives null. A value that is not a number makes Convert.ToInt32
                // throw.
                ValorReturno = Convert.ToInt32(cdImagem.SelectedValue);
            }
            return ValorReturno;
        }
        /// <summary>
        /// Atualiza a Lista de Departamento.
        /// </summary>
        /// <param name="cbDepartamento">ComboBox a serem Informados Dados.</param>
        protected void AtualizaListaDepartamento(ValidacaoComboBox cbDepartamento) {
            DepartamentoNegocio Negocio = new DepartamentoNegocio(InformacoesMGV.LojaLogada.CodigoInt);
            List<AbstractTO> PaiList = Negocio.SelecionaTOs();
            List<DepartamentoTO> ListaConvertida = new List<DepartamentoTO>();
            // Every item must be a DepartamentoTO, or the cast in the loop throws
            // InvalidCastException.
            foreach (DepartamentoTO item in PaiList) {
                ListaConvertida.Add(item);
            }
            cbDepartamento.DisplayMember = "DescricaoCombo";
            cbDepartamento.ValueMember = "Codigo";
            cbDepartamento.DataSource = ListaConvertida;
            // Binding selects the first department. Setting -1 leaves none chosen, because this
            // list has no blank entry.
            cbDepartamento.SelectedIndex = -1;
        }
        /// <summary>
        /// Atualiza Lista de Imagens.
        /// </summary>
        /// <param name="cbImagem">ComboBox a serem Informados Dados.</param>
        protected void AtualizaListaImagem(ComboBox cbImagem) {
            // Busca Lista de Paginas.
            ImagemNegocio ImgNeg = new ImagemNegocio(InformacoesMGV.LojaLogada.CodigoInt);
            // Each call builds a new list, so the three image combos never share one list or its
            // selection position.
            List<AbstractTO> ListaDados = ImgNeg.SelecionaTOsItem();
            // Cria TO Vazio
            VazioTO ToVazio = new VazioTO(String.Empty);
            // The blank entry at index 0 is the no-image choice, and txtImagem_Leave never matches
            // it.
            ListaDados.Insert(0, ToVazio);
            //  Adiciona na Combo.
            cbImagem.DisplayMember = "DescricaoTO";
            cbImagem.ValueMember = "Codigo";
            cbImagem.DataSource = ListaDados;
            // Starts with nothing selected, not even the blank entry.
            cbImagem.SelectedIndex = -1;
        }
        /// <summary>
        /// Mostra Imagem no PictureBox Informado Conforme Codigo Informado.
        /// </summary>
        /// <param name="idImagem">Codigo da Imagem Correspondente.</param>
        /// <param name="pbImage">PictureBox que Receberá a Imagem Correspondente.</param>
        protected void MostrarImagem(Int32 idImagem, PictureBox pbImage) {
            // Cria Objetos para Gerenciar Informações
            ImagemNegocio imgNeg = new ImagemNegocio(InformacoesMGV.LojaLogada.CodigoInt);
            ImagemTO ImgTO = new ImagemTO();

            try {
                // Carrega Imagem.
                ImgTO = imgNeg.SelecionaPorCodigo(idImagem, true);
                // Verifica Se Imagem Nula
                if (ImgTO != null) {
                    // The stream is not closed, because an Image made by FromStream needs its
                    // stream for as long as the image is used.
                    Image imagem = Image.FromStream(new MemoryStream(ImgTO.Imagem));
                    Image imagemAnterior = pbImage.Image;
                    pbImage.Image = imagem;
                    if (imagemAnterior != null) {
                        imagemAnterior.Dispose();
                    }
                } else {
                    // When there is no image for that code, the box is left empty.
                    LimparImagem(pbImage);
                }
            } catch (Exception ex) {
                throw ex;
            }
        }
        /// <summary>
        /// Limpa o PictureBox Informado.
        /// </summary>
        /// <param name="pbImage">PictureBox que Sofrerá Limpeza.</param>
        protected void LimparImagem(PictureBox pbImage) {
            Image imagemAnterior = pbImage.Image;
            pbImage.Image = null;
            if (imagemAnterior != null) {
                imagemAnterior.Dispose();
            }
        }
        /// <summary>
        /// Exibe um Formulário do Sistema.
        /// </summary>
        /// <typeparam name="T">Parâmetro que Recebefomulário a Ser Aberto.</typeparam>
        /// <param name="CodigoAberturaTela">Parâmetro que Recebe Codigo da Página a ser Selecionada o Registro ao Abrir Tela.</param>
        protected void ExibirFormulario<T>(String CodigoAberturaTela) where T : Form {
            Type formType = typeof(T);
            String nomeForm = formType.FullName;
            // T needs a public parameterless constructor for CreateInstance.
            Form formulario = (Form)formType.Assembly.CreateInstance(nomeForm);

            // Only frManutencao forms that are not frManutencaoEspecifico get the code to open on.
            if (formulario is Base.frManutencao && !(formulario is Base.frManutencaoEspecifico)) {
                (formulario as Base.frManutencao).CodigoPesquisaAberturaTela = CodigoAberturaTela;
            }
            // ShowDialog throws on a disposed form, so a form that disposed itself while being
            // built is skipped. ShowDialog blocks until the form closes.
            if (!formulario.IsDisposed) {
                formulario.ShowDialog();
                formulario.Dispose();
            }
        }
        protected void HabilitarCadastroImagem(Panel pnlCadImage) {
            // The feature is checked once per call, so a change to it shows only on the next
            // Inicializar.
            pnlCadImage.Visible = FuncionalidadesSistemaNegocio
                .FuncionalidadeAtiva(CadastrosSistemaEnum.Imagem);
        }
        /// <summary>
        /// Atualiza Combo e Preenche Valor Anterior Passado.
        /// </summary>
        /// <param name="cbImagem">ComboBox que Sofrerá Alterações.</param>
        protected void AtualizaEPreecheValorAnterior(ComboBox cbImagem) {
            // Armazena Codigo Pagina Antes da Alteração
            String ImagemAntes = cbImagem.SelectedValue + String.Empty;
            // Chama Método para Atualização de ComboBox da Página Correspondente.
            AtualizaListaImagem(cbImagem);
            // Preenche Novamente Código da Página.
            cbImagem.SelectedValue = ImagemAntes;
        }
    }
}
