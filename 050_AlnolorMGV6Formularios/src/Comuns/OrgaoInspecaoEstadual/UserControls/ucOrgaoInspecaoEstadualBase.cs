/*
 * Provides shared helpers for the state inspection tab controls. These bind combo boxes to the
 * department and image lists of the logged-in store and read and write nullable integer codes
 * through those combos. They also show stored image bytes in a picture box, open a form modally
 * and set the image panel's visibility from a system feature. Derived controls call these helpers
 * from their own initialization and event handlers.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Alnolor.MGV6.Comuns;
using Alnolor.MGV6.Comuns.TOs;
using Alnolor.MGV6.Comuns.Utils;
using Alnolor.MGV6.Comuns.Enums;
using Alnolor.MGV6.Comuns.Parametros;
using Alnolor.MGV6.Negocio.Persistencia;
using Alnolor.MGV6.Negocio.Persistencia.Bancos;
using System.Data.SqlClient;
using Alnolor.MGV6.Formularios.Controles;
using Alnolor.MGV6.Comuns.Atributos;
using Alnolor.MGV6.Comuns.Sistema;
using Alnolor.MGV6.Formularios.Base;
using System.IO;
using Alnolor.MGV6.Formularios.Comuns.Configuracao;

namespace Alnolor.MGV6.Formularios.Comuns.OrgaoInspecaoEstadual.UserControls
{
    public partial class ucOrgaoInspecaoEstadualBase : UserControl
    {
        public ucOrgaoInspecaoEstadualBase()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Null leaves the current selection unchanged; a value is assigned in its string form.
        /// </summary>
        protected void PrencherValorCombo(ValidacaoComboBox cbImagem, int? value)
        {        
            if (value.HasValue) cbImagem.SelectedValue = value.ToString();
        }

        protected void PrencherTextBoxImage(TextBox txtImagem, int? value)
        {
            if (value.HasValue) txtImagem.Text = value.ToString();
        }

        /// <summary>
        /// Returns null when nothing is selected or the value is empty; otherwise the value is
        /// converted to int, so "15" gives 15.
        /// </summary>
        protected int? ObterValorCombo(ComboBox cdImagem)
        {
            return ((cdImagem.SelectedValue != null) && (cdImagem.SelectedValue.ToString() != string.Empty)) ? (int?)Convert.ToInt32(cdImagem.SelectedValue) : null;
        }

        protected void AtualizaListaDepartamento(ValidacaoComboBox cbDepartamento)
        {
            DepartamentoNegocio DepartamentoNegocio = new DepartamentoNegocio(InformacoesMGV.LojaLogada.CodigoInt);
            List<AbstractTO> listaDepartamentos = DepartamentoNegocio.SelecionaTOs();

            List<DepartamentoTO> listaDepartamentosTO = new List<DepartamentoTO>();
            // The foreach casts each entry to DepartamentoTO.
            foreach (DepartamentoTO DepartamentoTO in listaDepartamentos) listaDepartamentosTO.Add(DepartamentoTO);

            cbDepartamento.DisplayMember = "DescricaoCombo";
            cbDepartamento.ValueMember = "Codigo";
            cbDepartamento.DataSource = listaDepartamentosTO;
            // After binding, -1 resets the combo so that nothing is selected.
            cbDepartamento.SelectedIndex = -1;
        }

        protected void AtualizaListaImagem(ComboBox cbImagem)
        {
            ImagemNegocio ImagemNegocio = new ImagemNegocio(InformacoesMGV.LojaLogada.CodigoInt);
            List<AbstractTO> listaImagens = ImagemNegocio.SelecionaTOsItem();

            VazioTO item = new VazioTO(string.Empty);
            // The blank VazioTO at index 0 lets the user choose no image, and txtImagem_Leave
            // relies on it being at that index.
            listaImagens.Insert(0, item);

            cbImagem.DisplayMember = "DescricaoTO";
            cbImagem.ValueMember = "Codigo";
            cbImagem.DataSource = listaImagens;
            cbImagem.SelectedIndex = -1;
        }

        protected void MostrarImagem(int idImagem, PictureBox pbImage)
        {
            ImagemNegocio ImagemNegocio = new ImagemNegocio(InformacoesMGV.LojaLogada.CodigoInt);
            MemoryStream ms;

            ImagemTO Imagem = new ImagemTO();
            try
            {
                Imagem = ImagemNegocio.SelecionaPorCodigo(idImagem, true);

                if (Imagem != null)
                {
                    // The stream is left open because an image created with Image.FromStream needs
                    // its stream for as long as the image is in use.
                    ms = new System.IO.MemoryStream(Imagem.Imagem);
                    System.Drawing.Image img = System.Drawing.Image.FromStream(ms);
                    // The new image is assigned before the old one is disposed, so the picture box
                    // never holds a disposed image.
                    System.Drawing.Image imgAnterior = pbImage.Image;
                    pbImage.Image = img;
                    if (imgAnterior != null) imgAnterior.Dispose();
                }
                else
                {
                    LimparImagem(pbImage);
                }

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        protected void LimparImagem(PictureBox pbImage)
        {
            // Detaches the image first and only then disposes it, in the same order as
            // MostrarImagem.
            System.Drawing.Image imgAnterior = pbImage.Image;
            pbImage.Image = null;
            if (imgAnterior != null) imgAnterior.Dispose();
        }

        protected void ExibirFormulario<T>(string CodigoAberturaTela) where T : Form
        {
            Type obj = typeof(T);
            string nomeClasse = obj.FullName;
            // The form is created by reflection from T's own assembly, so T needs a public
            // parameterless constructor.
            Form frAbrir = (Form)obj.Assembly.CreateInstance(nomeClasse);

            // Only frManutencao forms that are not frManutencaoEspecifico receive the opening
            // code.
            if ((frAbrir is frManutencao) && !(frAbrir is frManutencaoEspecifico))
                (frAbrir as frManutencao).CodigoPesquisaAberturaTela = CodigoAberturaTela;

            // A form that is already disposed when constructed is not shown. Dispose is called
            // afterwards because a form closed after ShowDialog is not disposed automatically.
            if (!frAbrir.IsDisposed) frAbrir.ShowDialog();
            frAbrir.Dispose();
        }

        protected void HabilitarCadastroImagem(Panel pnlCadImage)
        {
            // The panel is visible only while the AreasDestino feature is active.
            pnlCadImage.Visible = FuncionalidadesSistemaNegocio.FuncionalidadeAtiva(CadastrosSistemaEnum.AreasDestino);
        }

        protected void AtualizaEPreecheValorAnterior(ComboBox cbImagem)
        {
            // The previous value is saved as text, with null becoming "", before rebinding clears
            // the selection; it is then restored by value.
            string valorAnterior = cbImagem.SelectedValue + string.Empty;
            AtualizaListaImagem(cbImagem);
            cbImagem.SelectedValue = valorAnterior;
        }
    }
}
