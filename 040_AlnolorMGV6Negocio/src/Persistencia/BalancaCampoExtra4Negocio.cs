/*
 * Keeps the links between a scale and an extra-field-4 entity in table tbBalCE4, on the
 * AbstractNegocio base that runs queries, saves and deletes. A BalancaCampoExtra4TO field holds
 * the record being edited. It is loaded from a row by AtualizaDados, overwritten from a TO,
 * emptied by LimpaCampos, and read by ObtemParametros to form the save parameters. AssociaBalanca
 * combines these steps to insert a link. The update, delete and lookup methods run parameterised
 * SQL directly against the table, matching on scale and entity code.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using Alnolor.Componentes;
using Alnolor.MGV6.Comuns;
using static Alnolor.MGV6.Comuns.BD_SQL.Tabela;
using Alnolor.MGV6.Comuns.Enums;
using Alnolor.MGV6.Comuns.Exceptions;
using Alnolor.MGV6.Comuns.TOs;

namespace Alnolor.MGV6.Negocio.Persistencia
{
    public class BalancaCampoExtra4Negocio : AbstractNegocio, IAssociavelABalanca, INegocio
    {
        /// <summary>
        /// Current link record. Only MontaTO and LimpaCampos replace the whole object;
        /// AtualizaDados(TO) changes four of its fields.
        /// </summary>
        private BalancaCampoExtra4TO FBalancaCampoExtra4TO;
        /// <summary>
        /// Supplies the base with table name and identity column from the tbBalCE4 descriptor, and
        /// must run in each constructor before the object is used.
        /// </summary>
        private void ConstroiClasse()
        {
            FBalancaCampoExtra4TO = new BalancaCampoExtra4TO();
            SQLObj = new tbBalCE4();
            Tabela = SQLObj.Nome;
            Chave = SQLObj.Identity;
        }
        public BalancaCampoExtra4Negocio()
        {
            ConstroiClasse();
        }
        public BalancaCampoExtra4Negocio(int unidadeNegocio) : base(unidadeNegocio)
        {
            ConstroiClasse();
        }
        /// <summary>
        /// Reads only the first row of the first table; Codigo comes from BC4_CODIGO as text.
        /// </summary>
        public override void AtualizaDados(DataSet dados)
        {
            if (dados.Tables[0].Rows.Count > 0)
            {
                DataRow dr = dados.Tables[0].Rows[0];
                Codigo = dr["BC4_CODIGO"].ToString();
                FBalancaCampoExtra4TO = MontaTO(dr);
                MontaTO(dr);
            }
            else
                LimpaCampos();
            // Fires for found and empty results alike, so an empty load raises the empty-record
            // event first and then this one.
            ChamaEventoDadoAtualizado();
        }
        /// <summary>
        /// Codigo is not copied, so the held record keeps its own key; null leaves the record
        /// unchanged.
        /// </summary>
        public void AtualizaDados(BalancaCampoExtra4TO balancaCampoExtra4TO)
        {
            if (balancaCampoExtra4TO != null)
            {
                FBalancaCampoExtra4TO.CodBalanca = balancaCampoExtra4TO.CodBalanca;
                FBalancaCampoExtra4TO.CodEntidade = balancaCampoExtra4TO.CodEntidade;
                FBalancaCampoExtra4TO.Estado = balancaCampoExtra4TO.Estado;
                FBalancaCampoExtra4TO.Manual = balancaCampoExtra4TO.Manual;
            }
        }
        public override void LimpaCampos()
        {
            Codigo = string.Empty;
            FBalancaCampoExtra4TO = new BalancaCampoExtra4TO();
            ChamaEventoCadastroVazio();
        }
        protected override SqlParameter[] ObtemParametros()
        {
            SqlParameter[] sqlparametros = new SqlParameter[6];
            sqlparametros[0] = new SqlParameter(TabelaBase.GetParametro("BC4_CODIGO"), FBalancaCampoExtra4TO.Codigo);
            sqlparametros[1] = new SqlParameter(TabelaBase.GetParametro("BAL_CODIGO"), FBalancaCampoExtra4TO.CodBalanca);
            sqlparametros[2] = new SqlParameter(TabelaBase.GetParametro("CE4_CODIGO"), FBalancaCampoExtra4TO.CodEntidade);
            sqlparametros[3] = new SqlParameter(TabelaBase.GetParametro("BC4_ESTADO"), FBalancaCampoExtra4TO.Estado);
            sqlparametros[4] = new SqlParameter(TabelaBase.GetParametro("BC4_MANUAL"), FBalancaCampoExtra4TO.Manual);
            // BC4_DATA is set from the local clock when the parameters are built.
            sqlparametros[5] = new SqlParameter(TabelaBase.GetParametro("BC4_DATA"), DateTime.Now);
            return sqlparametros;
        }
        public override void ValidaSalvar()
        {
            if (!CamposObrigatoriosPreenchidos())
            {
                throw new CampoObrigatorioException("20000");
            }
        }
        private bool CamposObrigatoriosPreenchidos()
        {
            return true;
        }
        /// <summary>
        /// Creates a TO in state Associada with the caller's scale, entity and manual flag, sets
        /// NovoRegistro, copies it into the held record and saves. Since ObtemParametros uses only
        /// the held record, AtualizaDados must precede Salva.
        /// </summary>
        public void AssociaBalanca(EntidadeAssociavelTO entidadeAssociavelTO)
        {
            BalancaCampoExtra4TO balancaCampoExtra4TO = new BalancaCampoExtra4TO();
            balancaCampoExtra4TO.CodBalanca = entidadeAssociavelTO.CodBalanca;
            balancaCampoExtra4TO.CodEntidade = entidadeAssociavelTO.CodEntidade;
            balancaCampoExtra4TO.Estado = EstadoBalancaEnum.Associada;
            balancaCampoExtra4TO.Manual = entidadeAssociavelTO.Manual;
            NovoRegistro = true;
            AtualizaDados(balancaCampoExtra4TO);
            Salva();
        }

        public TipoDadoEnum TipoDado()
        {
            return TipoDadoEnum.CampoExtra4BalancaTO;
        }
        /// <summary>
        /// Maps each row returned by the base query selecionarTodos; a DataSet without tables gives
        /// an empty list.
        /// </summary>
        public override List<AbstractTO> SelecionaTOs()
        {
            List<AbstractTO> l = new List<AbstractTO>();
            DataSet ds = Seleciona("selecionarTodos");
            if (ds.Tables.Count > 0)
            {
                foreach (DataRow r in ds.Tables[0].Rows)
                {
                    l.Add(MontaTO(r));
                }
            }
            return l;
        }
        /// <summary>
        /// Lists every CampoExtra4Negocio record of the same business unit, the entities that can
        /// be linked.
        /// </summary>
        public List<AbstractTO> SelecionaEntidadeTOs()
        {
            CampoExtra4Negocio campoExtra4Negocio = new CampoExtra4Negocio(NumeroUnidadeNegocio);
            return campoExtra4Negocio.SelecionaTOs();
        }
        /// <summary>
        /// Builds a TO from one tbBalCE4 row; a DBNull in any numeric or flag column makes its
        /// conversion throw.
        /// </summary>
        private BalancaCampoExtra4TO MontaTO(DataRow dr)
        {
            BalancaCampoExtra4TO balancaCampoExtra4TO = new BalancaCampoExtra4TO();
            balancaCampoExtra4TO.Codigo = dr["BC4_CODIGO"].ToString();
            // Codes beyond the 16-bit range, such as 40000, raise OverflowException here.
            balancaCampoExtra4TO.CodBalanca = Convert.ToInt16(dr["BAL_CODIGO"]);
            balancaCampoExtra4TO.CodEntidade = Convert.ToInt32(dr["CE4_CODIGO"]);
            // A stored 2 is read as "2", parsed to 2 and cast to the enum, whether or not 2 names
            // a defined member.
            balancaCampoExtra4TO.Estado = (EstadoBalancaEnum)Convert.ToInt16(dr["BC4_ESTADO"].ToString());
            balancaCampoExtra4TO.Manual = Convert.ToBoolean(dr["BC4_MANUAL"]);
            return balancaCampoExtra4TO;
        }
        /// <summary>
        /// Atualiza o campo BC4_MANUAL na tabela tbBalCE4.
        /// </summary>
        /// <param name="tipoManual">
        /// True = campo será gravado como MANUAL e será gravado no arquivo de configuração.
        /// False = campo será gravado como AUTOMATICO e não será gravado no arquivo de configuração.
        /// </param>
        /// <param name="codigoCE4">código do campo extra 4 que terá o campo BC4_MANUAL alterado.</param>
        /// <param name="codigoBalanca">código da balanca que terá o campo BC4_MANUAL alterado.</param>
        public void AtualizaTipoAssociacao(bool tipoManual, int? codigoCE4, int codigoBalanca)
        {
            SqlParameter[] SQLParametros = new SqlParameter[3];
            SQLParametros[0] = new SqlParameter(TabelaBase.GetParametro("BAL_CODIGO"), codigoBalanca);
            SQLParametros[1] = new SqlParameter(TabelaBase.GetParametro("BC4_MANUAL"), tipoManual);
            SQLParametros[2] = new SqlParameter(TabelaBase.GetParametro("CE4_CODIGO"), codigoCE4);
            Executa(string.Format("UPDATE tbBalCE4 SET BC4_MANUAL = @BC4_MANUAL WHERE CE4_CODIGO = @CE4_CODIGO AND BAL_CODIGO = @BAL_CODIGO"), SQLParametros, false);
        }
        /// <summary>
        /// Removes every row for the pair by direct SQL, without touching the held record or
        /// Codigo.
        /// </summary>
        public void ExcluiAssociacao(int codCampoExtra4, int codBalana)
        {
            SqlParameter[] sqlparametros = new SqlParameter[2];
            sqlparametros[0] = new SqlParameter(TabelaBase.GetParametro("BAL_CODIGO"), codBalana);
            sqlparametros[1] = new SqlParameter(TabelaBase.GetParametro("CE4_CODIGO"), codCampoExtra4);
            Executa("DELETE FROM tbBalCE4 WHERE BAL_CODIGO = @BAL_CODIGO AND CE4_CODIGO = @CE4_CODIGO", sqlparametros, false);
        }
        public void ExcluiAssociacao(BalancaCampoExtra2TO balancaCampoExtra2TO)
        {
            Codigo = balancaCampoExtra2TO.Codigo;
            Exclui();
        }

        /// <summary>
        /// Returns the first matching row mapped to a TO, or null when the pair has no link.
        /// </summary>
        public EntidadeAssociavelTO ConsultaPorCodEntidadeCodBalanca(int codEntidade, int codBalanca)
        {
            SqlParameter[] sqlparametros = new SqlParameter[2];
            sqlparametros[0] = new SqlParameter(TabelaBase.GetParametro("CE4_CODIGO"), codEntidade);
            sqlparametros[1] = new SqlParameter(TabelaBase.GetParametro("BAL_CODIGO"), codBalanca);

            DataSet ds = Seleciona("SELECT * FROM tbBalCE4 WHERE CE4_CODIGO = @CE4_CODIGO AND BAL_CODIGO = @BAL_CODIGO", sqlparametros);

            BalancaCampoExtra4TO balancaCampoExtra4TO = null;

            if (ds.Tables[0].Rows.Count > 0)
            {
                DataRow r = ds.Tables[0].Rows[0];
                balancaCampoExtra4TO = MontaTO(r);
            }

            return balancaCampoExtra4TO;
        }

        public void AtualizaTipoAssociacao(Boolean Manual, int codBalancaCampoExtra4)
        {
        }

        /// <summary>
        /// Exclui as associações automaticas do Campo Extra 4
        /// </summary>
        /// <param name="manterAssociacaoManual">true exclui apenas quando não há uma associação manual para o campo extra 4 e balança, e false quando há apenas uma associação manual para o campo extra 4 e balança.</param>
        public void DesassociacaoAutomatica(Boolean manterAssociacaoManual)
        {
            SqlParameter[] SQLParametros = new SqlParameter[1];
            SQLParametros[0] = new SqlParameter(TabelaBase.GetParametro("BC4_MANUAL"), manterAssociacaoManual);
            // The alias balCE4 ties the NOT EXISTS subquery to each candidate row, and the test 0
            // = @BC4_MANUAL turns on the manual branch only for false.
            Executa("DELETE tbBalCE4 FROM tbBalCE4 balCE4 WHERE (balCE4.BC4_MANUAL = 1 AND 0 = @BC4_MANUAL) OR (balCE4.BC4_MANUAL = 0 AND not exists (SELECT 'x' FROM tbItens ,tbItemBalanca where tbItens.CE4_CODIGO = balCE4.CE4_CODIGO AND tbItemBalanca.BAL_CODIGO = balCE4.BAL_CODIGO AND tbItemBalanca.ITN_CODIGO = tbItens.ITN_CODIGO  ))", SQLParametros, false);

        }

        private String MontaClasulaIN(List<int> codigos)
        {
            String clausula = "";
            foreach (int i in codigos)
            {
                clausula = clausula + i + ", ";
            }
            if (codigos.Count > 0)
                clausula = clausula.Remove(clausula.Length - 2);

            return clausula;
        }
    }
}
