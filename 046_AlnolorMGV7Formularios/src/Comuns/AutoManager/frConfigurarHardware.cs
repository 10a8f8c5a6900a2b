/*
 * Lets the user pick a scale type from a combo box, shows its four AutoManager hardware values in
 * text boxes, and writes edits back through the TipoBalancaNegocio object set up in the designer.
 * On load the form is translated and the combo is bound to the scale types. Changing the selection
 * calls SelecionaPorCodigo, and the OnDadoAtualizado handler copies the loaded record into the
 * text boxes and caches its RAM, sound card and communication lists. Saving validates the fields,
 * puts the cached lists and the edited text back on the business object, then calls Salva.
 * Cancelling reloads the selected code.
 */
#region Código gerado pelo assistente

using System;
using System.Windows.Forms;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Formularios.Base;
using Alnolor.MGV7.Formularios.Controles;
using Alnolor.MGV7.Negocio;
using Alnolor.MGV7.Negocio.Persistencia;

#endregion

namespace Alnolor.MGV7.Formularios.Comuns.AutoManager
{
    public partial class frConfigurarHardware : frManutencaoEspecifico
    {
        private OpenFileDialog FOfdArquivo;
        private ErrorProvider FProvedorErros;
        private ValidacaoComboBox cbTipoBalanca;
        private Label label2;
        private TipoBalancaNegocio FTipoBalancaNegocio;

        /// <summary>
        /// These three lists hold whatever the latest OnDadoAtualizado loaded and stay null until
        /// it runs. The save handler hands them back unchanged, because this form shows and edits
        /// none of them.
        /// </summary>
        private System.Collections.Generic.List<RamTipoBalancaTO> FListaRAMsTipoBalanca = null;
        private System.Collections.Generic.List<CartaoSomTipoBalancaTO> FListaCartoesSomTipoBalanca = null;
        private System.Collections.Generic.List<MeioComunicacaoTO> FListaMeiosComTipoBalanca = null;
        private Label label5;
        private Label label4;
        private Label label3;
        private Label label1;
        private ValidacaoTextBox txtTipoInformativa;
        private ValidacaoTextBox txtModeloTerminal;
        private ValidacaoTextBox txtTipoHardware;
        private ValidacaoTextBox txtCodigoHardware;
        #region Construtor

        public frConfigurarHardware()
        {
            InitializeComponent();
        }

        #endregion

        #region Métodos Privados

        private void LimpaCampos()
        {
            
        }

        #endregion

        #region Eventos

        /// <summary>
        /// Only column index 5 is checked. A value Int32.Parse cannot read, such as "1a" or an
        /// empty cell, cancels the edit so the cell keeps focus, and message tag 130406 is shown;
        /// "12" passes.
        /// </summary>
        private void gvAplicacoesAlnolor_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            if (e.ColumnIndex == 5)
            {
                try
                {
                    Int32.Parse(e.FormattedValue.ToString());
                }
                catch (Exception)
                {
                    e.Cancel = true;
                    Alnolor.MGV7.Formularios.Controles.CustomMessageBox.Erro(this, 130406);
                }
            }
        }

        /// <summary>
        /// Event handler.
        /// </summary>
        private void frConfigurarHardware_Load(object sender, EventArgs e)
        {
            TraducaoAlnolor.ObtemInstancia().RealizaTraducao(this);
            CarregarCombo();
        }

        private void CarregarCombo()
        {
            // DisplayMember and ValueMember are set before DataSource, so when binding selects the
            // first item and raises SelectedIndexChanged, SelectedValue already gives the Codigo.
            System.Collections.Generic.IEnumerable<AbstractTO> tiposBalancas = FTipoBalancaNegocio.SelecionaTiposDeBalancaPorIdiomaDefault(false);

            cbTipoBalanca.DisplayMember = "DescricaoTO";
            cbTipoBalanca.ValueMember = "Codigo";
            cbTipoBalanca.DataSource = tiposBalancas;
        }

