/*
 * Keeps one scale–supplier association (scale code, supplier code, state, manual flag) in fields
 * that the base class persists through the table name, key column and parameters set here. A
 * record is loaded from the first row of a DataSet or copied from a BalancaFornecedorTO. Other
 * methods run named commands through Executa and Seleciona with their own parameter arrays. These
 * commands change the association type or state, remove associations, or list associations and
 * suppliers as transfer objects.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.Exceptions;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.InterfaceNegocio;

namespace Alnolor.MGV7.Negocio.Persistencia
{
    public class BalancaFornecedorNegocio : AbstractNegocio, IBalancaFornecedorNegocio
    {
        #region Propriedades
        private int FCodBalanca;
        public int CodBalanca { 
            get { return FCodBalanca; }
            set { FCodBalanca = value; }
        }


        private int FCodFornecedor;
        public int CodFornecedor
        {
            get { return FCodFornecedor; }
            set { FCodFornecedor = value; }
        }

        /// <summary>
        /// Starts as DESABILITADO, the same value LimpaCampos restores, so a fresh instance and a
        /// cleared one hold the same state.
        /// </summary>
        private EstadoBalancaEnum FEstado = EstadoBalancaEnum.DESABILITADO;
        public EstadoBalancaEnum Estado
        {
            get { return FEstado; }
            set { FEstado = value; }
        }

        private bool FManual;
        public Boolean Manual
        {
            get { return FManual; }
            set { FManual = value; }
        }

        #endregion

        public BalancaFornecedorNegocio()
        {
            ConstroiClasse();
        }

        public BalancaFornecedorNegocio(int unidadeNegocio) : base(unidadeNegocio)
        {
            ConstroiClasse();
        }

        /// <summary>
        /// Both constructors call this so the table name and key column are set however the object
        /// is built.
        /// </summary>
        private void ConstroiClasse()
        {
            Tabela = "tbBalFornecedor";

            Chave = "BFN_CODIGO";
        }

        /// <summary>
        /// Only the first row of the first table is read; extra rows are ignored. A DBNull in the
        /// scale, supplier, state or manual column makes Convert throw. An empty table clears the
        /// fields instead. In that case both the empty-record event and the data-updated event
        /// fire.
        /// </summary>
        public override void AtualizaDados(DataSet dados)
        {
            if (dados.Tables[0].Rows.Count > 0)
            {
                DataRow dr = dados.Tables[0].Rows[0];

                Codigo = dr["BFN_CODIGO"].ToString();
                CodBalanca = Convert.ToInt32(dr["BAL_CODIGO"]);
                CodFornecedor = Convert.ToInt32(dr["FRN_CODIGO"]);
                Estado = (EstadoBalancaEnum)Convert.ToInt32(dr["BFN_ESTADO"]);
                Manual = Convert.ToBoolean(dr["BFN_MANUAL"]);
            }
            else
            {
                LimpaCampos();
            }

            ChamaEventoDadoAtualizado();
        }

        /// <summary>
        /// Codigo is not copied from the transfer object and keeps its current value. CodEntidade
        /// maps to CodFornecedor. A null argument leaves every field unchanged.
        /// </summary>
        public void AtualizaDados(BalancaFornecedorTO balancaFornecedorTO)
        {
            if (balancaFornecedorTO != null)
            {
                CodBalanca = balancaFornecedorTO.CodBalanca;
                CodFornecedor = balancaFornecedorTO.CodEntidade;
                Estado = balancaFornecedorTO.Estado;
                Manual = balancaFornecedorTO.Manual;
            }
        }

        public override void LimpaCampos()
        {
            Codigo = String.Empty;

            CodBalanca = 0;
            CodFornecedor = 0;
            Estado = EstadoBalancaEnum.DESABILITADO;
            Manual = false;

            ChamaEventoCadastroVazio();
        }

        /// <summary>
        /// The parameter names match the table's column names. This one array serves the base class
        /// save path and the delete by supplier and scale in ExcluiAssociacao.
        /// </summary>
        protected override SqlParameter[] ObtemParametros()
        {
            return new SqlParameter[]
                {
                    new SqlParameter("@BFN_CODIGO", Codigo),
                    new SqlParameter("@BAL_CODIGO", CodBalanca),
                    new SqlParameter("@FRN_CODIGO", CodFornecedor),
                    new SqlParameter("@BFN_ESTADO", Estado),
                    new SqlParameter("@BFN_MANUAL", Manual)
                };         
        }

        public override void ValidaSalvar()
        {
            if (!CamposObrigatoriosPreenchidos())
                throw new CampoObrigatorioException("20000");
        }

        private bool CamposObrigatoriosPreenchidos()
        {
            bool camposObrigatoriosPreenchidos = true;

            return camposObrigatoriosPreenchidos;
        }

        /// <summary>
        /// Targets rows by scale and supplier. The overload below targets a single association by
        /// its own key.
        /// </summary>
        internal void AtualizaTipoAssociacao(bool tipoManual, int? codigoFornecedor, int codigoBalanca)
        {
            SqlParameter[] parametros = { new SqlParameter("@BAL_CODIGO", codigoBalanca), new SqlParameter("@BFN_MANUAL", tipoManual),new SqlParameter("@FRN_CODIGO", codigoFornecedor) };
            Executa("atualizarTipoAssociacao", parametros, false);
        }

        /// <summary>
        /// The stored state always starts as DESABILITADO, whatever the incoming entity holds. Only
        /// the scale, entity and manual flag are taken from it.
        /// </summary>
        public void AssociaBalanca(EntidadeAssociavelTO entidadeAssociavelTO)
        {
            BalancaFornecedorTO balancaFornecedorTO = new BalancaFornecedorTO();

            balancaFornecedorTO.CodBalanca = entidadeAssociavelTO.CodBalanca;
            balancaFornecedorTO.CodEntidade = entidadeAssociavelTO.CodEntidade;
            balancaFornecedorTO.Estado = EstadoBalancaEnum.DESABILITADO;
            balancaFornecedorTO.Manual = entidadeAssociavelTO.Manual;

            // NovoRegistro is set before the fields are filled and Salva is called.
            NovoRegistro = true;
            AtualizaDados(balancaFornecedorTO);
            
            Salva();
        }

        public TipoDadoEnum TipoDado()
        {
            return TipoDadoEnum.FORNECEDOR;
        }

        /// <summary>
        /// When the command returns no tables the result is an empty list rather than null. Each
        /// row becomes one BalancaFornecedorTO.
        /// </summary>
        public override List<AbstractTO> SelecionaTOs()
        {
            List<AbstractTO> balancasFornecedoresTO = new List<AbstractTO>();
            DataSet dsTodosBalancasFornecedores = Seleciona("selecionarTodos");

            if (dsTodosBalancasFornecedores.Tables.Count > 0)
            {
                foreach (DataRow drBalFornecedor in dsTodosBalancasFornecedores.Tables[0].Rows)
                {
                    balancasFornecedoresTO.Add(MontaTO(drBalFornecedor));
                }
            }

            return balancasFornecedoresTO;
        }

        /// <summary>
        /// Lists suppliers, not associations. It uses a FornecedorNegocio bound to the same
        /// business unit number as this instance.
        /// </summary>
        public List<AbstractTO> SelecionaEntidadeTOs()
        {
            FornecedorNegocio frns = new FornecedorNegocio(NumeroUnidadeNegocio);
            return frns.SelecionaTOs();
        }

        /// <summary>
        /// The supplier column goes into the generic CodEntidade, so callers can treat supplier
        /// associations like other associable entities.
        /// </summary>
        private AbstractTO MontaTO(DataRow dr)
        {
            BalancaFornecedorTO balancaFornecedorTO = new BalancaFornecedorTO();
            balancaFornecedorTO.Codigo = dr["BFN_CODIGO"].ToString();
            balancaFornecedorTO.CodBalanca = Convert.ToInt32(dr["BAL_CODIGO"]);
            balancaFornecedorTO.CodEntidade = Convert.ToInt32(dr["FRN_CODIGO"]);
            balancaFornecedorTO.Estado = (EstadoBalancaEnum)Convert.ToInt32(dr["BFN_ESTADO"]);
            balancaFornecedorTO.Manual = Convert.ToBoolean(dr["BFN_MANUAL"]);

            return balancaFornecedorTO;
        }

        /// <summary>
        /// Only the key is taken from the transfer object, so Exclui works from Codigo while the
        /// other fields keep their previous values.
        /// </summary>
        public void ExcluiAssociacao(BalancaFornecedorTO balancaFornecedorTO)
        {
            this.Codigo = balancaFornecedorTO.Codigo;
            this.Exclui();
        }

        /// <summary>
        /// ObtemParametros also sends the current Codigo, Estado and Manual values alongside the
        /// two codes set here.
        /// </summary>
        public void ExcluiAssociacao(int codFornecedor, int codBalana)
        {
            this.CodFornecedor = codFornecedor;
            this.CodBalanca = codBalana;
            Executa("excluiAssociacaoBalancaFornecedor", ObtemParametros(), false);
        }

        /// <summary>
        /// Returns null when the first table has no rows. When several rows match, only the first
        /// is returned.
        /// </summary>
        public EntidadeAssociavelTO ConsultaPorCodEntidadeCodBalanca(int codEntidade, int codBalanca)
        {
            SqlParameter[] parametros = { new SqlParameter("@FRN_CODIGO", codEntidade), new SqlParameter("@BAL_CODIGO", codBalanca) };
            DataSet dsTodosBalancasFornecedores = Seleciona("consultaPorCodEntidadeCodBalanca", parametros);
            BalancaFornecedorTO balancaFornecedorTO = null;

            if (dsTodosBalancasFornecedores.Tables[0].Rows.Count > 0)
            {
                DataRow drBalFornecedor = dsTodosBalancasFornecedores.Tables[0].Rows[0];
                balancaFornecedorTO = (BalancaFornecedorTO)MontaTO(drBalFornecedor);
            }

            return balancaFornecedorTO;
        }

        /// <summary>
        /// Changes the manual flag of one association, identified by its own key.
        /// </summary>
        public void AtualizaTipoAssociacao(bool manual, int codBalancaFornecedor)
        {
            SqlParameter[] parametros = { new SqlParameter("@BFN_MANUAL", manual), new SqlParameter("@BFN_CODIGO", codBalancaFornecedor) };
            Executa("atualizarTipoAssociacaoCodRelacionamento", parametros, false);
        }

        /// <summary>
        /// The enum is cast to int so the parameter carries its numeric value. The command is keyed
        /// by supplier only, not by scale.
        /// </summary>
        public void AtualizaEstadoBalanca(int codEntidade, EstadoBalancaEnum estadoBalancaEnum)
        {
              SqlParameter[] parametros = { new SqlParameter("@FRN_CODIGO", codEntidade), new SqlParameter("@BFN_ESTADO", (int)estadoBalancaEnum) };
              Executa("atualizaEstadoBalancaFornecedor", parametros, false);
        }

        /// <summary>
        /// The flag is the only parameter, so how it selects rows to remove is decided inside the
        /// named command.
        /// </summary>
        public void DesassociacaoAutomatica(bool manterAssociacaoManual)
        {
            SqlParameter[] parametros = { new SqlParameter("@BFN_MANUAL", manterAssociacaoManual) };
            Executa("desassociacaoAutomatica", parametros, false);
        }

        private String MontaClasulaIN(List<int> codigos)
        {
            String clausula = "";

            foreach (int cod in codigos)
            {
                clausula += cod.ToString() + ", ";
            }

            if (codigos.Count > 0)
            {
                clausula = clausula.Remove(clausula.Length - 2);
            }

            return clausula;
        }
    }
}
