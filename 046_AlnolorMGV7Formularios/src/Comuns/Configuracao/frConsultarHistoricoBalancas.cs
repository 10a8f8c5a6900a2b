/*
 * Lists the scale communication history of the logged store in a read-only grid, limited to the
 * number of records in edQtde (500 by default, range 1 to 9999999). The Load event and the Aplicar
 * button both rebuild the grid from scratch through PreparaDataGrid. A double-click reads the
 * request code from the first cell of the selected row and opens a modal detail form. Limpar is
 * enabled only with the clear-history permission; it deletes the history after a confirmation and
 * then reloads the grid.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Formularios.Base;
using Alnolor.MGV7.Negocio.Persistencia;
using Alnolor.MGV7.Comuns;

namespace Alnolor.MGV7.Formularios.Comuns.Configuracao
{
    public partial class frConsultarHistoricoBalancas : frManutencaoEspecifico
    {

        public frConsultarHistoricoBalancas()
        {
            InitializeComponent();
            // The inherited save and cancel buttons are hidden because this form only displays and
            // clears data.
            btnSalvar.Visible = false;
            btnCancelar.Visible = false;
            btnLimpar.Enabled = Negocio.FuncoesAcesso.TemPermisao(TipoAcessoEnum.ComunicacaoLimparHistorico);
        }

        private void PreparaDataGrid()
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;

                using (ConsultaHistoricoBalancaNegocio consultaHistoricoBalancaNegocio = new ConsultaHistoricoBalancaNegocio(InformacoesMGV.LojaLogada.CodigoInt))
                {
                    // The last argument caps how many records are returned; the two nulls are
                    // passed through unchanged to the business call.
                    List<HistoricoComunicacaoTO> listaHistoricoComunicacao = consultaHistoricoBalancaNegocio.ConsultaHistorico(null, null, (int)edQtde.Value);

                    System.Data.DataTable dtTable = new System.Data.DataTable();
                    // Column headers are translated tags, but PreencheDataGrid fills cells by
                    // index, so the order of these six Add calls must match its dRow[0] to dRow[5]
                    // assignments.
                    dtTable.Columns.Add(TraducaoAlnolor.TraduzTagCache("43001"), typeof(string));
                    dtTable.Columns.Add(TraducaoAlnolor.TraduzTagCache("43002"), typeof(string));
                    dtTable.Columns.Add(TraducaoAlnolor.TraduzTagCache("43003"), typeof(string));
                    // Both dates are typed DateTime, so the grid sorts and formats them as dates
                    // rather than as text.
                    dtTable.Columns.Add(TraducaoAlnolor.TraduzTagCache("43004"), typeof(DateTime));
                    dtTable.Columns.Add(TraducaoAlnolor.TraduzTagCache("43005"), typeof(DateTime));
                    dtTable.Columns.Add(TraducaoAlnolor.TraduzTagCache("43006"), typeof(string));

                    dtTable = PreencheDataGrid(listaHistoricoComunicacao, dtTable);

                    // A new table replaces the previous data source on each reload, so no old rows
                    // are kept.
                    dgvHistoricoBalancas.DataSource = dtTable;
                    // Selection is cleared so that no row looks selected until the user clicks
                    // one.
                    dgvHistoricoBalancas.ClearSelection();
                }
            }
            catch (Exception ex)
            {
                // A failure is logged with the form type, method name and current user, then
                // passed to the inherited TrataException. The finally block restores the cursor in
                // every case.
                LoggerApp.GeraLog(Componentes.Logger.CategoriaLogAplicacao.Erro, ex, GetType().ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                TrataException(ex);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }

        }

        private DataTable PreencheDataGrid(List<HistoricoComunicacaoTO> listaHistoricoComunicacao, DataTable dataTable)
        {
            // Only the foreach loop falls under this using block, so this business object serves
            // the code-to-text lookups and is disposed once all rows are built.
            using (ConsultaHistoricoBalancaNegocio confComuHisBalanNegocio = new ConsultaHistoricoBalancaNegocio(InformacoesMGV.LojaLogada.CodigoInt))
            foreach (HistoricoComunicacaoTO historicoComunicacaoTO in listaHistoricoComunicacao)
            {
                DataRow dRow = dataTable.NewRow();

                // The integer codes are cast to enums for the lookups. The state text uses both
                // the state and the request code.
                string tipo = confComuHisBalanNegocio.RecuperaTipoComunicacao((TipoConfiguracaoComunicacaoEnum)historicoComunicacaoTO.TipoComunicacao);
                string cfg = confComuHisBalanNegocio.RecuperaConfiguracaoComunicacao((TipoEnvioEnum)historicoComunicacaoTO.ConfiguracaoComunicacao);
                string estado = confComuHisBalanNegocio.RecuperaEstadoSolicitacao(historicoComunicacaoTO.EstadoSolicitacao, historicoComunicacaoTO.CodigoSolicitacao);
                // Column 0 holds the request code that the double-click handler converts back with
                // Convert.ToInt32.
                dRow[0] = historicoComunicacaoTO.CodigoSolicitacao;
                dRow[1] = tipo;
                dRow[2] = cfg;
                dRow[3] = historicoComunicacaoTO.DataSolicitacao;
                dRow[4] = historicoComunicacaoTO.DataProcessamento;
                dRow[5] = estado;

                dataTable.Rows.Add(dRow);


            }
            // The footer count is the size of the returned list, which equals the number of rows
            // added, at most edQtde.
            lblQtdeReg.Text = listaHistoricoComunicacao.Count.ToString();
            return dataTable;
        }

        private void dgvHistoricoBalancas_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                if (dgvHistoricoBalancas.SelectedRows != null && dgvHistoricoBalancas.SelectedRows.Count > 0)
                {
                    using (ConsultaHistoricoBalancaNegocio confComuHisBalanNegocio = new ConsultaHistoricoBalancaNegocio(InformacoesMGV.LojaLogada.CodigoInt))
                    {
                        HistoricoComunicacaoTO histo = new HistoricoComunicacaoTO();
                        // Only CodigoSolicitacao is set, since it is the only value needed to
                        // query the details. MultiSelect is off, so SelectedRows[0] is the single
                        // selected row.
                        histo.CodigoSolicitacao = Convert.ToInt32(dgvHistoricoBalancas.SelectedRows[0].Cells[0].Value);

                        List<DetalhesHistoricoComunicacaoTO> lstDetalheHistCom = confComuHisBalanNegocio.ConsultaDetalhesHistorico(histo);
                        frConsultarDetalhesHistoricoBalancas frmDetalheHistBalanca = new frConsultarDetalhesHistoricoBalancas(lstDetalheHistCom);
                        // The detail form is modal, so this handler waits until it is closed.
                        frmDetalheHistBalanca.ShowDialog();
                    }
                }
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(Componentes.Logger.CategoriaLogAplicacao.Erro, ex, GetType().ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                TrataException(ex);
            } 
        }

        private void btnLimpar_Click(object sender, EventArgs e)
        {
            try
            {
                ConfiguracaoComunicacaoNegocio confComuNegocio = new ConfiguracaoComunicacaoNegocio(InformacoesMGV.LojaLogada.CodigoInt);

                if (DialogResult.OK == MessageBox.Show(this, TraducaoAlnolor.TraduzTagCache("43021"), TraducaoAlnolor.TraduzTagCache("43020"), MessageBoxButtons.OKCancel, MessageBoxIcon.Question))
                {
                    // The grid is reloaded only when the delete reports success; cancelling the
                    // dialog leaves everything unchanged.
                    if (confComuNegocio.ExcluiPorBalanca(null))
                        PreparaDataGrid();
                }
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(Componentes.Logger.CategoriaLogAplicacao.Erro, ex, GetType().ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                TrataException(ex);
            }
        }

        private void frConsultarHistoricoBalancas_Load(object sender, EventArgs e)
        {
            PreparaDataGrid();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // The grid is rebuilt so that a new value in edQtde takes effect.
            PreparaDataGrid();
        }


    }
}
