/*
 * Shows a read-only grid of the scale communication-history details that the caller passes in,
 * with three columns whose headings come from translated tags. The constructor hides the save and
 * cancel buttons, builds the table and fills it through PreencheDataGrid. For each entry,
 * PreencheDataGrid queries the department codes linked to the scale code that
 * RecuperarCodigoBalancaMGVIII maps. On Load the grid selection is cleared, and OK only closes the
 * form.
 */
using System;
using System.Data;
using System.Collections.Generic;

using Alnolor.MGV7.Comuns;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Negocio.Persistencia;
using Alnolor.MGV7.Comuns.TOs;

namespace Alnolor.MGV7.Formularios.Comuns
{
    public partial class frConsultarDetalhesHistoricoBalancas : Alnolor.MGV7.Formularios.Base.frManutencaoEspecifico
    {
        private TraducaoAlnolor FTradutor = TraducaoAlnolor.ObtemInstancia();
        
        public frConsultarDetalhesHistoricoBalancas(List<DetalhesHistoricoComunicacaoTO> listaDetalhesHistoricoComunicacao)
        {
            InitializeComponent();

            btnSalvar.Visible = false;
            btnCancelar.Visible = false;

            DataTable dtgrid = new DataTable();
            dtgrid.Columns.Add(FTradutor.TraduzTag("43015"), typeof(string));
            dtgrid.Columns.Add(FTradutor.TraduzTag("43016"), typeof(string));
            dtgrid.Columns.Add(FTradutor.TraduzTag("43017"), typeof(string));

            // PreencheDataGrid writes cells by position (linha[0], [1], [2]), so the column order
            // above must match those indexes.
            dtgrid  = this.PreencheDataGrid(listaDetalhesHistoricoComunicacao,dtgrid);
            this.dgvDetalhesHistorico.DataSource = dtgrid;
        }
        

        private DataTable PreencheDataGrid(List<DetalhesHistoricoComunicacaoTO> listaDetalhesHistoricoComunicacao, DataTable dataTable)
        {
            foreach (DetalhesHistoricoComunicacaoTO detalhes in listaDetalhesHistoricoComunicacao)
            {
                DataRow linha = dataTable.NewRow();
                // A new business object and a new query are created for every entry, even when the
                // entry already carries a department.
                DepartamentoNegocio _departamentoNegocio = new DepartamentoNegocio(InformacoesMGV.LojaLogada.CodigoInt);
                List<int> codigosDeptRelacionados = _departamentoNegocio.ConsultaCodigosDepartamentosDasBalancasMGVIII(RecuperarCodigoBalancaMGVIII(detalhes.CodigoBalanca));
                string sCodigosDeptRelacionados = string.Empty;

                foreach (int item in codigosDeptRelacionados)
                {
                    sCodigosDeptRelacionados += item + ", ";
                }

                if (detalhes.Departamento != 0)
                    linha[0] = detalhes.Departamento;
                else
                {
                    // For codes [3, 7] the loop builds "3, 7, ", and removing the last two
                    // characters gives "3, 7". An empty list leaves "", so the cell stays blank.
                    if (sCodigosDeptRelacionados.Length >= 2)
                        sCodigosDeptRelacionados = sCodigosDeptRelacionados.Remove(sCodigosDeptRelacionados.Length - 2);
                    linha[0] = sCodigosDeptRelacionados;
                }
                linha[1] = detalhes.CodigoBalanca;
                linha[2] = detalhes.ResultadoComunicacao;
                dataTable.Rows.Add(linha);
            }
            return dataTable;
        }

        private int RecuperarCodigoBalancaMGVIII(string codigoBalanca)
        {
            // A match on the text for tag 43024 gives -1 and a match on tag 43023 gives -2. Any
            // other scale code gives 0, and that result is passed to the department query as the
            // scale code.
            if (FTradutor.TraduzTag("43024") == codigoBalanca)
            {
                return ConstantesDesktop.INT_UM_NEGATIVO;
            }

            if (FTradutor.TraduzTag("43023") == codigoBalanca)
            {
                return ConstantesDesktop.INT_DOIS_NEGATIVO;
            }
            return 0;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                this.Close();
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(Componentes.Logger.CategoriaLogAplicacao.Error, ex,
                this.GetType().ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                this.TrataException(ex);
            }
        }

        private void frConsultarDetalhesHistoricoBalancas_Load(object sender, EventArgs e)
        {
            // Binding data selects the first cell by default, so clearing the selection on Load
            // means no row is highlighted when the form opens.
            dgvDetalhesHistorico.ClearSelection();
        }
    }
}
