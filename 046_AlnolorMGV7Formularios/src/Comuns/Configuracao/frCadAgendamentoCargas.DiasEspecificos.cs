/*
 * Drives part of the load-scheduling maintenance form. On load it shows each option panel
 * according to whether its system feature is active. Choosing the specific-days period reveals a
 * button that opens a borderless drop-down form for picking dates. When that drop-down loses
 * focus, its chosen days and date range are copied back into the form's fields. The record is put
 * into editing state only if something changed. The drop-down is released, and its handler
 * detached, when the form is disposed.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using System;
using System.Drawing;
using System.Windows.Forms;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Formularios.Base;
using Alnolor.MGV7.Formularios.Controles;
using Alnolor.MGV7.Negocio;
using Alnolor.MGV7.Negocio.Persistencia;

namespace Alnolor.MGV7.Formularios.Comuns.Configuracao
{
    public partial class frCadAgendamentoCargas : frManutencao
    {
        private void frCadAgendamentoCargas_Load(object sender, EventArgs e)
        {
            TiraTabStop(gbOpcoesTrasmissao);

            // Each panel is visible only when the matching feature is reported active by
            // FuncionalidadesSistemaNegocio.
            pCampoExtra1.Visible = FuncionalidadesSistemaNegocio.
                FuncionalidadeAtiva(CadastrosSistemaEnum.CampoExtra1);
            pCampoExtra2.Visible = FuncionalidadesSistemaNegocio.
                FuncionalidadeAtiva(CadastrosSistemaEnum.CampoExtra2);
            pCampoExtra3.Visible = FuncionalidadesSistemaNegocio.
                FuncionalidadeAtiva(CadastrosSistemaEnum.CampoExtra3);
            pCampoExtra4.Visible = FuncionalidadesSistemaNegocio.
                FuncionalidadeAtiva(CadastrosSistemaEnum.CampoExtra4);
            pFornecedor.Visible = FuncionalidadesSistemaNegocio.
                FuncionalidadeAtiva(CadastrosSistemaEnum.Fornecedor);
            pFracionador.Visible = FuncionalidadesSistemaNegocio.
                FuncionalidadeAtiva(CadastrosSistemaEnum.Fracionador);
            pConservacao.Visible = FuncionalidadesSistemaNegocio.
                FuncionalidadeAtiva(CadastrosSistemaEnum.Conservacao);
            pImagem.Visible = FuncionalidadesSistemaNegocio.
                FuncionalidadeAtiva(CadastrosSistemaEnum.Imagem);
            // The clear-image panel has no feature of its own and simply follows the image panel.
            pLimparImagem.Visible = pImagem.Visible;
            pTextoGenerico.Visible = FuncionalidadesSistemaNegocio.
                FuncionalidadeAtiva(CadastrosSistemaEnum.TextoGenerico);
            pTara.Visible = FuncionalidadesSistemaNegocio.
                FuncionalidadeAtiva(CadastrosSistemaEnum.Tara);
            pSom.Visible = FuncionalidadesSistemaNegocio.
                FuncionalidadeAtiva(CadastrosSistemaEnum.Som);
            pInformacaoExtra.Visible = FuncionalidadesSistemaNegocio.
                FuncionalidadeAtiva(CadastrosSistemaEnum.InformacaoExtra);
            pInformacaoNutricional.Visible = FuncionalidadesSistemaNegocio.
                FuncionalidadeAtiva(CadastrosSistemaEnum.InformacaoNutricional);
            pTeclado.Visible = FuncionalidadesSistemaNegocio.
                FuncionalidadeAtiva(CadastrosSistemaEnum.Teclado);
            pMensagem.Visible = FuncionalidadesSistemaNegocio.
                FuncionalidadeAtiva(CadastrosSistemaEnum.MensagemPublicitaria);
            pMidia.Visible = FuncionalidadesSistemaNegocio.
                FuncionalidadeAtiva(CadastrosSistemaEnum.Midias);
            // Shifts the exit button up by 35 pixels, once per load.
            navGeral.btnSair.Top = navGeral.btnSair.Top - 35;
        }

        private void cbSelecionaTodosCompleto_CheckedChanged(object sender, EventArgs e)
        {
            // The checkbox works like a push button. Setting Checked back to false raises this
            // event again, but the if skips that second call, so it does not recurse.
            if (cbSelecionaTodosCompleto.Checked)
            {
                this.SelecionaTodosCompleto();
                cbSelecionaTodosCompleto.Checked = false;
            }
        }

        private void rbPeriodoDiasEspecificos_CheckedChanged(object sender, EventArgs e)
        {
            // The navigator enters insert/edit state whether the radio is being checked or
            // unchecked. Only the checked case changes the schedule type, while the button's
            // visibility tracks both.
            navGeral.EstadoInsercaoEdicao();

            if (rbPeriodoDiasEspecificos.Checked)
            {
                FAgendamentoNegocio.TipoAgendamento = EnumTipoAgendamento.DiasEspecificos;
            }
            btnSelecionarDias.Visible = rbPeriodoDiasEspecificos.Checked;
        }

        private void btnSelecionarDias_Click(object sender, EventArgs e)
        {
            // The drop-down is built anew with the current record's days, and the previous one
            // is released.
            if (dropDownForm != null)
            {
                dropDownForm.Deactivate -= DropDownForm_Deactivate;
                dropDownForm.Dispose();
            }
            // Passes the current date range and selected days, so the drop-down opens showing the
            // record's present choice.
            dropDownForm = new frSelecionarDiasEspecificos(dataInicial, dataFinal, diasEspecificosSelecionados);
            dropDownForm.FormBorderStyle = FormBorderStyle.None;
            dropDownForm.StartPosition = FormStartPosition.Manual;
            dropDownForm.ShowInTaskbar = false;

            // Removing the handler before adding it ensures this form holds exactly one Deactivate
            // subscription.
            dropDownForm.Deactivate -= DropDownForm_Deactivate;
            dropDownForm.Deactivate += DropDownForm_Deactivate;

            if (!dropDownForm.Visible)
            {
                // The point (0, Height) is the button's bottom-left corner, so the drop-down opens
                // directly under the button, aligned with its left edge.
                Point location = btnSelecionarDias.PointToScreen(new Point(0, btnSelecionarDias.Height));
                dropDownForm.Location = location;
                dropDownForm.Show();
                dropDownForm.BringToFront();
            }
            else
            {
                dropDownForm.Hide(); // Fecha se já estiver aberto
            }
        }

        /// <summary>
        /// Releases the drop-down and sets the field to null, so later disposal paths skip it, then
        /// calls the base Dispose.
        /// </summary>
        public void Dispose()
        {
            if (dropDownForm != null)
            {
                dropDownForm.Deactivate -= DropDownForm_Deactivate;
                dropDownForm.Dispose();
                dropDownForm = null;
            }

            base.Dispose();
        }

        /// <summary>
        /// Runs when the drop-down loses activation, such as when the user clicks back on this
        /// form. The fields are read back at that moment, not when the drop-down closes.
        /// </summary>
        private void DropDownForm_Deactivate(object sender, EventArgs e)
        {
            diasEspecificosSelecionados = dropDownForm.DiasSelecionados;
            dataInicial = dropDownForm.DataInicial;
            dataFinal = dropDownForm.DataFinal;

            // Only a real change marks the record as being edited; opening and leaving the
            // drop-down untouched does not.
            if (dropDownForm.Alterado)
            {
                navGeral.EstadoInsercaoEdicao();
            }

            // The drop-down is hidden rather than disposed. It stays alive until the next button
            // click or until this form is disposed.
            dropDownForm.Hide();
        }

        protected override void Dispose(bool disposing)
        {
            // Other managed objects are touched only when disposing is true, because the finalizer
            // path must not access them.
            if (disposing && dropDownForm != null)
            {
                dropDownForm.Deactivate -= DropDownForm_Deactivate;
                dropDownForm.Dispose();
                dropDownForm = null;
            }
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