        /// <summary>
        /// Event handler.
        /// </summary>
        private void cbTipoBalanca_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A null SelectedValue (NullReferenceException from ToString) or a value that is not
            // an integer (FormatException) is ignored, and the text boxes keep their previous
            // contents. Any other exception goes to TrataException.
            try
            {             
                FTipoBalancaNegocio.SelecionaPorCodigo(Int32.Parse(cbTipoBalanca.SelectedValue.ToString()), true, true);
			}
            catch (FormatException)
            {
            }
            catch (NullReferenceException)
            {
            }
            catch (Exception ex)
            {
                TrataException(ex);
                
            }
        }

        /// <summary>
        /// Event handler.
        /// </summary>
        private void FTipoBalancaNegocio_OnDadoAtualizado(object sender, EventArgs e)
        {
            try
            {
                // The stored values are copied as they are; the integer informative type becomes
                // text, so 3 is shown as "3".
                txtCodigoHardware.Text = FTipoBalancaNegocio.FTipoBalancaTO.CodigoDoHardwareAutoManager;
                txtTipoHardware.Text = FTipoBalancaNegocio.FTipoBalancaTO.CodigoTipoHardwareAutoManager;
                txtModeloTerminal.Text = FTipoBalancaNegocio.FTipoBalancaTO.ModeloTerminalAutoManager;
                txtTipoInformativa.Text = FTipoBalancaNegocio.FTipoBalancaTO.ValorTipoInformativaAutoManager.ToString();

                //Carrega as informações das RAMs
                Negocio.Persistencia.RAMsTipoBalancaNegocio ramsNeg = new Negocio.Persistencia.RAMsTipoBalancaNegocio(InformacoesMGV.LojaLogada.CodigoInt);
                // The RAM and sound card lists are fetched by the type code, with business objects
                // built for the logged-in store's code, and replace the cached lists. Any failure
                // is logged with this method's name and the current user, then passed to
                // TrataException.
                FListaRAMsTipoBalanca = ramsNeg.SelecionaPorCodTipoBalanca(Convert.ToInt32(FTipoBalancaNegocio.FTipoBalancaTO.Codigo));

                //Carregar informações dos cartões de som
                Negocio.Persistencia.CartaoSomTipoBalancaNegocio cartaoSomNeg = new Negocio.Persistencia.CartaoSomTipoBalancaNegocio(InformacoesMGV.LojaLogada.CodigoInt);
                FListaCartoesSomTipoBalanca = cartaoSomNeg.SelecionaPorCodTipoBalanca(Convert.ToInt32(FTipoBalancaNegocio.FTipoBalancaTO.Codigo));

                //Carregar informações dos meios de comunicação
                FListaMeiosComTipoBalanca = FTipoBalancaNegocio.FTipoBalancaTO.ListaMeioComunicacaoTipoBal;
            }
            catch (Exception ex)
            {
                Alnolor.MGV7.Comuns.LoggerApp.GeraLog(
                   Alnolor.Componentes.Logger.CategoriaLogAplicacao.Error,
                   ex,
                   GetType().ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name,
                   InformacoesMGV.CodigoUsuarioCorrente,
                   null);

                TrataException(ex);
            }
        }

        /// <summary>
        /// Event handler.
        /// </summary>
        private void frConfigurarHardware_OnCancelar(object sender, EventArgs e)
        {
            try
            {
                // The record for the selected code is read again, dropping unsaved edits. Unlike
                // the selection handler, a null selection or bad code here reaches TrataException.
                FTipoBalancaNegocio.SelecionaPorCodigo(Int32.Parse(cbTipoBalanca.SelectedValue.ToString()), true, true);
            }
            catch (Exception ex)
            {
                TrataException(ex);
                
            }            
        }

        private void frConfigurarHardware_OnSalvar(object sender, EventArgs e)
        {
            TraducaoAlnolor idiomaTO = TraducaoAlnolor.ObtemInstancia();

            // Markers from an earlier attempt are cleared first, so only problems found in this
            // attempt stay visible.
            FProvedorErros.Clear();

            if (!ValidaDados())
                return;

            // The text boxes accept an empty value (their pattern allows ^$ and none is required),
            // so emptiness is caught here. Only the first empty field in order gets message
            // 130423; if both the code and the model are empty, only the code is marked, and
            // nothing is saved.
            if (txtCodigoHardware.Text == "")
            {
                FProvedorErros.SetError(txtCodigoHardware, idiomaTO.TraduzTag(130423));
            }
            else if (txtTipoHardware.Text == "")
            {
                FProvedorErros.SetError(txtTipoHardware, idiomaTO.TraduzTag(130423));
            }
            else if (txtModeloTerminal.Text == "")
            {
                FProvedorErros.SetError(txtModeloTerminal, idiomaTO.TraduzTag(130423));
            }
            else if (txtTipoInformativa.Text == "")
            {
                FProvedorErros.SetError(txtTipoInformativa, idiomaTO.TraduzTag(130423));
            }
            else
            {
                //Verifica se o campo TipoInformativa é numérico.
                try
                {
                    // Each field allows at most 8 characters, so a value of all digits, at most
                    // "99999999", always fits an Int32. Text such as "1.5" or "abc" gets message
                    // 130424 and stops the save.
                    Int32.Parse(txtTipoInformativa.Text);
                }
                catch (Exception)
                {
                    FProvedorErros.SetError(txtTipoInformativa, idiomaTO.TraduzTag(130424));
                    return;
                }			

                FTipoBalancaNegocio.NovoRegistro = false;

                // Balança - Memória
                FTipoBalancaNegocio.FListaRAMsTipoBalanca = FListaRAMsTipoBalanca;

                // Balança - Cartão de Som
                FTipoBalancaNegocio.FListaCartoesSomTipoBalanca = FListaCartoesSomTipoBalanca;

                // Balança - Meios de comunicação
                FTipoBalancaNegocio.FTipoBalancaTO.ListaMeioComunicacaoTipoBal = FListaMeiosComTipoBalanca;

                // The edited values go on the same TO that OnDadoAtualizado read, so Salva writes
                // them into the record that was selected.
                FTipoBalancaNegocio.FTipoBalancaTO.CodigoDoHardwareAutoManager = txtCodigoHardware.Text;
                FTipoBalancaNegocio.FTipoBalancaTO.CodigoTipoHardwareAutoManager = txtTipoHardware.Text;
                FTipoBalancaNegocio.FTipoBalancaTO.ModeloTerminalAutoManager = txtModeloTerminal.Text;
                // This parse cannot throw, because the same text already passed the numeric check
                // above.
                FTipoBalancaNegocio.FTipoBalancaTO.ValorTipoInformativaAutoManager = Int32.Parse(txtTipoInformativa.Text);

                FTipoBalancaNegocio.Salva();
            }
            return;
        }
        #endregion

    }
}
