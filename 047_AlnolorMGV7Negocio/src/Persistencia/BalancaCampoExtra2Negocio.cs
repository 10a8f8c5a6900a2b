/*
 * Keeps one association row between a balança and a CampoExtra2 entity in table tbBalCE2, keyed by
 * BC2_CODIGO, and reaches the database through the base class's named Seleciona and Executa
 * operations. Values come in from a DataSet row or from a transfer object, sit in this instance's
 * fields, and leave through ObtemParametros when saving or deleting. AssociaBalanca chains these
 * steps: it builds a TO, marks the record as new, copies the TO into the fields and then calls
 * Salva. The bulk operations that change type, state or association pass their own parameter
 * arrays and do not touch the fields.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

using Alnolor.MGV7.Comuns.InterfaceNegocio;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Exceptions;
using Alnolor.MGV7.Comuns.Enums;

namespace Alnolor.MGV7.Negocio.Persistencia
{
    public class BalancaCampoExtra2Negocio : AbstractNegocio, IBalancaCampoExtra2Negocio
    {
        private int FCodBalanca;
        private int FCodCampoExtra2;
        /// <summary>
        /// Starts as Desassociado, the same value LimpaCampos restores, so a fresh instance and a
        /// cleared one hold the same state.
        /// </summary>
        private EstadoBalancaEnum FEstado = EstadoBalancaEnum.Desassociado;
        private bool FManual;

        public int CodBalanca
        {
            get { return FCodBalanca; }
            set { FCodBalanca = value; }
        }
        public int CodCampoExtra2
        {
            get { return FCodCampoExtra2; }
            set { FCodCampoExtra2 = value; }
        }
        public EstadoBalancaEnum Estado
        {
            get { return FEstado; }
            set { FEstado = value; }
        }
        public bool Manual
        {
            get { return FManual; }
            set { FManual = value; }
        }



        /// <summary>
        /// Both constructors call this after the base constructor, so the table name and key column
        /// are set before any query runs.
        /// </summary>
        private void ConstroiClasse()
        {
            Tabela = "tbBalCE2";
            Chave = "BC2_CODIGO";
        }

        public BalancaCampoExtra2Negocio()
            : base()
        {
            ConstroiClasse();
        }

        public BalancaCampoExtra2Negocio(int unidadeNegocio)
            : base(unidadeNegocio)
        {
            ConstroiClasse();
        }

        /// <summary>
        /// Reads only the first row of the first table. On an empty table the fields are reset
        /// through LimpaCampos, which also raises the empty-record event. In both cases the
        /// data-updated event is raised afterwards. BC2_ESTADO is stored as an integer and cast to
        /// the enum, so an unknown number gives an unnamed enum value rather than an error.
        /// </summary>
        public override void AtualizaDados(DataSet dados)
        {
            if (dados.Tables[0].Rows.Count > 0)
            {
                DataRow dr = dados.Tables[0].Rows[0];

                Codigo = dr["BC2_CODIGO"].ToString();
                CodBalanca = Convert.ToInt32(dr["BAL_CODIGO"]);
                CodCampoExtra2 = Convert.ToInt32(dr["CE2_CODIGO"]);
                Estado = (EstadoBalancaEnum)Convert.ToInt32(dr["BC2_ESTADO"]);
                Manual = Convert.ToBoolean(dr["BC2_MANUAL"]);
            }
            else
                LimpaCampos();

            ChamaEventoDadoAtualizado();
        }

        /// <summary>
        /// A null TO leaves every field as it was. Codigo is not copied, so the key keeps its
        /// current value. The TO's CodEntidade maps to CodCampoExtra2.
        /// </summary>
        public void AtualizaDados(BalancaCampoExtra2TO balancaCampoExtra2TO)
        {
            if (balancaCampoExtra2TO != null)
            {
                CodBalanca = balancaCampoExtra2TO.CodBalanca;
                CodCampoExtra2 = balancaCampoExtra2TO.CodEntidade;
                Estado = balancaCampoExtra2TO.Estado;
                Manual = balancaCampoExtra2TO.Manual;
            }
        }

        public override void LimpaCampos()
        {
            Codigo = string.Empty;
            CodBalanca = 0;
            CodCampoExtra2 = 0;
            Estado = EstadoBalancaEnum.Desassociado;
            Manual = false;

            ChamaEventoCadastroVazio();
        }

        /// <summary>
        /// The parameter names must match what the named operations expect. ExcluiAssociacao(int,
        /// int) reuses this array, so the current Codigo, Estado and Manual are sent along with the
        /// two codes.
        /// </summary>
        protected override SqlParameter[] ObtemParametros()
        {
            SqlParameter[] parametros = new SqlParameter[] 
                {
                    new SqlParameter("@BC2_CODIGO", Codigo)
                    , new SqlParameter("@BAL_CODIGO", CodBalanca)
                    , new SqlParameter("@CE2_CODIGO", CodCampoExtra2)
                    , new SqlParameter("@BC2_ESTADO", Estado)
                    , new SqlParameter("@BC2_MANUAL", Manual)
                };

            return parametros;
        }

        public override void ValidaSalvar()
        {
            if (!CamposObrigatoriosPreenchidos())
                throw new CampoObrigatorioException("20000");
        }

        private bool CamposObrigatoriosPreenchidos()
        {
            return true;
        }

        /// <summary>
        /// A new association always starts as Desassociado, whatever the caller holds. NovoRegistro
        /// is set before AtualizaDados and Salva so that the save runs as a new record.
        /// </summary>
        public void AssociaBalanca(EntidadeAssociavelTO entidadeAssociavelTO)
        {
            BalancaCampoExtra2TO balancaCampoExtra2TO = new BalancaCampoExtra2TO();
            balancaCampoExtra2TO.CodBalanca = entidadeAssociavelTO.CodBalanca;
            balancaCampoExtra2TO.CodEntidade = entidadeAssociavelTO.CodEntidade;
            balancaCampoExtra2TO.Estado = EstadoBalancaEnum.Desassociado;
            balancaCampoExtra2TO.Manual = entidadeAssociavelTO.Manual;

            NovoRegistro = true;

            AtualizaDados(balancaCampoExtra2TO);

            Salva();
        }

        public TipoDadoEnum TipoDado()
        {
            return TipoDadoEnum.CampoExtra2;
        }

        /// <summary>
        /// Returns an empty list when the query yields no tables. Otherwise each row becomes a
        /// BalancaCampoExtra2TO through MontaTO.
        /// </summary>
        public override List<AbstractTO> SelecionaTOs()
        {
            List<AbstractTO> tos = new List<AbstractTO>();

            DataSet dsBalancaCampoExtra2 = this.Seleciona("selecionarTodos");

            if (dsBalancaCampoExtra2.Tables.Count > 0)
            {
                foreach (DataRow dr in dsBalancaCampoExtra2.Tables[0].Rows)
                {
                    tos.Add(MontaTO(dr));
                }
            }

            return tos;
        }

        /// <summary>
        /// Delegates to CampoExtra2Negocio for the same business unit. It lists the entities that
        /// can be associated, not the existing associations.
        /// </summary>
        public List<AbstractTO> SelecionaEntidadeTOs()
        {
            CampoExtra2Negocio campoExtra2Negocio = new CampoExtra2Negocio(NumeroUnidadeNegocio);
            return campoExtra2Negocio.SelecionaTOs();
        }

        /// <summary>
        /// Uses the same column mapping as AtualizaDados, but fills a new TO instead of this
        /// instance's fields.
        /// </summary>
        private AbstractTO MontaTO(DataRow dr)
        {
            BalancaCampoExtra2TO balancaCampoExtra2TO = new BalancaCampoExtra2TO();
            balancaCampoExtra2TO.Codigo = dr["BC2_CODIGO"].ToString();
            balancaCampoExtra2TO.CodBalanca = Convert.ToInt32(dr["BAL_CODIGO"]);
            balancaCampoExtra2TO.CodEntidade = Convert.ToInt32(dr["CE2_CODIGO"]);
            balancaCampoExtra2TO.Estado = (EstadoBalancaEnum)Convert.ToInt32(dr["BC2_ESTADO"]);
            balancaCampoExtra2TO.Manual = Convert.ToBoolean(dr["BC2_MANUAL"]);

            return balancaCampoExtra2TO;
        }

        /// <summary>
        /// Identifies the rows by balance code and entity code. The other overload identifies them
        /// by the association's own code instead.
        /// </summary>
        public void AtualizaTipoAssociacao(bool tipoManual, Nullable<int> codigoCE2, int codigoBalanca)
        {
            SqlParameter[] sqlParameter = new SqlParameter[3];
            sqlParameter[0] = new SqlParameter("@BAL_CODIGO",codigoBalanca);
            sqlParameter[1] = new SqlParameter("@BC2_MANUAL", tipoManual);
            sqlParameter[2] = new SqlParameter("@CE2_CODIGO", codigoCE2);

            this.Executa("atualizarTipoAssociacao", sqlParameter, false);
        }

        /// <summary>
        /// Overwrites this instance's two codes before building the parameters, so any later save
        /// on the same instance uses these values.
        /// </summary>
        public void ExcluiAssociacao(int codCampoExtra2, int codBalana)
        {
            this.CodCampoExtra2 = codCampoExtra2;
            this.CodBalanca = codBalana;

            this.Executa("excluiAssociacaoBalancaCampoExtra2", ObtemParametros(), false);
        }

        /// <summary>
        /// Only Codigo is copied from the TO before the base Exclui runs, so the delete depends on
        /// the key alone.
        /// </summary>
        public void ExcluiAssociacao(BalancaCampoExtra2TO balancaCampoExtra2TO)
        {
            this.Codigo = balancaCampoExtra2TO.Codigo;
            Exclui();
        }

        /// <summary>
        /// Returns null when no row matches. When there are rows, it builds the TO from the first
        /// row only.
        /// </summary>
        public EntidadeAssociavelTO ConsultaPorCodEntidadeCodBalanca(int codEntidade, int codBalanca)
        {
            SqlParameter[] sqlParameter = new SqlParameter[2];
            sqlParameter[0] = new SqlParameter("@CE2_CODIGO", codEntidade);
            sqlParameter[1] = new SqlParameter("@BAL_CODIGO", codBalanca);

            DataSet dsRetorno = this.Seleciona("consultaPorCodEntidadeCodBalanca", sqlParameter);

            BalancaCampoExtra2TO balancaCampoExtra2TO = null;
            if (dsRetorno.Tables[0].Rows.Count > 0)
            {
                DataRow dr = dsRetorno.Tables[0].Rows[0];
                balancaCampoExtra2TO = (BalancaCampoExtra2TO)MontaTO(dr);
            }
            return balancaCampoExtra2TO;

        }

        /// <summary>
        /// Identifies the row by BC2_CODIGO, the association key, rather than by balance and entity
        /// codes.
        /// </summary>
        public void AtualizaTipoAssociacao(bool Manual, int codBalancaCampoExtra2)
        {
            SqlParameter[] sqlParameter = new SqlParameter[2];
            sqlParameter[0] = new SqlParameter("@BC2_MANUAL", Manual);
            sqlParameter[1] = new SqlParameter("@BC2_CODIGO", codBalancaCampoExtra2);

            this.Executa("atualizarTipoAssociacaoCodRelacionamento", sqlParameter, false);
        }

        /// <summary>
        /// Only the entity code is sent, with no balance code. The enum is passed as its integer
        /// value, matching how BC2_ESTADO is read back.
        /// </summary>
        public void AtualizaEstadoBalanca(int codEntidade, EstadoBalancaEnum estadoBalancaEnum)
        {
            SqlParameter[] sqlParameter = new SqlParameter[2];

            sqlParameter[0] = new SqlParameter("@CE2_CODIGO", codEntidade);
            sqlParameter[1] = new SqlParameter("@BC2_ESTADO", (int)estadoBalancaEnum);

            this.Executa("atualizaEstadoBalancaCampoExtra2", sqlParameter, false);
        }

        /// <summary>
        /// Only the manual flag is sent. Which associations are removed is decided inside the named
        /// operation.
        /// </summary>
        public void DesassociacaoAutomatica(bool manterAssociacaoManual)
        {
            SqlParameter[] sqlParameter = new SqlParameter[1];
            sqlParameter[0] = new SqlParameter("@BC2_MANUAL", manterAssociacaoManual);

            this.Executa("desassociacaoAutomatica", sqlParameter, false);
        }
    }
}
