/*
 * Reads and writes rows of tbBalCE4, each pairing a BAL_CODIGO with a CE4_CODIGO and carrying a
 * state, a manual flag and a date. The current record lives in FBalancaCampoExtra4TO:
 * AtualizaDados and AssociaBalanca fill it, ObtemParametros turns it into SQL parameters, and
 * LimpaCampos resets it. MontaTO converts each data row into a TO for single loads, lists and
 * lookups. Other methods run fixed SQL statements directly against the table to change the manual
 * flag or delete associations by pair or in bulk.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using Alnolor.Componentes;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Enums;

namespace Alnolor.MGV7.Negocio.Persistencia
{
    public class BalancaCampoExtra4Negocio : AbstractNegocio, Alnolor.MGV7.Comuns.InterfaceNegocio.IBalancaCampoExtra4Negocio
    {
        #region Propriedades

        /// <summary>
        /// Holds the record loaded or being built. LimpaCampos and AtualizaDados(DataSet) replace
        /// the object, while AtualizaDados(BalancaCampoExtra4TO) copies fields into the existing
        /// one.
        /// </summary>
        public BalancaCampoExtra4TO FBalancaCampoExtra4TO { get; set; }

        #endregion


        #region Construtor


        /// <summary>
        /// Both constructors call this, so every instance starts with an empty TO and with Tabela
        /// and Chave taken from the Nome and Identity of the tbBalCE4 definition.
        /// </summary>
        private void ConstroiClasse()
        {
            this.FBalancaCampoExtra4TO = new BalancaCampoExtra4TO();
            this.SQLObj = new Comuns.BD_SQL.Tabela.tbBalCE4();

            Tabela = SQLObj.Nome;
            this.Chave = SQLObj.Identity;
        }

        public BalancaCampoExtra4Negocio()
        {
            this.ConstroiClasse();
        }

        public BalancaCampoExtra4Negocio(int unidadeNegocio)
            : base(unidadeNegocio)
        {
            this.ConstroiClasse();
        }

        #endregion

        #region métodos

        /// <summary>
        /// Only the first row of the first table is used. An empty table clears the fields through
        /// LimpaCampos, which raises ChamaEventoCadastroVazio, and ChamaEventoDadoAtualizado is
        /// then raised too, so listeners get both events.
        /// </summary>
        public override void AtualizaDados(System.Data.DataSet dados)

        {
            if (dados.Tables[0].Rows.Count > 0)
            {
                DataRow registro = dados.Tables[0].Rows[0];
                // Codigo keeps BC4_CODIGO as text, whatever its column type.
                Codigo = registro["BC4_CODIGO"].ToString();

                FBalancaCampoExtra4TO = MontaTO(registro);
                MontaTO(registro);
            }
            else
            {
                LimpaCampos();
            }

            this.ChamaEventoDadoAtualizado();
        }

        /// <summary>
        /// Copies only CodBalanca, CodEntidade, Estado and Manual, so the Codigo already in
        /// FBalancaCampoExtra4TO is kept. A null argument changes nothing and raises no event.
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

            this.ChamaEventoCadastroVazio();
        }

        /// <summary>
        /// Builds one parameter per column from the current TO. BC4_DATA is not read from the TO
        /// but set to the local time at the moment the array is built.
        /// </summary>
        protected override SqlParameter[] ObtemParametros()
        {
            return new SqlParameter[]{
                                new SqlParameter(TabelaBase.GetParametro("BC4_CODIGO"),this.FBalancaCampoExtra4TO.Codigo),
                                new SqlParameter(TabelaBase.GetParametro("BAL_CODIGO"),this.FBalancaCampoExtra4TO.CodBalanca),
                                new SqlParameter(TabelaBase.GetParametro("CE4_CODIGO"),this.FBalancaCampoExtra4TO.CodEntidade),
                                new SqlParameter(TabelaBase.GetParametro("BC4_ESTADO"),this.FBalancaCampoExtra4TO.Estado),
                                new SqlParameter(TabelaBase.GetParametro("BC4_MANUAL"),this.FBalancaCampoExtra4TO.Manual),
                                new SqlParameter(TabelaBase.GetParametro("BC4_DATA"),DateTime.Now),
            };
        }
        /// <summary>
        /// Throws CampoObrigatorioException with code "20000" when CamposObrigatoriosPreenchidos
        /// returns false.
        /// </summary>
        public override void ValidaSalvar()
        {
            if (!CamposObrigatoriosPreenchidos())
            {
                throw new Alnolor.MGV7.Comuns.Exceptions.CampoObrigatorioException("20000"); //Há campos obrigatórios em branco
            }
        }

        private bool CamposObrigatoriosPreenchidos()
        {
            bool resultado = true;

            return resultado;
        }

        /// <summary>
        /// Builds a TO from the entity with Estado forced to ASSOCIADO and sets NovoRegistro before
        /// Salva. AtualizaDados copies the four fields into FBalancaCampoExtra4TO, and
        /// ObtemParametros reads them from there.
        /// </summary>
        public void AssociaBalanca(EntidadeAssociavelTO entidadeAssociavelTO)
        {
            BalancaCampoExtra4TO balancaCampoExtra4TO = new BalancaCampoExtra4TO();
            balancaCampoExtra4TO.CodBalanca = entidadeAssociavelTO.CodBalanca;
            balancaCampoExtra4TO.CodEntidade = entidadeAssociavelTO.CodEntidade;
            balancaCampoExtra4TO.Estado = EstadoBalancaEnum.ASSOCIADO;
            balancaCampoExtra4TO.Manual = entidadeAssociavelTO.Manual;
            this.NovoRegistro = true;
            AtualizaDados(balancaCampoExtra4TO);
            Salva();
        }

        #endregion

        #region IEntidadeAssociavel Members

        public Alnolor.MGV7.Comuns.Enums.TipoDadoEnum TipoDado()
        {
            return Alnolor.MGV7.Comuns.Enums.TipoDadoEnum.BALANCA_CAMPO_EXTRA_4;
        }

        #endregion

        #region IBalancaCampoExtra4Negocio Members

        /// <summary>
        /// Runs the "selecionarTodos" selection and maps every row of the first table. If no table
        /// comes back, an empty list is returned.
        /// </summary>
        public override List<AbstractTO> SelecionaTOs()
        {
            List<AbstractTO> ListaTOs = new List<AbstractTO>();
            DataSet dados = Seleciona("selecionarTodos");

            if (dados.Tables.Count > 0)
            {
                foreach (DataRow registro in dados.Tables[0].Rows)
                {
                    ListaTOs.Add(MontaTO(registro));
                }
            }

            return ListaTOs;
        }

        /// <summary>
        /// Delegates to CampoExtra4Negocio for the same NumeroUnidadeNegocio, so it returns that
        /// class's TOs rather than rows of tbBalCE4.
        /// </summary>
        public List<AbstractTO> SelecionaEntidadeTOs()
        {
            return new CampoExtra4Negocio(NumeroUnidadeNegocio).SelecionaTOs();
        }

        /// <summary>
        /// BAL_CODIGO goes through Convert.ToInt16, so a value outside -32768..32767 throws
        /// OverflowException. BC4_ESTADO is read as text, parsed as a short and cast to
        /// EstadoBalancaEnum, so "1" becomes the member with value 1. A DBNull in BC4_ESTADO gives
        /// "" and a FormatException.
        /// </summary>
        private BalancaCampoExtra4TO MontaTO(System.Data.DataRow dr)
        {
            BalancaCampoExtra4TO balancaCampoExtra4TRO = new BalancaCampoExtra4TO();
            balancaCampoExtra4TRO.Codigo = dr["BC4_CODIGO"].ToString();
            balancaCampoExtra4TRO.CodBalanca = Convert.ToInt16(dr["BAL_CODIGO"]);
            balancaCampoExtra4TRO.CodEntidade = Convert.ToInt32(dr["CE4_CODIGO"]);
            balancaCampoExtra4TRO.Estado = (EstadoBalancaEnum)Convert.ToInt16(dr["BC4_ESTADO"].ToString());
            balancaCampoExtra4TRO.Manual = Convert.ToBoolean(dr["BC4_MANUAL"]);
            return balancaCampoExtra4TRO;
        }

        /// <summary>
        /// Sets BC4_MANUAL on every row that matches both codes, not just one record. Nothing else
        /// in the row changes, BC4_DATA included.
        /// </summary>
        public void AtualizaTipoAssociacao(bool tipoManual, int? codigoCE4, int codigoBalanca)
        {
            SqlParameter[] parametros = new SqlParameter[]{new SqlParameter(TabelaBase.GetParametro("BAL_CODIGO"), codigoBalanca),
                                                         new SqlParameter(TabelaBase.GetParametro("BC4_MANUAL"), tipoManual),
                                                         new SqlParameter(TabelaBase.GetParametro("CE4_CODIGO"), codigoCE4)};

            Executa(@"UPDATE tbBalCE4 SET BC4_MANUAL = @BC4_MANUAL WHERE CE4_CODIGO = @CE4_CODIGO AND BAL_CODIGO = @BAL_CODIGO",
                    parametros, false);
        }

        /// <summary>
        /// Deletes by the balance and entity pair rather than by BC4_CODIGO, so every row with that
        /// pair is removed.
        /// </summary>
        public void ExcluiAssociacao(int codCampoExtra4, int codBalana)
        {
            SqlParameter[] parametros = new SqlParameter[]
            {
                new SqlParameter(TabelaBase.GetParametro("BAL_CODIGO"), codBalana),
                new SqlParameter(TabelaBase.GetParametro("CE4_CODIGO"), codCampoExtra4)
            };
            Executa(@"DELETE FROM tbBalCE4 WHERE BAL_CODIGO = @BAL_CODIGO AND CE4_CODIGO = @CE4_CODIGO"
                   , parametros, false);
        }

        /// <summary>
        /// Takes only Codigo from the given TO and deletes through Exclui, which works on this
        /// instance's Codigo.
        /// </summary>
        public void ExcluiAssociacao(BalancaCampoExtra2TO balancaCampoExtra2TO)
        {
            Codigo = balancaCampoExtra2TO.Codigo;
            Exclui();
        }

        /// <summary>
        /// Returns the first matching row as a TO typed as EntidadeAssociavelTO, or null when no
        /// row matches both codes.
        /// </summary>
        public EntidadeAssociavelTO ConsultaPorCodEntidadeCodBalanca(int codEntidade, int codBalanca)
        {
            SqlParameter[] parametros = new SqlParameter[]{   
                                     new SqlParameter(TabelaBase.GetParametro("CE4_CODIGO"), codEntidade),
                                     new SqlParameter(TabelaBase.GetParametro("BAL_CODIGO"), codBalanca)
            };

            DataSet ds = this.Seleciona(@"SELECT * FROM tbBalCE4 WHERE CE4_CODIGO = @CE4_CODIGO AND BAL_CODIGO = @BAL_CODIGO", parametros);
            BalancaCampoExtra4TO balancaCampoExtra4TO = null;

            if (ds.Tables[0].Rows.Count > 0)
            {

                DataRow registro = ds.Tables[0].Rows[0];
                balancaCampoExtra4TO = this.MontaTO(registro);

            }

            return balancaCampoExtra4TO;
        }



        public void AtualizaTipoAssociacao(bool Manual, int codBalancaCampoExtra4)
        {
        }


        public void DesassociacaoAutomatica(bool manterAssociacaoManual)
        {

            SqlParameter[] parametros = new SqlParameter[]{
                new SqlParameter(Alnolor.Componentes.TabelaBase.GetParametro("BC4_MANUAL"), manterAssociacaoManual)        
            };

            Executa(@"DELETE tbBalCE4 
                            FROM tbBalCE4 balCE4
                        WHERE
                            (balCE4.BC4_MANUAL = 1 AND 0 = @BC4_MANUAL) OR
                            (balCE4.BC4_MANUAL = 0 AND not exists (SELECT 'x'
                                                                     FROM tbItens
                                                                         ,tbItemBalanca
                                                                    where tbItens.CE4_CODIGO = balCE4.CE4_CODIGO
                                                                      AND tbItemBalanca.BAL_CODIGO = balCE4.BAL_CODIGO
                                                                      AND tbItemBalanca.ITN_CODIGO = tbItens.ITN_CODIGO))", parametros, false);
        }
        #endregion 

        #region Métodos Privados
        /// <summary>
        /// Joins the codes with ", ", so [3, 7] becomes "3, 7" once the last two characters are
        /// cut. The cut runs only for a non-empty list, because Remove(-2) on an empty string would
        /// throw, and an empty list gives "".
        /// </summary>
        private string MontaClasulaIN(List<int> codigos)
        {
            string listaClasula = "";
            foreach (int codigo in codigos)
            {
                listaClasula += codigo.ToString() + ", ";
            }

            if (codigos.Count > 0)
            {
                listaClasula = listaClasula.Remove(listaClasula.Length - 2);
            }
            return listaClasula;
        }
        #endregion
    }
}
