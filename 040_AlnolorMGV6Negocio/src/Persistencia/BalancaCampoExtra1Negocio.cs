/*
 * Maps one association between a scale and an extra-field-1 entry to a row of tbBalCE1 and back,
 * using the persistence operations inherited from AbstractNegocio. Rows come in through
 * AtualizaDados or MontaTO, which read the same five columns. Rows go out through ObtemParametros,
 * which reads the current fields, so callers set fields before saving or deleting. AssociaBalanca
 * turns a generic association request into a new row. The other methods pass codes straight to
 * named commands through Executa or Seleciona.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;

namespace Alnolor.MGV6.Negocio.Persistencia
{
    public class BalancaCampoExtra1Negocio : AbstractNegocio, IAssociavelABalanca
    {
        public int CodBalanca
        {
            get { return FCodBalanca; }
            set { FCodBalanca = value; }
        }
        private int FCodBalanca = 0;

        public int CodCampoExtra1
        {
            get { return FCodCampoExtra1; }
            set { FCodCampoExtra1 = value; }
        }
        private int FCodCampoExtra1 = 0;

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
        /// Sets the table and key column that the inherited operations use. Both constructors call
        /// it in their bodies, which C# runs after the base constructor.
        /// </summary>
        private void ConstroiClasse()
        {
            Tabela = "tbBalCE1";
            Chave = "BC1_CODIGO";
        }

        public BalancaCampoExtra1Negocio() 
        {
            ConstroiClasse();
        }

        public BalancaCampoExtra1Negocio(int unidadeNegocio) : base(unidadeNegocio) 
        {
            ConstroiClasse();
        }

        /// <summary>
        /// Loads the first row of the first table into the fields. With no rows, LimpaCampos resets
        /// the fields and raises the empty-record event, and then the data-updated event at the end
        /// fires as well. A null BAL_CODIGO or CE1_CODIGO makes Convert.ToInt32 throw
        /// InvalidCastException.
        /// </summary>
        public override void AtualizaDados(System.Data.DataSet dados)
        {
            if (dados.Tables[0].Rows.Count > 0)
            {
                System.Data.DataRow dr = dados.Tables[0].Rows[0];

                Codigo = dr["BC1_CODIGO"].ToString();
                CodBalanca = Convert.ToInt32(dr["BAL_CODIGO"]);
                // Reads the field code from CE1_CODIGO, as MontaTO does.
                CodCampoExtra1 = Convert.ToInt32(dr["CE1_CODIGO"]);
                // The stored integer is cast without a range check: a stored 2 becomes the member
                // with value 2, and a number with no matching member still loads as an unnamed
                // enum value.
                Estado = (EstadoBalancaEnum)Convert.ToInt32(dr["BC1_ESTADO"]);
                Manual = Convert.ToBoolean(dr["BC1_MANUAL"]);
            }
            else
                LimpaCampos();

            ChamaEventoDadoAtualizado();
        }

        /// <summary>
        /// Copies a transfer object onto the fields without touching Codigo and without raising
        /// events. The object's CodEntidade becomes CodCampoExtra1, and a null argument leaves the
        /// instance unchanged.
        /// </summary>
        public void AtualizaDados(Comuns.TOs.BalancaCampoExtra1TO balancaCampoExtra1TO)
        {
            if (balancaCampoExtra1TO != null)
            {
                CodBalanca = balancaCampoExtra1TO.CodBalanca;
                CodCampoExtra1 = balancaCampoExtra1TO.CodEntidade;
                Estado = balancaCampoExtra1TO.Estado;
                Manual = balancaCampoExtra1TO.Manual;
            }
        }

        public override void LimpaCampos()
        {
            Codigo = string.Empty;
            CodBalanca = 0;
            CodCampoExtra1 = 0;
            Estado = EstadoBalancaEnum.CampoExtra2Inclusao;
            Manual = false;

            ChamaEventoCadastroVazio();
        }
        /// <summary>
        /// Builds five parameters named after the table's columns from the fields as they stand at
        /// the call. ExcluiAssociacao(int, int) sets two fields just before calling it, so Codigo,
        /// Estado and Manual carry whatever the instance already holds.
        /// </summary>
        protected override System.Data.SqlClient.SqlParameter[] ObtemParametros()
        {
            System.Data.SqlClient.SqlParameter[] parametros = new System.Data.SqlClient.SqlParameter[5];
            if (Codigo == null)
            {
                parametros[0] = new System.Data.SqlClient.SqlParameter("@BC1_CODIGO", string.Empty);
            }
            else
            {
                parametros[0] = new System.Data.SqlClient.SqlParameter("@BC1_CODIGO", Codigo);
            }

            parametros[0] = new System.Data.SqlClient.SqlParameter("@BC1_CODIGO", Codigo);
            parametros[1] = new System.Data.SqlClient.SqlParameter("@BAL_CODIGO", CodBalanca);
            parametros[2] = new System.Data.SqlClient.SqlParameter("@CE1_CODIGO", CodCampoExtra1);
            parametros[3] = new System.Data.SqlClient.SqlParameter("@BC1_ESTADO", Estado);
            parametros[4] = new System.Data.SqlClient.SqlParameter("@BC1_MANUAL", Manual);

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
        /// Copies the scale, entity code and manual flag from the request, but the state is always
        /// CampoExtra2Inclusao whatever the request holds.
        /// </summary>
        public void AssociaBalanca(EntidadeAssociavelTO entidadeAssociavelTO)
        {
            Comuns.TOs.BalancaCampoExtra1TO balancaCampoExtra1TO = new Comuns.TOs.BalancaCampoExtra1TO();
            balancaCampoExtra1TO.CodBalanca = entidadeAssociavelTO.CodBalanca;
            balancaCampoExtra1TO.CodEntidade = entidadeAssociavelTO.CodEntidade;
            balancaCampoExtra1TO.Estado = EstadoBalancaEnum.CampoExtra2Inclusao;
            balancaCampoExtra1TO.Manual = entidadeAssociavelTO.Manual;
            // NovoRegistro is set before Salva runs. Codigo is not assigned here, so a value left
            // from earlier use of this instance stays in place.
            NovoRegistro = true;
            this.AtualizaDados(balancaCampoExtra1TO);
            Salva();
        }

        public TipoDadoEnum TipoDado()
        {
            return TipoDadoEnum.BalancaCampoExtra1;
        }

        /// <summary>
        /// Returns one transfer object per row of the first table from selecionarTodos. When no
        /// table comes back, the list is empty rather than null.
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
        /// Returns the extra-field-1 entries themselves, not associations, by delegating to a
        /// CampoExtra1Negocio built for the same business unit number.
        /// </summary>
        public List<AbstractTO> SelecionaEntidadeTOs()
        {

            CampoExtra1Negocio campoExtra1Negocio = new CampoExtra1Negocio(NumeroUnidadeNegocio);
            return campoExtra1Negocio.SelecionaTOs();

        }

        /// <summary>
        /// Reads the same columns as AtualizaDados into a new transfer object instead of this
        /// instance. CE1_CODIGO maps to CodEntidade, and BC1_CODIGO is kept as a string.
        /// </summary>
        private AbstractTO MontaTO(System.Data.DataRow dr)
        {
            Comuns.TOs.BalancaCampoExtra1TO balancaCampoExtra1TO = new Comuns.TOs.BalancaCampoExtra1TO();
            balancaCampoExtra1TO.Codigo = dr["BC1_CODIGO"].ToString();
            balancaCampoExtra1TO.CodBalanca = Convert.ToInt32(dr["BAL_CODIGO"]);
            balancaCampoExtra1TO.CodEntidade = Convert.ToInt32(dr["CE1_CODIGO"]);
            balancaCampoExtra1TO.Estado = (EstadoBalancaEnum)Convert.ToInt32(dr["BC1_ESTADO"]);
            balancaCampoExtra1TO.Manual = Convert.ToBoolean(dr["BC1_MANUAL"]);

            return balancaCampoExtra1TO;
        }

        /// <summary>
        /// Sets the manual flag through atualizarTipoAssociacao, selecting by scale code and field
        /// code. The nullable codigoCE1 goes into its parameter as given.
        /// </summary>
        public void AtualizaTipoAssociacao(bool tipoManual, int? codigoCE1, Int32 codigoBalanca)
        {
            SqlParameter[] parametros = new SqlParameter[3];
            parametros[0] = new SqlParameter("@BAL_CODIGO", codigoBalanca);
            parametros[1] = new SqlParameter("@BC1_MANUAL", tipoManual);
            parametros[2] = new SqlParameter("@CE1_CODIGO", codigoCE1);
           
            Executa("atualizarTipoAssociacao", parametros, false);

        }

        /// <summary>
        /// Only Codigo is copied from the transfer object before the inherited Exclui runs; the
        /// other fields keep their current values.
        /// </summary>
        public void ExcluiAssociacao(Comuns.TOs.BalancaCampoExtra1TO balancaCampoExtra1TO)
        {
            Codigo = balancaCampoExtra1TO.Codigo;
            Exclui();
        }

        /// <summary>
        /// Deletes by field and scale code through excluiAssociacaoBalancaCampoExtra1 rather than
        /// through Exclui. Both codes are written to the fields first because ObtemParametros reads
        /// them from there.
        /// </summary>
        public void ExcluiAssociacao(int codCampoExtra1, int codBalana)
        {
            CodCampoExtra1 = codCampoExtra1;
            CodBalanca = codBalana;
            Executa("excluiAssociacaoBalancaCampoExtra1", ObtemParametros(), false);
        }


        /// <summary>
        /// Returns the association for one entity and one scale, built by MontaTO from the first
        /// row found. Returns null when the command yields no row, and the first table is indexed
        /// without checking Tables.Count.
        /// </summary>
        public EntidadeAssociavelTO ConsultaPorCodEntidadeCodBalanca(int codEntidade, int codBalanca)
        {
            SqlParameter[] parametros = new SqlParameter[2];
            parametros[0] = new SqlParameter("@CE1_CODIGO", codEntidade);
            parametros[1] = new SqlParameter("@BAL_CODIGO", codBalanca);

            System.Data.DataSet registros = Seleciona("consultaPorCodEntidadeCodBalanca", parametros);
            Comuns.TOs.BalancaCampoExtra1TO balancaCampoExtra1TO = null;

            if (registros.Tables[0].Rows.Count > 0)
            {
                System.Data.DataRow dr = registros.Tables[0].Rows[0];

                balancaCampoExtra1TO = (Comuns.TOs.BalancaCampoExtra1TO)MontaTO(dr);
            }
            return balancaCampoExtra1TO;
        }

        /// <summary>
        /// This overload selects the single association by its own BC1_CODIGO instead of by scale
        /// and field, through a different command.
        /// </summary>
        public void AtualizaTipoAssociacao(bool Manual, int CodBalancaCampoExtra1)
        {
            SqlParameter[] parametros = new SqlParameter[2];
            parametros[0] = new SqlParameter("@BC1_MANUAL", Manual);
            parametros[1] = new SqlParameter("@BC1_CODIGO", CodBalancaCampoExtra1);

            Executa("atualizarTipoAssociacaoCodRelacionamento", parametros, false);

        }

        /// <summary>
        /// Sends only the field code and the state, cast explicitly to its integer value; the
        /// command receives no scale code.
        /// </summary>
        public void AtualizaEstadoBalanca(int codEntidade, EstadoBalancaEnum estadoBalancaEnum)
        {

            SqlParameter[] parametros = new SqlParameter[2];
            List<Comuns.TOs.BalancaCampoExtra1TO> balancasCampoExtra1 = new List<Comuns.TOs.BalancaCampoExtra1TO>();
            parametros[0] = new SqlParameter("@CE1_CODIGO", codEntidade);
            parametros[1] = new SqlParameter("@BC1_ESTADO", (Int32)estadoBalancaEnum);

            Executa("atualizaEstadoBalancaCampoExtra1", parametros, false);

        }

        public void DesassociacaoAutomatica(bool manterAssociacaoManual)
        {
            SqlParameter[] parametros = new SqlParameter[1];

            parametros[0] = new SqlParameter("@BC1_MANUAL", manterAssociacaoManual);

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
