/*
 * Does the same job for extra-field-2 entries against tbBalCE2, with BC2_ and CE2_ columns in
 * place of BC1_ and CE1_. Incoming rows pass through AtualizaDados or MontaTO, and outgoing values
 * through ObtemParametros, which reads whatever the fields currently hold. AssociaBalanca inserts
 * a new association through the inherited Salva. Lookups, flag updates and deletions call named
 * commands directly with parameters built on the spot.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;

namespace Alnolor.MGV6.Negocio.Persistencia
{
    public class BalancaCampoExtra2Negocio : AbstractNegocio, IAssociavelABalanca
    {
        public int CodBalanca
        {
            get { return FCodBalanca; }
            set { FCodBalanca = value; }
        }
        private int FCodBalanca = 0;

        public int CodCampoExtra2
        {
            get { return FCodCampoExtra2; }
            set { FCodCampoExtra2 = value; }
        }
        private int FCodCampoExtra2 = 0;

        public EstadoBalancaEnum Estado
        {
            get { return FEstado; }
            set { FEstado = value; }
        }
        EstadoBalancaEnum FEstado = EstadoBalancaEnum.CampoExtra2Inclusao;

        public bool Manual
        {
            get { return FManual; }
            set { FManual = value; }
        }
        bool FManual = false;

        /// <summary>
        /// Gives the inherited operations their table and key column. It runs from both
        /// constructors, after any base constructor work, because C# runs the base constructor
        /// before the body.
        /// </summary>
        private void ConstroiClasse()
        {
            Tabela = "tbBalCE2";
            Chave = "BC2_CODIGO";
        }

        public BalancaCampoExtra2Negocio()
        {
            ConstroiClasse();
        }

        public BalancaCampoExtra2Negocio(int unidadeNegocio)
            : base(unidadeNegocio)
        {
            ConstroiClasse();
        }

        /// <summary>
        /// Fills the fields from row 0 of table 0, or clears them through LimpaCampos when that
        /// table is empty. The data-updated event is raised in both cases, so an empty result
        /// triggers two events. Null codes make Convert.ToInt32 throw.
        /// </summary>
        public override void AtualizaDados(System.Data.DataSet dados)
        {
            if (dados.Tables[0].Rows.Count > 0)
            {
                System.Data.DataRow dr = dados.Tables[0].Rows[0];

                Codigo = dr["BC2_CODIGO"].ToString();
                CodBalanca = Convert.ToInt32(dr["BAL_CODIGO"]);
                // Reads the field code from CE2_CODIGO, as MontaTO does.
                CodCampoExtra2 = Convert.ToInt32(dr["CE2_CODIGO"]);
                // A stored state number becomes an enum value by a plain cast. For example, a
                // stored 1 yields the member with value 1, and values with no member are accepted
                // silently.
                Estado = (EstadoBalancaEnum)Convert.ToInt32(dr["BC2_ESTADO"]);
                Manual = Convert.ToBoolean(dr["BC2_MANUAL"]);
            }
            else
                LimpaCampos();

            ChamaEventoDadoAtualizado();
        }

        /// <summary>
        /// Takes values from a transfer object, mapping CodEntidade to CodCampoExtra2. It leaves
        /// Codigo alone and raises no event, and a null object is ignored.
        /// </summary>
        public void AtualizaDados(Comuns.TOs.BalancaCampoExtra2TO balancaCampoExtra2TO)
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
            Estado = EstadoBalancaEnum.CampoExtra2Inclusao;
            Manual = false;

            ChamaEventoCadastroVazio();
        }

        /// <summary>
        /// Returns the five column parameters from the current fields, in table order. Any caller
        /// must assign the fields it cares about before this runs.
        /// </summary>
        protected override System.Data.SqlClient.SqlParameter[] ObtemParametros()
        {
            System.Data.SqlClient.SqlParameter[] parametros = new System.Data.SqlClient.SqlParameter[5];
            parametros[0] = new System.Data.SqlClient.SqlParameter("@BC2_CODIGO", Codigo);
            parametros[1] = new System.Data.SqlClient.SqlParameter("@BAL_CODIGO", CodBalanca);
            parametros[2] = new System.Data.SqlClient.SqlParameter("@CE2_CODIGO", CodCampoExtra2);
            parametros[3] = new System.Data.SqlClient.SqlParameter("@BC2_ESTADO", Estado);
            parametros[4] = new System.Data.SqlClient.SqlParameter("@BC2_MANUAL", Manual);

            return parametros;
        }

        public override void ValidaSalvar()
        {
            if (!CamposObrigatoriosPreenchidos())
                throw new Comuns.Exceptions.CampoObrigatorioException("20000");
        }

        private bool CamposObrigatoriosPreenchidos()
        {
            return
                true;
        }

        /// <summary>
        /// Forces the state to CampoExtra2Inclusao, while scale, entity and manual flag come from
        /// the request.
        /// </summary>
        public void AssociaBalanca(EntidadeAssociavelTO entidadeAssociavelTO)
        {
            Comuns.TOs.BalancaCampoExtra2TO balancaCampoExtra2TO = new Comuns.TOs.BalancaCampoExtra2TO();
            balancaCampoExtra2TO.CodBalanca = entidadeAssociavelTO.CodBalanca;
            balancaCampoExtra2TO.CodEntidade = entidadeAssociavelTO.CodEntidade;
            balancaCampoExtra2TO.Estado = EstadoBalancaEnum.CampoExtra2Inclusao;
            balancaCampoExtra2TO.Manual = entidadeAssociavelTO.Manual;
            // NovoRegistro is set before Salva. Codigo is never assigned here, so it keeps its
            // earlier value on a reused instance.
            NovoRegistro = true;
            this.AtualizaDados(balancaCampoExtra2TO);
            Salva();
        }

        public TipoDadoEnum TipoDado()
        {
            return TipoDadoEnum.BalancaCampoExtra2;
        }

        /// <summary>
        /// Wraps each row of the first table from selecionarTodos in a transfer object. When no
        /// table is returned, the result is an empty list.
        /// </summary>
        public override List<AbstractTO> SelecionaTOs()
        {
            List<AbstractTO> tos = new List<AbstractTO>();

            System.Data.DataSet registros = Seleciona("selecionarTodos");
            if (registros.Tables.Count > 0)
            {
                foreach (System.Data.DataRow dr in registros.Tables[0].Rows)
                {
                    tos.Add(MontaTO(dr));
                }
            }
            return tos;
        }

        /// <summary>
        /// Lists extra-field-2 entries, not associations, through a CampoExtra2Negocio created with
        /// this object's business unit number.
        /// </summary>
        public List<AbstractTO> SelecionaEntidadeTOs()
        {

            CampoExtra2Negocio campoExtra2Negocio = new CampoExtra2Negocio(NumeroUnidadeNegocio);
            return campoExtra2Negocio.SelecionaTOs();
  
        }
        
        /// <summary>
        /// Builds a detached transfer object from one row, leaving this instance unchanged.
        /// CE2_CODIGO becomes CodEntidade, and BC2_CODIGO is kept as text.
        /// </summary>
        private AbstractTO MontaTO(System.Data.DataRow dr)
        {
            Comuns.TOs.BalancaCampoExtra2TO balancaCampoExtra2TO = new Comuns.TOs.BalancaCampoExtra2TO();
            balancaCampoExtra2TO.Codigo = dr["BC2_CODIGO"].ToString();
            balancaCampoExtra2TO.CodBalanca = Convert.ToInt32(dr["BAL_CODIGO"]);
            balancaCampoExtra2TO.CodEntidade = Convert.ToInt32(dr["CE2_CODIGO"]);
            balancaCampoExtra2TO.Estado = (EstadoBalancaEnum)Convert.ToInt32(dr["BC2_ESTADO"]);
            balancaCampoExtra2TO.Manual = Convert.ToBoolean(dr["BC2_MANUAL"]);

            return balancaCampoExtra2TO;
        }

        /// <summary>
        /// Updates the manual flag for one scale and field through atualizarTipoAssociacao. The
        /// nullable codigoCE2 is placed into the parameter unchanged.
        /// </summary>
        public void AtualizaTipoAssociacao(bool tipoManual, int? codigoCE2, Int32 codigoBalanca)
        {
            SqlParameter[] parametros = new SqlParameter[3];
            parametros[0] = new SqlParameter("@BAL_CODIGO", codigoBalanca);
            parametros[1] = new SqlParameter("@BC2_MANUAL", tipoManual);
            parametros[2] = new SqlParameter("@CE2_CODIGO", codigoCE2);
           
            Executa("atualizarTipoAssociacao", parametros, false);
   
        }

        /// <summary>
        /// Writes both codes to the fields first, because ObtemParametros supplies all five current
        /// field values to excluiAssociacaoBalancaCampoExtra2.
        /// </summary>
        public void ExcluiAssociacao(int codCampoExtra2, int codBalana)
        {
            CodCampoExtra2 = codCampoExtra2;
            CodBalanca = codBalana;
            Executa("excluiAssociacaoBalancaCampoExtra2", ObtemParametros(), false);
        }

        /// <summary>
        /// Copies just Codigo from the transfer object, then calls the inherited Exclui; other
        /// fields are left as they were.
        /// </summary>
        public void ExcluiAssociacao(Comuns.TOs.BalancaCampoExtra2TO balancaCampoExtra2TO)
        {
            Codigo = balancaCampoExtra2TO.Codigo;
            Exclui();
        }

        /// <summary>
        /// Looks up one entity and scale pair and returns the first matching row as a transfer
        /// object. Returns null on no match, and Tables[0] is read without checking the table
        /// count.
        /// </summary>
        public EntidadeAssociavelTO ConsultaPorCodEntidadeCodBalanca(int codEntidade, int codBalanca)
        {
            SqlParameter[] parametros = new SqlParameter[2];
            parametros[0] = new SqlParameter("@CE2_CODIGO", codEntidade);
            parametros[1] = new SqlParameter("@BAL_CODIGO", codBalanca);

            System.Data.DataSet registros = Seleciona("consultaPorCodEntidadeCodBalanca", parametros);
            Comuns.TOs.BalancaCampoExtra2TO balancaCampoExtra2TO=null;

            if (registros.Tables[0].Rows.Count > 0)
            {
                System.Data.DataRow dr = registros.Tables[0].Rows[0];

                balancaCampoExtra2TO = (Comuns.TOs.BalancaCampoExtra2TO)MontaTO(dr);
            }
            return balancaCampoExtra2TO;
        }

        /// <summary>
        /// This overload targets one association by its BC2_CODIGO, using the
        /// atualizarTipoAssociacaoCodRelacionamento command.
        /// </summary>
        public void AtualizaTipoAssociacao(bool Manual, int codBalancaCampoExtra2)
        {
            SqlParameter[] parametros = new SqlParameter[2];
            parametros[0] = new SqlParameter("@BC2_MANUAL", Manual);
            parametros[1] = new SqlParameter("@BC2_CODIGO", codBalancaCampoExtra2);

            Executa("atualizarTipoAssociacaoCodRelacionamento", parametros, false);

        }

        /// <summary>
        /// Passes the field code plus the state as an explicit integer; no scale code reaches
        /// atualizaEstadoBalancaCampoExtra2.
        /// </summary>
        public void AtualizaEstadoBalanca(int codEntidade, EstadoBalancaEnum estadoBalancaEnum)
        {
            SqlParameter[] parametros = new SqlParameter[2];
            List<Comuns.TOs.BalancaCampoExtra2TO> balancasCampoExtra2 = new List<Comuns.TOs.BalancaCampoExtra2TO>();
            parametros[0] = new SqlParameter("@CE2_CODIGO", codEntidade);
            parametros[1] = new SqlParameter("@BC2_ESTADO", (Int32)estadoBalancaEnum);

            Executa("atualizaEstadoBalancaCampoExtra2", parametros, false);

        }

        public void DesassociacaoAutomatica(bool manterAssociacaoManual)
        {
            SqlParameter[] parametros = new SqlParameter[1];

            parametros[0] = new SqlParameter("@BC2_MANUAL", manterAssociacaoManual);

            Executa("desassociacaoAutomatica", parametros, false);

        }

        private string MontaClasulaIN(List<Int32> codigos)
        {
            string sClausulaIN = "";
            foreach (Int32 i in codigos)
            {
                sClausulaIN += i.ToString() + ", ";
            }

            if (codigos.Count > 0)
                sClausulaIN = sClausulaIN.Remove(sClausulaIN.Length - 2);

            return sClausulaIN;
        }

    }
}
