/*
 * Manages scale transaction records in tbTransacoesBalanca. It maps rows into TransacaoBalancaTO
 * objects, records new transactions through a stored procedure, changes their situation tags, runs
 * report queries and deletes, and feeds text, spreadsheet and API exports. A second path reads
 * files a scale left in an FTP folder into a DataSet and stores the raw rows in staging tables.
 * Inside one transaction it then rolls them up into accumulated totals, printed-label counts,
 * Sobrecarga and Tolerancia entries and per-hour counts, marks them processed and writes a receipt
 * file. MontaTO is the shared row mapper, and it enriches records from the item and department
 * dictionaries once MontaDicionarioItens and MontaDicionarioDepartamentos have loaded them.
 * Methods that open a connection themselves close it in a finally block.
 */
using System;
using System.Linq;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Text;
using System.Runtime.Serialization;
using static Alnolor.MGV7.Comuns.BD_SQL.Tabela;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Comuns;
using Alnolor.Componentes;
using Alnolor.Componentes.Logger;
using Alnolor.MGV7.Negocio.Persistencia;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.Exceptions;
using Alnolor.MGV7.Negocio.Exportacao;
using Alnolor.MGV7.Negocio.Importacao;
using System.Reflection;
using Alnolor.MGV7.Comuns.InterfaceNegocio;
using Alnolor.MGV7.Comuns.EntidadesImportacao;

namespace Alnolor.MGV7.Negocio.Persistencia
{
    /// <summary>
    /// Toda manipulação com o TO de Transações de Balança, deve ser feita nesta camada.
    /// </summary>
    public class TransacaoBalancaNegocio : AbstractNegocio, ITransacaoBalancaNegocio
    {

        #region atributos privados

        /// <summary>
        /// Item cache keyed by item code as a string. It stays null until MontaDicionarioItens
        /// runs, and MontaTO checks for null before using it to replace the description, the
        /// InfoPlu fields and the department code.
        /// </summary>
        IDictionary<string, AbstractTO> dicionarioItens = null;
        /// <summary>
        /// Department cache keyed by department code as a string, filled by
        /// MontaDicionarioDepartamentos. MontaTO uses it only after an item hit, to turn the item's
        /// department code into DeptoItemDescricao.
        /// </summary>
        IDictionary<string, AbstractTO> dicionarioDeptos = null;

        #endregion

        /// <summary>
        /// Current record of this instance. AtualizaDados replaces it with the first row found,
        /// LimpaCampos resets its fields in place, and RegistraTransacao and ValidaSalvar read from
        /// it, so it must be filled before saving.
        /// </summary>
        public TransacaoBalancaTO TransacaoBalanca { get; set; }

        /// <summary>
        /// Constroi as instâncias da classe e configura valores básicos da camada de negócios
        /// </summary>
        private void ConstroiClasse()
        {
            // Sets the table object, its name and TRB_SEQUENCIAL as the key for the base class,
            // and creates an empty TO so LimpaCampos and RegistraTransacao never meet a null
            // TransacaoBalanca.
            SQLObj = new tbTransacoesBalanca();
            this.Tabela = SQLObj.Nome;
            this.Chave = "TRB_SEQUENCIAL";
            this.TransacaoBalanca = new TransacaoBalancaTO();
        }

        public TransacaoBalancaNegocio()
        {
            // Both constructors run the same setup; this one uses the parameterless base
            // constructor.
            this.ConstroiClasse();
        }

        public TransacaoBalancaNegocio(int numeroUnidadeNegocio)
            : base(numeroUnidadeNegocio)
        {
            // The unit number goes to the base class; MontaTO later copies it to LojaCodigo, and
            // it is passed to helper business objects such as ItemNegocio and BalancaNegocio.
            this.ConstroiClasse();
        }

        /// <summary>
        /// Recebe um Registro do banco de dados e a converte em um Objeto (TO)
        /// Converte os campos do recordSet em propriedades no TO
        /// </summary>
        private TransacaoBalancaTO MontaTO(DataRow drAtual)
        {
            // Some columns are read without a Contains check: TRB_SEQUENCIAL, OPE_OPERADOR,
            // OPE_CODIGO, BAL_CODIGO, ITN_CODIGO, TRB_DESCRITIVO and the TRB_ date, weight, price,
            // situation, email, validity, sequence, export, baixa and lote fields. Every query
            // passed here must return these. The rest are optional, so the same mapper serves the
            // full select, report views and the API queries.
            TransacaoBalancaTO to = new TransacaoBalancaTO();
            to.Codigo = drAtual["TRB_SEQUENCIAL"].ToString();
            to.Operador = Metodos.DBNullAsString(drAtual["OPE_OPERADOR"]);
            to.CodigoDoOperador = Metodos.DBNullAsString(drAtual["OPE_CODIGO"]);
            to.Balanca = Metodos.DBNullAsInt(drAtual["BAL_CODIGO"]);
            to.Item = Metodos.DBNullAsInt(drAtual["ITN_CODIGO"]);
            to.Data = Metodos.DBNullAsDateTime(drAtual["TRB_DATA"]);
            to.Peso = Metodos.DBNullAsDecimal(drAtual["TRB_PESO"], 0);
            to.Quantidade = Metodos.DBNullAsInt(drAtual["TRB_QUANTIDADE"]);
            to.Preco = Metodos.DBNullAsDecimal(drAtual["TRB_PRECO"], 0);
            to.PrecoTotal = Metodos.DBNullAsDecimal(drAtual["TRB_PRECO_TOTAL"], 0);
            // Null characters are stripped from the stored description before it is used or tested
            // for emptiness below.
            to.Descritivo = Metodos.DBNullAsString(drAtual["TRB_DESCRITIVO"]).Replace("\0", "");
            if (dicionarioItens != null && dicionarioItens.ContainsKey(to.Item.ToString()))
            {
                ItemTO itemTO = dicionarioItens[to.Item.ToString()] as ItemTO;
                // An item found in the cache overrides the stored description with its four lines
                // joined by single spaces. Missing lines become empty, so lines "A", "B", null,
                // null give "A B  " with trailing spaces; that is not empty and so blocks the
                // ITN_DESCRITIVO fallback below.
                to.Descritivo = Metodos.NullAsString(itemTO.Descritivo1aLinha) + " " + Metodos.NullAsString(itemTO.Descritivo2aLinha) + " " + Metodos.NullAsString(itemTO.Descritivo3aLinha) + " " + Metodos.NullAsString(itemTO.Descritivo4aLinha);
                to.InfoPlu1 = itemTO.InfoPlu1;
                to.InfoPlu2 = itemTO.InfoPlu2;
            }

            // Falls back to the joined item description only when neither the stored text nor the
            // cache produced anything.
            if (to.Descritivo.Length == 0 && drAtual.Table.Columns.Contains("ITN_DESCRITIVO"))
            {
                to.Descritivo = Metodos.DBNullAsString(drAtual["ITN_DESCRITIVO"]);
            }

            // The optional columns from here on default to empty or zero when the query does not
            // return them, so the TO has defined values whatever the query shape.
            if (drAtual.Table.Columns.Contains("OPE_NOME"))
            {
                to.NomeOperador = Metodos.DBNullAsString(drAtual["OPE_NOME"]);
            }
            else
            {
                to.NomeOperador = string.Empty;
            }

            if (drAtual.Table.Columns.Contains("ITN_TIPO"))
            {
                to.TipoDavenda = Metodos.DBNullAsInt(drAtual["ITN_TIPO"], 0);
            }
            else
            {
                to.TipoDavenda = 0;
            }

            if (drAtual.Table.Columns.Contains("DPT_CODIGO"))
            {
                to.CodigoDeptoItem = Metodos.DBNullAsInt(drAtual["DPT_CODIGO"], 0);
            }
            else
            {
                to.CodigoDeptoItem = 0;
            }

            if (drAtual.Table.Columns.Contains("DPT_NOME"))
            {
                to.DescricaoDeptoItem = Metodos.DBNullAsString(drAtual["DPT_NOME"]);
            }
            else
            {
                to.DescricaoDeptoItem = string.Empty;
            }

            if (drAtual.Table.Columns.Contains("TRB_SITUACAO_TRADUZIDO"))
            {
                to.SituacaoTransacaoTraduzida = Metodos.DBNullAsString(drAtual["TRB_SITUACAO_TRADUZIDO"]);
            }
            else
            {
                to.SituacaoTransacaoTraduzida = string.Empty;
            }

            // The situation is stored as a tag number and mapped back to the enum through its tag
            // attribute.
            int traducao = Metodos.DBNullAsInt(drAtual["TRB_TAG_SITUACAO"]);
            to.Situacao = Enumerador.RecuperaEnumeradorPelaTag<SituacaoTransacaoBalancaEnum>(traducao);
            to.EmailEnviadoParaSupervisor = Metodos.DBNullAsBoolean(drAtual["TRB_EMAIL_SUPERVISOR_ENVIADO"]);
            // The nullable casts keep missing dates as null instead of turning them into a default
            // date.
            to.DataValidade = (DateTime?)Metodos.DBNullAsNull(drAtual["TRB_DATA_VALIDADE"]);
            to.SequenciaBalanca = Metodos.DBNullAsInt(drAtual["TRB_SEQUENCIA_BAL"]);
            to.DataUltimaExportacao = (DateTime?)Metodos.DBNullAsNull(drAtual["TRB_DATA_ULTIMA_EXPORTACAO"]);
            to.DataDaBaixaDaTransacao = (DateTime?)Metodos.DBNullAsNull(drAtual["TRB_DATA_BAIXA_TRANSACAO"]);
            to.Lote = Metodos.DBNullAsString(drAtual["TRB_LOTE"]);
            // Convert.ToBoolean is applied directly, so these two flag columns, when present, must
            // not hold NULL, since converting DBNull throws.
            if (drAtual.Table.Columns.Contains("TRB_CKOUT_EXPERT"))
            {
                to.EnviadaCKExperts = Convert.ToBoolean(drAtual["TRB_CKOUT_EXPERT"]);
            }

            if (drAtual.Table.Columns.Contains("TRB_MODO_QUEBRA"))
            {
                to.ModoQuebra = Convert.ToBoolean(drAtual["TRB_MODO_QUEBRA"]);
            }
            // Every TO carries the business unit of this instance, not a value from the row.
            to.LojaCodigo = NumeroUnidadeNegocio;

            // Second cache lookup, for department data. The item's department code is taken
            // whenever the item is cached, and its description only when the department cache also
            // has that code.
            if (dicionarioItens != null && dicionarioItens.ContainsKey(to.Item.ToString()))
            {
                to.DeptoItemCodigo = (dicionarioItens[to.Item.ToString()] as ItemTO).CodDepartamento;
                if (dicionarioDeptos != null && dicionarioDeptos.ContainsKey(to.DeptoItemCodigo.ToString()))
                {
                    to.DeptoItemDescricao = (dicionarioDeptos[to.DeptoItemCodigo.ToString()] as DepartamentoTO).Descricao;

                }
            }

            // Tara is read only when the query returns it; otherwise PesoTara keeps the TO's
            // default.
            if (drAtual.Table.Columns.Contains("TRB_TARA"))
            {
                to.PesoTara = Metodos.DBNullAsDecimal(drAtual["TRB_TARA"], 0);
            }

            if (drAtual.Table.Columns.Contains("TRB_DATA_VALIDADE"))
            {
                to.DataEHoraDeValidade = Metodos.DBNullAsDateTimeNullable(drAtual["TRB_DATA_VALIDADE"]);
            }

            if (drAtual.Table.Columns.Contains("TRB_TAG_SITUACAO"))
            {
                // Vendido and Cancelado compare the raw tag with fixed values instead of going
                // through the enum, and both stay false for any other tag.
                // CancelaTransacoesComanda writes the same value that sets Cancelado here.
                to.Vendido = Metodos.DBNullAsInt(drAtual["TRB_TAG_SITUACAO"]) == 1219;
                to.Cancelado = Metodos.DBNullAsInt(drAtual["TRB_TAG_SITUACAO"]) == 114604;
            }

            if (drAtual.Table.Columns.Contains("TRB_DATA_EXPORTACAO_API"))
            {
                to.DataExportacaoPelaAPI = (DateTime?)Metodos.DBNullAsNull(drAtual["TRB_DATA_EXPORTACAO_API"]);
            }

            // COM_CODIGO is read under the same check, so a query returning TRB_NUMERO_COMANDA_BAL
            // must also return COM_CODIGO.
            if (drAtual.Table.Columns.Contains("TRB_NUMERO_COMANDA_BAL"))
            {
                to.NumeroComandaBalanca = Metodos.DBNullAsIntNullable(drAtual["TRB_NUMERO_COMANDA_BAL"]);
                to.NumeroComandaMGV = Metodos.DBNullAsIntNullable(drAtual["COM_CODIGO"]);
            }

            return to;
        }

        /// <summary>
        /// Popula as classes após a pesquisa realizada na base de dados.
        /// Converte os campos do recordSet em propriedades do TO 
        /// </summary>
        /// <param name="dados"></param>
        public override void AtualizaDados(DataSet dados)
        {
            // Only the first row of the first table is used. It becomes the current TO and its
            // TRB_SEQUENCIAL becomes the base Codigo; an empty result clears the record instead.
            if (dados.Tables[0].Rows.Count > 0)
            {
                DataRow row = dados.Tables[0].Rows[0];
                this.TransacaoBalanca = this.MontaTO(row);
                this.Codigo = Convert.ToString(row["TRB_SEQUENCIAL"]);
            }
            else
            {
                LimpaCampos();
            }
            // The update event fires in both branches, after LimpaCampos has already fired its own
            // empty-record event.
            ChamaEventoDadoAtualizado();
        }

        /// <summary>
        /// Limpa as propriedades do objeto TO.
        /// </summary>
        public override void LimpaCampos()
        {
            // Resets the key and the main fields to neutral values, with Data set to the current
            // time and Situacao to Valida. Fields not listed here, such as DataValidade, PesoTara
            // or the InfoPlu fields, keep their previous values.
            this.Codigo = string.Empty;
            this.TransacaoBalanca.Codigo = string.Empty;
            this.TransacaoBalanca.Operador = string.Empty;
            this.TransacaoBalanca.Balanca = 0;
            this.TransacaoBalanca.Item = 0;
            this.TransacaoBalanca.Descritivo = string.Empty;
            this.TransacaoBalanca.Data = DateTime.Now;
            this.TransacaoBalanca.Peso = 0;
            this.TransacaoBalanca.Quantidade = 0;
            this.TransacaoBalanca.Preco = 0;
            this.TransacaoBalanca.PrecoTotal = 0;
            this.TransacaoBalanca.NomeOperador = string.Empty;
            this.TransacaoBalanca.TipoDavenda = 0;
            this.TransacaoBalanca.Situacao = SituacaoTransacaoBalancaEnum.Valida;
            this.TransacaoBalanca.EmailEnviadoParaSupervisor = false;
            this.TransacaoBalanca.CodigoDeptoItem = 0;
            this.TransacaoBalanca.DescricaoDeptoItem = string.Empty;
            this.TransacaoBalanca.SituacaoTransacaoTraduzida = string.Empty;
            this.TransacaoBalanca.DataUltimaExportacao = null;
            this.TransacaoBalanca.DataDaBaixaDaTransacao = null;
            this.TransacaoBalanca.Lote = string.Empty;
            this.TransacaoBalanca.NumeroComandaBalanca = null;
            this.TransacaoBalanca.NumeroComandaMGV = null;
            // The empty-record event fires after the reset, so listeners see the cleared values.
            ChamaEventoCadastroVazio();
        }

        /// <summary>
        /// Todos os campos que forem para utilização na Stored Procedures serão confeccionados aqui
        /// </summary>
        protected override SqlParameter[] ObtemParametros()
        {
            // Returns an empty array; RegistraTransacao and the other writes in this class build
            // their own parameter arrays.
            return new SqlParameter[] { };
        }

        /// <summary>
        /// Seleciona todos os registros da base
        /// </summary>
        public override List<AbstractTO> SelecionaTOs()
        {
            // Maps every row of the full select with MontaTO; the item and department caches take
            // part only if they were loaded earlier on this instance.
            List<AbstractTO> lst = new List<AbstractTO>();
            TabelaBase table = new tbTransacoesBalanca();
            DataSet ds = Seleciona(table.QuerySelecionaTodos);
            if (ds.Tables.Count > 0)
            {
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    lst.Add(this.MontaTO(dr));
                }
            }
            return lst;
        }

        /// <summary>
        /// Recupera os dados com filtro
        /// </summary>
        public List<AbstractTO> SelecionaTOs(string filtro, string ordem)
        {
            List<AbstractTO> lst = new List<AbstractTO>();
            TabelaBase table = new tbTransacoesBalanca();
            // filtro and ordem are placed as raw SQL after WHERE and ORDER BY, so both must be
            // non-empty SQL fragments. ObtemTransacoesPorComanda passes "COM_CODIGO = n" and "1",
            // the latter ordering by the first column.
            DataSet ds = Seleciona(table.QuerySelecionaTodos + " where " + filtro + " order by " + ordem);
            if (ds.Tables.Count > 0)
            {
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    lst.Add(this.MontaTO(dr));
                }
            }
            return lst;
        }

        public bool RegistraTransacao(bool validaDados = false, bool acumulaDados = false)
        { 
            // Returns true once the procedure has run. Every failure is rethrown after the
            // connection is closed, so a caller never receives false.
            bool retorno = false;
            try
            {
                // With validaDados set, ValidaSalvar throws DadosInvalidosException for an unknown
                // scale or item before anything is written.
                if (validaDados)
                {
                    ValidaSalvar();
                }

                // ModoQuebra must be computed before the remap below, which overwrites the sale
                // types it tests. Type 15 gives ModoQuebra true and is sent as 1; type 14 gives
                // true and is sent as 0; any other type gives false and is sent unchanged. The
                // remap changes TransacaoBalanca in place, so a second call on the same object
                // sees 0 or 1 and sets ModoQuebra false.
                this.TransacaoBalanca.ModoQuebra = (TransacaoBalanca.TipoDavenda == 14 || TransacaoBalanca.TipoDavenda == 15);

                // Como a trigger atualiza o tipo de item, foi necessário acertar valor do tipo antes de passar o registro
                if (this.TransacaoBalanca.TipoDavenda == 14)
                {
                    this.TransacaoBalanca.TipoDavenda = 0;
                }
                else if (this.TransacaoBalanca.TipoDavenda == 15)
                {
                    this.TransacaoBalanca.TipoDavenda = 1;
                }

                AbreConexao();
                SqlCommand cmdDTS = new SqlCommand("spAdicionaTransacao", Conexao);
                // spAdicionaTransacao takes twenty positional parameters, so the array size and
                // the indexes below must stay in step when one is added.
                SqlParameter[] parametros = new SqlParameter[20];
                parametros[0] = new SqlParameter("@OPERADOR", Metodos.DBNullAsString(this.TransacaoBalanca.Operador));
                parametros[1] = new SqlParameter("@BALANCA", this.TransacaoBalanca.Balanca);
                parametros[2] = new SqlParameter("@CODIGO_ITEM", this.TransacaoBalanca.Item);
                parametros[3] = new SqlParameter("@DESCRICAO_ITEM", TransacaoBalanca.DescricaoTO);
                parametros[4] = new SqlParameter("@DATA", this.TransacaoBalanca.Data);
                parametros[5] = new SqlParameter("@PESO", this.TransacaoBalanca.Peso);
                parametros[6] = new SqlParameter("@QUANTIDADE", this.TransacaoBalanca.Quantidade);
                parametros[7] = new SqlParameter("@PRECO", this.TransacaoBalanca.Preco);
                parametros[8] = new SqlParameter("@PRECO_TOTAL", this.TransacaoBalanca.PrecoTotal);

                // A parameter whose Value is null counts as not supplied, so a missing validity
                // date is passed explicitly as DBNull.
                if (this.TransacaoBalanca.DataValidade != null)
                {
                    parametros[9] = new SqlParameter("@DATA_VALIDADE", TransacaoBalanca.DataValidade);
                }
                else {
                    parametros[9] = new SqlParameter("@DATA_VALIDADE", DBNull.Value);
                }

                parametros[10] = new SqlParameter("@SEQUENCIA_BALANCA", Metodos.DBNullAsInt(TransacaoBalanca.SequenciaBalanca));
                parametros[11] = new SqlParameter("@LOTE", TransacaoBalanca.Lote);
                parametros[12] = new SqlParameter("@TARA", Metodos.DBNullAsDouble(TransacaoBalanca.PesoTara));
                parametros[13] = new SqlParameter("@CKOUT_EXPERT", TransacaoBalanca.EnviadaCKExperts);
                parametros[14] = new SqlParameter("@ITN_TIPO", TransacaoBalanca.TipoDavenda);
                parametros[15] = new SqlParameter("@MODO_QUEBRA", this.TransacaoBalanca.ModoQuebra);
                // The situation is sent as the number from its tag attribute, not as the enum
                // value.
                parametros[16] = new SqlParameter("@SITUACAO", Alnolor.Componentes.Atributos.LeitorAtributo.RecuperaTraducaoTagAttribute(TransacaoBalanca.Situacao));
                parametros[17] = new SqlParameter("@COMANDA_BAL", Metodos.NullAsDBNull(TransacaoBalanca.NumeroComandaBalanca));
                parametros[18] = new SqlParameter("@COMANDA_MGV", Metodos.NullAsDBNull(TransacaoBalanca.NumeroComandaMGV));
                // acumulaDados reaches the procedure as @GERA_ACUMULADOS; this method does no
                // accumulation of its own.
                parametros[19] = new SqlParameter("@GERA_ACUMULADOS", acumulaDados);

                cmdDTS.CommandType = CommandType.StoredProcedure;
                cmdDTS.Parameters.AddRange(parametros);
                cmdDTS.ExecuteNonQuery();
                retorno = true;
            }
            catch (DadosInvalidosException ex)
            {
                throw ex;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                // Runs whether the call succeeded or threw, after the catch blocks rethrow.
                this.FinalizaConexao();
            }
            return retorno;
        }

        public bool VerificaSeHaTransacoesParaComanda(long comandaMGV)
        {
            // Counts rows of the comanda whose tag differs from the value CancelaTransacoesComanda
            // writes, so a comanda whose transactions were all cancelled reports false.
            string sql = "select COUNT(*) from tbTransacoesBalanca(NoLock) where COM_CODIGO = {0} and TRB_TAG_SITUACAO <> 114604 ";
            sql = string.Format(sql, comandaMGV);
            // COUNT(*) returns an int, which matches the direct cast of the scalar.
            int retorno = (int)ExecutaEscalar(sql, null, false, true);

            return retorno > 0;
        }


        public void CancelaTransacoesComanda(long comandaMGV)
        {
            // Updates every row of the comanda, whatever its current tag.
            string sql = "Update tbTransacoesBalanca set TRB_TAG_SITUACAO = 114604 where COM_CODIGO = {0}";
            sql = string.Format(sql, comandaMGV);
            Executa(sql, null, true);
        }

        /// <summary>
        /// Valida se os dados relacionados aos detalhes da transação de balança são validos no banco.
        /// </summary>
        public override void ValidaSalvar()
        {
            // A zero scale or item code skips its check, so only non-zero codes are looked up.
            // Each lookup object is linked to this one and disposed after its check.
            if (TransacaoBalanca.Balanca != 0)
            {
                using (BalancaNegocio balancaNegocio = new BalancaNegocio(NumeroUnidadeNegocio))
                {
                    balancaNegocio.Link(this);
                    if (!balancaNegocio.BalancaExisteNaBaseOficial(this.TransacaoBalanca.Balanca))
                    {
                        // The exception carries the unknown scale code; RegistraTransacao rethrows
                        // it to its caller.
                        throw new DadosInvalidosException("46044", this.TransacaoBalanca.Balanca);
                    }
                }
            }

            if (TransacaoBalanca.Item != 0)
            {
                using (ItemNegocio itemNegocio = new ItemNegocio(NumeroUnidadeNegocio))
                {
                    itemNegocio.Link(this);
                    if (!itemNegocio.Localiza(this.TransacaoBalanca.Item))
                    {
                        throw new DadosInvalidosException("46045", this.TransacaoBalanca.Item);
                    }
                }
            }
        }

        /// <summary>
        /// Lista os Operadores
        /// </summary>
        public List<GenericTO> ListaOperadores()
        {
            // Each row of QueryTodosOperadores becomes a GenericTO with an empty Codigo and
            // OPE_OPERADOR as its Descricao.
            string sql = tbTransacoesBalanca.QueryTodosOperadores;
            List<GenericTO> lstNomesOperador = new List<GenericTO>();
            DataSet ds = Seleciona(sql);
            if (ds.Tables.Count > 0)
            {
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    GenericTO to = new GenericTO();
                    to.Codigo = string.Empty;
                    to.Descricao = dr["OPE_OPERADOR"].ToString();
                    lstNomesOperador.Add(to);
                }
            }
            return lstNomesOperador;
        }

        /// <summary>
        /// Realiza o update da tabela de transações pelo sequencial
        /// </summary>
        public void AlteraSituacaoTransacaoImportada(SituacaoTransacaoBalancaEnum situacao, int codigoBalanca, int sequencialTransacaoBalanca, DateTime dataBaixa)
        {
            // The query is filled by position with the baixa date, the situation tag, the scale's
            // sequence number and the scale code. string.Format formats the date with the current
            // culture.
            string sql = tbTransacoesBalanca.QueryAtualizaSituacaoPelaImportacao;
            sql = string.Format(sql, dataBaixa, situacao.RecuperaTraducaoTagAttribute(), sequencialTransacaoBalanca, codigoBalanca);
            Executa(sql);

            // Caso o documento seja re-importado com a situação válida, marca a transação para exportar novamente no incremental
            if (situacao == SituacaoTransacaoBalancaEnum.Valida)
            {
                // The scale's own sequence number and scale code identify the row.
                // ConsultaPorSequencialBalanca turns them into TRB_SEQUENCIAL, or returns -1 when
                // nothing matches, and in that case nothing is marked.
                long sequencialTransacao = ConsultaPorSequencialBalanca(sequencialTransacaoBalanca, codigoBalanca);

                if (sequencialTransacao != -1)
                {
                    MarcaParaExportacaoIncremental(sequencialTransacao);
                }
            }
        }

        public void FazLimpezaPeriodica(int lojaId)
        {
            // The cleanup configuration is looked up with the lojaId argument rather than this
            // instance's unit.
            using (TabelasParaLimpezaNegocio tabelaLimpezaNegocio = new TabelasParaLimpezaNegocio(lojaId))
            {
                // The row is found by TBL_TAG with a fixed tag value. If no row matches, or the
                // day count is zero or less, the table is left untouched.
                string transacoesDeBalanca = 115356.ToString();
                if (tabelaLimpezaNegocio.Localiza("TBL_TAG", transacoesDeBalanca, true))
                {
                    int diasAntesDeApagar = tabelaLimpezaNegocio.Entidade.DiasAntesDeApagar;
                    if (diasAntesDeApagar > 0)
                    {
                        // The cutoff is a midnight. With 30 days, it is the start of the day 30
                        // days ago, and rows stamped at that instant or earlier are deleted while
                        // later ones that day are kept.
                        DateTime dataApagarSomenteTransacoesAnterioresA = DateTime.Now.AddDays(0 - diasAntesDeApagar).Date;
                        string query = "DELETE FROM TBTRANSACOESBALANCA WHERE TRB_DATA <= @TRB_DATA";
                        SqlParameter[] parametros = new SqlParameter[] {
                            new SqlParameter("TRB_DATA", dataApagarSomenteTransacoesAnterioresA) };
                        Executa(query, parametros);
                    }
                }
            }
        }

        /// <summary>
        /// Efetiva a exportação de acordo com o layout,
        /// Chama metodo Exporta
        /// </summary>
        /// <param name="exportaArquivoTO">Objeto com dados para comandar tipo do arquivo que sera exportado</param>
        internal void ExportaTransacaoTotal(ExportaArquivoTO exportaArquivoTO, string SeparadorEscolhido, EnumTipoExportacao tipoExportacao)
        {
            // TXT export hands the totals list to Exporta with the totals layout. Any other type
            // goes to ExportaExcel with a column map built by reflection.
            ExportacaoTransacoes exportaTransacoes = new ExportacaoTransacoes(exportaArquivoTO, new LayoutArquivoTransacoesTotais(SeparadorEscolhido), NumeroUnidadeNegocio);
            List<AbstractTO> listaTransacaoTotales = ListaTransacoesTotais();

           if (tipoExportacao == EnumTipoExportacao.TXT)
            {
                exportaTransacoes.Exporta(listaTransacaoTotales);
            }
            else
            {
                // Filtra as propriedades 
                List<PropertyInfo> properties = typeof(ExportaTransacoesTotaisTO).GetProperties().Where(pi => !Attribute.IsDefined(pi, typeof(IgnoreDataMemberAttribute))).ToList();
                // Drops whichever property reflection lists last for ExportaTransacoesTotaisTO,
                // leaving it out of the spreadsheet columns.
                properties.RemoveAt(properties.Count - 1);

                // The non-ignored properties of AbstractTO come first and those of the subtype
                // follow. The dictionary below uses the property name as key, so Add throws if two
                // entries share a name.
                var allProperties = typeof(AbstractTO).GetProperties().Where(pi => !Attribute.IsDefined(pi, typeof(IgnoreDataMemberAttribute))).ToList().Union(properties);

                PropertyInfo[] cols = allProperties.ToArray();

                Dictionary<string, Type> colunas = new Dictionary<string, Type>();
                foreach (PropertyInfo prop in cols)
                {
                    colunas.Add(prop.Name, prop.PropertyType);
                }

                // Column names map to property types for ExportaExcel.
                exportaTransacoes.ExportaExcel(listaTransacaoTotales, colunas);
            }
        }

        internal void ExportaTransacao(ExportaArquivoTO exportaArquivoTO, string SeparadorEscolhido, EnumTipoExportacao tipoExportacao)
        {
            // Follows the totals export, but uses the per-operator query mapped through MontaTO,
            // so item and department data appear only if the caches were loaded earlier.
            ExportacaoTransacoes exportaTransacoes = new ExportacaoTransacoes(exportaArquivoTO, new LayoutArquivoTransacoes(SeparadorEscolhido), NumeroUnidadeNegocio);
            string sql = tbTransacoesBalanca.QueryExportaTransacoesPorOperador;

            List<AbstractTO> listaTransacoes = ListaTransacoes(sql);

            if (tipoExportacao == EnumTipoExportacao.TXT)
            {
                exportaTransacoes.Exporta(listaTransacoes);
            }
            else
            {
                // Filtra as propriedades 
                List<PropertyInfo> properties = typeof(TransacaoBalancaTO).GetProperties().Where(pi => !Attribute.IsDefined(pi, typeof(IgnoreDataMemberAttribute))).ToList();
                // Drops whichever property reflection lists last for TransacaoBalancaTO.
                properties.RemoveAt(properties.Count - 1);

                var allProperties = typeof(AbstractTO).GetProperties().Where(pi => !Attribute.IsDefined(pi, typeof(IgnoreDataMemberAttribute))).ToList().Union(properties);

                PropertyInfo[] cols = allProperties.ToArray();

                Dictionary<string, Type> colunas = new Dictionary<string, Type>();
                foreach (PropertyInfo prop in cols)
                {
                    colunas.Add(prop.Name, prop.PropertyType);
                }

                exportaTransacoes.ExportaExcel(listaTransacoes, colunas);
            }
        }

        /// <summary>
        /// Efetiva a exportação das Validades de acordo com o layout,
        /// Chama metodo Exporta
        /// </summary>
        internal void ExportaValidadePendente(ExportaArquivoTO exportaArquivoTO, string SeparadorEscolhido, EnumTipoExportacao tipoExportacao)
        {
            // Same text-or-spreadsheet flow, for transactions still tagged Valida that have a
            // validity date, using the pending layout.
            ExportacaoTransacoes exportaTransacoes = new ExportacaoTransacoes(exportaArquivoTO, new LayoutArquivoTransacoesPendentes(SeparadorEscolhido), NumeroUnidadeNegocio);
            List<AbstractTO> listaTransacoesPendentes = ListaTransacoesPendentes();

            if (tipoExportacao == EnumTipoExportacao.TXT)
            {
                exportaTransacoes.Exporta(listaTransacoesPendentes);
            }
            else
            {
                // Filtra as propriedades 
                List<PropertyInfo> properties = typeof(ExportaTransacoesPendentesTO).GetProperties().Where(pi => !Attribute.IsDefined(pi, typeof(IgnoreDataMemberAttribute))).ToList();
                // Drops whichever property reflection lists last for ExportaTransacoesPendentesTO.
                properties.RemoveAt(properties.Count - 1);

                var allProperties = typeof(AbstractTO).GetProperties().Where(pi => !Attribute.IsDefined(pi, typeof(IgnoreDataMemberAttribute))).ToList().Union(properties);

                PropertyInfo[] cols = allProperties.ToArray();

                Dictionary<string, Type> colunas = new Dictionary<string, Type>();
                foreach (PropertyInfo prop in cols)
                {
                    colunas.Add(prop.Name, prop.PropertyType);
                }

                exportaTransacoes.ExportaExcel(listaTransacoesPendentes, colunas);
            }
        }

        internal void ExportaValidadePendenteParaPDV(ExportaArquivoTO exportaArquivoTO, string SeparadorEscolhido)
        {
            // Always exports as text with the pending layout and has no spreadsheet branch. The
            // incremental list also decides which rows are marked afterwards.
            ExportacaoTransacoes exportaTransacoes = new ExportacaoTransacoes(exportaArquivoTO, new LayoutArquivoTransacoesPendentes(SeparadorEscolhido), NumeroUnidadeNegocio);
            List<AbstractTO> listaTransacoesPendentes = ListaTransacoesPendentesIncremental();

            // Exporta as transações e as marca como enviadas, em blocos de até 1000
            if (listaTransacoesPendentes.Count > 0)
            {
                // The whole list is exported once before any marking. If marking fails partway,
                // the earlier batches stay marked and the later ones do not, even though the file
                // was written.
                exportaTransacoes.Exporta(listaTransacoesPendentes);
                StringBuilder codigosTransacoes = new StringBuilder();
                // The list is consumed in blocks of up to 1000 codes, so 2500 rows give three
                // updates of 1000, 1000 and 500 TRB_SEQUENCIAL values. Each code gets a trailing
                // comma, and the last comma is removed before the list goes into the query.
                while (listaTransacoesPendentes.Count > 0)
                {
                    codigosTransacoes.Clear();
                    for (int i = 0; i < Math.Min(listaTransacoesPendentes.Count, 1000); i++)
                    {
                        codigosTransacoes.Append(listaTransacoesPendentes[i].Codigo + ",");
                    }
                    listaTransacoesPendentes.RemoveRange(0, Math.Min(listaTransacoesPendentes.Count, 1000));
                    string codigos = codigosTransacoes.ToString();
                    codigos = codigos.Remove(codigos.Length - 1);

                    string sql = tbTransacoesBalanca.QueryMarcaTransacoesComoExportadas;
                    sql = string.Format(sql, codigos);
                    Executa(sql);
                }
            }
        }

        /// <summary>
        /// Retorna lista de Transações de acordo com o txt passado como parâmetro
        /// </summary>
        private List<AbstractTO> ListaTransacoes(string sql)
        {
            // Overload for queries that take no parameters.
            return ListaTransacoes(sql, null);
        }

        /// <summary>
        /// Retorna lista de Transações de acordo com o txt e os parâmetros passados
        /// </summary>
        private List<AbstractTO> ListaTransacoes(string sql, SqlParameter[] parametros)
        {
            // Every row goes through MontaTO, so the sql must return the columns that MontaTO
            // reads unconditionally.
            List<AbstractTO> listaTransacoes = new List<AbstractTO>();
            DataSet ds = Seleciona(sql, parametros);
            if (ds.Tables.Count > 0)
            {
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    TransacaoBalancaTO transacaoBalancaTO = MontaTO(dr);                    
                    listaTransacoes.Add(transacaoBalancaTO);
                }
            }
            return listaTransacoes;
        }

        private List<AbstractTO> ListaTransacoesTotais()
        {
            // Builds one ExportaTransacoesTotaisTO per grouped row of
            // QueryExportaTransacoesTotais. The column names read here, such as ANO, MES, DIA and
            // PESO_SOMADO, must match that query, and null weight and price sums default to 0.
            List<AbstractTO> listaTransacoesTotais = new List<AbstractTO>();
            DataSet ds = Seleciona(tbTransacoesBalanca.QueryExportaTransacoesTotais);
            if (ds.Tables.Count > 0)
            {
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    ExportaTransacoesTotaisTO exportaTransacoesTotaisTO = new ExportaTransacoesTotaisTO();
                    exportaTransacoesTotaisTO.Ano = Metodos.DBNullAsInt(dr["ANO"]);
                    exportaTransacoesTotaisTO.Mes = Metodos.DBNullAsInt(dr["MES"]);
                    exportaTransacoesTotaisTO.Dia = Metodos.DBNullAsInt(dr["DIA"]);
                    exportaTransacoesTotaisTO.CodigoOperador = Metodos.DBNullAsInt(dr["OPE_CODIGO"]);
                    exportaTransacoesTotaisTO.DescricaoItem = Metodos.DBNullAsString(dr["ITN_DESCRITIVO"]);
                    exportaTransacoesTotaisTO.OperadorNome = Metodos.DBNullAsString(dr["OPE_OPERADOR"]);
                    exportaTransacoesTotaisTO.OperadorNomeCompleto = Metodos.DBNullAsString(dr["OPE_NOME"]);
                    exportaTransacoesTotaisTO.CodigoItem = Metodos.DBNullAsInt(dr["ITN_CODIGO"]);
                    exportaTransacoesTotaisTO.PesoSomado = Metodos.DBNullAsDouble(dr["PESO_SOMADO"], 0);
                    exportaTransacoesTotaisTO.QtdeSomada = Metodos.DBNullAsInt(dr["QTD_SOMADA"]);
                    exportaTransacoesTotaisTO.PrecoTotalSomado = Metodos.DBNullAsDouble(dr["PRECO_TOTAL_SOMADO"], 0);
                    exportaTransacoesTotaisTO.TipoVendaItem = Metodos.DBNullAsInt(dr["ITN_TIPO"], 0);
                    exportaTransacoesTotaisTO.QtdeTransacoes = Metodos.DBNullAsInt(dr["TRANSACOES"], 0);

                    listaTransacoesTotais.Add(exportaTransacoesTotaisTO);
                }
            }
            return listaTransacoesTotais;
        }

        /// <summary>
        /// Retorna a lista de Transações Pendentes
        /// </summary>
        public List<AbstractTO> ListaTransacoesPendentes()
        {

            List<AbstractTO> listaTransacoesPendentes = new List<AbstractTO>();
            // Selects rows whose tag equals Valida's tag and that have a validity date, ordered by
            // the scale's sequence number. Each row becomes a light ExportaTransacoesPendentesTO
            // rather than a full TransacaoBalancaTO.
            string sql = ((TabelaBase)new tbTransacoesBalanca()).QuerySelecionaTodos + " where TRB_TAG_SITUACAO =  " + SituacaoTransacaoBalancaEnum.Valida.RecuperaTraducaoTagAttribute().ToString() + " and TRB_DATA_VALIDADE is not null  Order by  TRB_SEQUENCIA_BAL";
            DataSet ds = Seleciona(sql);
            if (ds.Tables.Count > 0)
            {
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    ExportaTransacoesPendentesTO exportaTransacoesPendentesTO = MontaToExportarTransacao(dr);
                    listaTransacoesPendentes.Add(exportaTransacoesPendentesTO);
                }
            }
            return listaTransacoesPendentes;
        }

        /// <summary>
        /// Retorna a lista de Transações Pendentes
        /// </summary>
        private List<AbstractTO> ListaTransacoesPendentesIncremental()
        {

            List<AbstractTO> listaTransacoesPendentes = new List<AbstractTO>();


            #region validade nao envia embalados para o pdv

            // The validity settings are read on every call. IgnoraEnvioEmbaladosAoPDV picks the
            // query variant that leaves embalados out of the PDV export.
            ConfiguracaoAplicacaoNegocio cfgNegocio = new ConfiguracaoAplicacaoNegocio(NumeroUnidadeNegocio);
            ConfiguracaoAplicacaoTO cfgTO = cfgNegocio.CarregaDadosValidade();
            string query;

            // nao exibir embalados no PDV
            if (cfgTO.IgnoraEnvioEmbaladosAoPDV)
            {
                query = tbTransacoesBalanca.QueryExportaTransacaoIncrementalIgnoraEmbalados;
            }
            else
            {
                query = tbTransacoesBalanca.QueryExportaTransacaoIncremental;
            }
            #endregion validade nao envia embalados para o pdv


            DataSet ds = Seleciona(query);
            if (ds.Tables.Count > 0)
            {
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    ExportaTransacoesPendentesTO exportaTransacoesPendentesTO = MontaToExportarTransacao(dr);

                    listaTransacoesPendentes.Add(exportaTransacoesPendentesTO);
                }
            }
            return listaTransacoesPendentes;
        }

        private ExportaTransacoesPendentesTO MontaToExportarTransacao(DataRow drAtual)
        {
            // Maps only the fields the pending-validity layout needs. TRB_SEQUENCIAL becomes
            // Codigo, which ExportaValidadePendenteParaPDV later uses to mark the rows.
            ExportaTransacoesPendentesTO to = new ExportaTransacoesPendentesTO();
            to.Codigo = Metodos.DBNullAsString(drAtual["TRB_SEQUENCIAL"]);
            to.CodigoBalanca = Metodos.DBNullAsInt(drAtual["BAL_CODIGO"]);
            to.CodigoProduto = Metodos.DBNullAsInt(drAtual["ITN_CODIGO"]);
            to.DataHoraTransacao = Metodos.DBNullAsDateTime(drAtual["TRB_DATA"]);
            to.SequencialTransacao = Metodos.DBNullAsInt(drAtual["TRB_SEQUENCIA_BAL"]);
            int traducao = Metodos.DBNullAsInt(drAtual["TRB_TAG_SITUACAO"]);
            to.SituacaoTransacao = Enumerador.RecuperaEnumeradorPelaTag<SituacaoTransacaoBalancaEnum>(traducao);

            return to;
        }

        /// <summary>
        /// Metodo que realiza a importação do arquivo de comercializados (transacoes pendentes)        
        /// </summary>
        /// <see cref="Alnolor.MGV7.Negocio.Importacao.ImportacaoTransacoesComercializadas.Importa(StreamReader,int)">
        public void ImportaComercializados(StreamReader stream, int qtdeLinhas, IEstadoImportacaoNegocio estadoImportacaoNegocio, string strArquivo)
        {
            // The log name is built from the input file name without its extension, so "dados.csv"
            // yields "ErroImportacaoComercializados_dados.log".
            string nomeArquivoLog = string.Format("ErroImportacaoComercializados_{0}.log", Path.GetFileNameWithoutExtension(strArquivo));

            // The layout gets an empty separator. Reading the stream line by line is done by
            // ImportacaoTransacoesComercializadas, which also receives the import-state object.
            ImportacaoTransacoesComercializadas importa = new ImportacaoTransacoesComercializadas(new LayoutArquivoTransacoesPendentes(string.Empty), NumeroUnidadeNegocio);
            importa.SetNomeArquivoLog(nomeArquivoLog);
            importa.EstadoImportNegocio = estadoImportacaoNegocio;
            importa.Importa(stream, qtdeLinhas);
        }

        public void ExcluiDadosPorFiltro(FiltroRelatorioTO filtroRelatorioTO)
        {
            // Chooses between two delete queries depending on whether any operator was picked.
            // When operators were picked, their names are written into the query text in place of
            // the Operadores placeholder.
            SqlParameter[] parametros = new SqlParameter[2];
            string query = string.Empty;

            if (filtroRelatorioTO.Operadores.Count == 0)
            {
                query = tbTransacoesBalanca.ApagaTransacoesPorFiltroSemOperador;
            }
            else 
            {
                query = tbTransacoesBalanca.ApagaTransacoesPorFiltroComOperador;
                string operadores = string.Empty;
                foreach (string operador in filtroRelatorioTO.Operadores)
                {
                    // Each name is wrapped in single quotes with embedded quotes doubled and gets
                    // a leading comma; Remove(0, 1) then drops the first comma. For example, X'Y
                    // and Z give 'X''Y','Z'.
                    operadores += ",'" + (operador ?? string.Empty).Replace("'", "''") + "'";
                }
                operadores = operadores.Remove(0, 1);
                query = query.Replace(TabelaBase.GetParametro("Operadores"), operadores);
            }

            if (filtroRelatorioTO.TodosDias)
            {
                parametros[0] = new SqlParameter("@dataIni", Convert.ToDateTime("01/01/2001"));
                parametros[1] = new SqlParameter("@dataFim", Convert.ToDateTime("01/01/2100"));
            }
            else
            {
                parametros[0] = new SqlParameter("@dataIni", filtroRelatorioTO.DataInicio.ToString("yyyyMMdd"));
                parametros[1] = new SqlParameter("@dataFim", filtroRelatorioTO.DataFim.ToString("yyyyMMdd"));
            }
            Executa(query, parametros);

            // An audit log entry records the deletion under the current user's code.
            LoggerApp.GeraLog("Realizada limpeza das transações por operador", CategoriaLogAplicacao.Audit, null, System.Reflection.MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
        }

        public void ExcluiDadosModoQuebra(FiltroRelatorioTO filtroRelatorioTO)
        {
            // Each condition is appended as " condition AND", and the DELETE ends with
            // TRB_MODO_QUEBRA = 1, so the last AND always has a right-hand side. A lote L plus a
            // date range gives WHERE TRB_LOTE = 'L' AND CONVERT(...) BETWEEN ... AND
            // TRB_MODO_QUEBRA = 1.
            StringBuilder where = new StringBuilder();
            List<string> comparacoes = new List<string>();
            if (!string.IsNullOrEmpty(filtroRelatorioTO.LoteTransacaoes))
            {
                comparacoes.Add("TRB_LOTE = '" + filtroRelatorioTO.LoteTransacaoes.Replace("'", "''") + "'");
            }
            if (filtroRelatorioTO.TodosDias)
            {
                comparacoes.Add("CONVERT(NCHAR(8), TRB_DATA, 112)  BETWEEN '20170101' AND '" + DateTime.Today.ToString("yyyyMMdd") + "'");
            }
            else
            {
                comparacoes.Add("CONVERT(NCHAR(8), TRB_DATA, 112)  BETWEEN '" + filtroRelatorioTO.DataInicio.ToString("yyyyMMdd") + " '" + " AND '" + filtroRelatorioTO.DataFim.ToString("yyyyMMdd") + "'");
            }

            foreach (string comp in comparacoes)
            {
                where.AppendFormat(" {0} AND", comp);
            }

            string query = string.Empty;
            // The DELETE text is built only when the filter's ModoQuebra is set.
            if (filtroRelatorioTO.ModoQuebra)
            {
                query = string.Format(" DELETE FROM TBTRANSACOESBALANCA WHERE {0} TRB_MODO_QUEBRA = 1", where.ToString());
            }

            Executa(query);
            LoggerApp.GeraLog("Realizada limpeza das transações de Modo Quebra", CategoriaLogAplicacao.Audit, null, System.Reflection.MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);

        }

        /// <summary>
        /// Metodo que realiza apagar da base as transações de balança feita pelo operador
        /// </summary>
        /// <see cref="Alnolor.MGV7.Comuns.BD_SQL.Tabela.tbTransacoesBalanca.ApagaTransacoesSemFiltro">
        public void ExcluiDadosSemFiltro()
        {
            // Runs the fixed delete and writes an audit entry; ExcluiDadosTodosOperadores below
            // runs its own fixed delete without one.
            Executa(tbTransacoesBalanca.ApagaTransacoesSemFiltro);
            LoggerApp.GeraLog("Realizada limpeza das transações sem filtro", CategoriaLogAplicacao.Audit, null, System.Reflection.MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
        }

        /// <summary>
        /// Metodo que realiza apagar da base as transações de balança de todos os operadores
        /// </summary>
        /// <see cref="Alnolor.MGV7.Comuns.BD_SQL.Tabela.tbTransacoesBalanca.ApagaTransacoesDeTodosOperadores">
        public void ExcluiDadosTodosOperadores()
        {
            Executa(tbTransacoesBalanca.ApagaTransacoesDeTodosOperadores);
        }

        /// <summary>
        /// Metodo que realiza a consulta de transações
        /// </summary>
        /// <see cref="Alnolor.MGV7.Comuns.TOs.FiltroRelatorioTO">
        public DataTable RealizaConsulta(FiltroRelatorioTO filtroRelatorioTO)
        {
            // ModoQuebra is checked first and TransacoesCanceladas second, so a filter with both
            // set runs only the modo quebra query. Each branch may return null after an error.
            if (filtroRelatorioTO.ModoQuebra)
            {
                return RealizaConsultaTransacoesModoQuebra(filtroRelatorioTO);
            }
            else if (filtroRelatorioTO.TransacoesCanceladas)
            {
                return RealizaConsultaTransacoesCanceladas(filtroRelatorioTO);
            }
            else
            {
                return RealizaConsultaTransacoesOperador(filtroRelatorioTO);
            }
        }

        private DataTable RealizaConsultaTransacoesModoQuebra(FiltroRelatorioTO filtroRelatorioTO)
        {
            try
            {
                SqlParameter[] parametros = new SqlParameter[3];

                // An empty or null lote is sent as NULL rather than as an empty string.
                if (string.IsNullOrEmpty(filtroRelatorioTO.LoteTransacaoes))
                {
                    parametros[0] = new SqlParameter("@LOTE", System.DBNull.Value);
                }
                else
                {
                    parametros[0] = new SqlParameter("@LOTE", filtroRelatorioTO.LoteTransacaoes);
                }
                if (filtroRelatorioTO.TodosDias)
                {
                    parametros[1] = new SqlParameter("@DATA_INI", new DateTime(2017, 1, 1));
                    parametros[2] = new SqlParameter("@DATA_FIM", DateTime.Today.AddDays(1).Date);
                }
                else
                {
                    parametros[1] = new SqlParameter("@DATA_INI", filtroRelatorioTO.DataInicio.Date);
                    parametros[2] = new SqlParameter("@DATA_FIM", filtroRelatorioTO.DataFim.AddDays(1).Date);
                }

                try
                {
                    AbreConexao();

                    SqlCommand cmd = new SqlCommand("spConsultaTransacoesModoQuebra", Conexao, Transaction);
                    cmd.CommandType = System.Data.CommandType.StoredProcedure;
                    cmd.Parameters.AddRange(parametros);
                    DataTable result = new DataTable();
                    SqlDataAdapter adapter = new SqlDataAdapter(cmd);
                    // The adapter fills a new DataTable with whatever the procedure returns.
                    adapter.Fill(result);
                    return result;
                }
                finally
                {
                    FinalizaConexao();
                }
            }
            catch (SqlException ex)
            {
                // A SqlException is logged and passed to TrataErro, and then null is returned, so
                // callers must allow for a null table.
                LoggerApp.GeraLog(CategoriaLogAplicacao.Error, ex, this.GetType().ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                TrataErro(ex);
                return null;
            }
            catch (Exception ex)
            {
                // Other errors are logged and stored in MensagemErroCadastro. If ChamaErroEvento
                // returns false the exception is rethrown; otherwise null is returned.
                LoggerApp.GeraLog(CategoriaLogAplicacao.Error, ex, this.GetType().ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                this.MensagemErroCadastro = ex.Message;
                if (!ChamaErroEvento())
                {
                    throw ex;
                }
                return null;
            }
        }

        private DataTable RealizaConsultaTransacoesOperador(FiltroRelatorioTO filtroRelatorioTO)
        {
            try
            {
                SqlParameter[] parametros = new SqlParameter[3];
                string operadores = string.Empty;
                // The operators are sent as one comma-separated string of quoted names in a single
                // parameter, for example 'A','B'. If none are selected, NULL is sent.
                if (filtroRelatorioTO.Operadores.Count > 0)
                {
                    foreach (string operador in filtroRelatorioTO.Operadores)
                    {
                        operadores += ",'" + (operador ?? string.Empty).Replace("'", "''") + "'";
                    }
                    operadores = operadores.Remove(0, 1);
                    parametros[0] = new SqlParameter("@Operadores", operadores);
                }
                else
                {
                    parametros[0] = new SqlParameter("@Operadores", System.DBNull.Value);
                }
                if (filtroRelatorioTO.TodosDias)
                {
                    parametros[1] = new SqlParameter("@dataIni", string.Empty);
                    parametros[2] = new SqlParameter("@dataFim", string.Empty);
                }
                else
                {
                    parametros[1] = new SqlParameter("@dataIni", filtroRelatorioTO.DataInicio.ToString("yyyyMMdd"));
                    parametros[2] = new SqlParameter("@dataFim", filtroRelatorioTO.DataFim.ToString("yyyyMMdd"));
                }

                try
                {
                    AbreConexao();

                    SqlCommand cmd;
                    // Detalhado and Resumido each have their own procedure; any other view value
                    // runs spConsultaTransacoesAnalitica.
                    if (filtroRelatorioTO.Visualizacao == VisualizacaoEnum.Detalhado)
                    {
                        cmd = new SqlCommand("spConsultaTransacoesDetalhado", Conexao, Transaction);
                    }
                    else if (filtroRelatorioTO.Visualizacao == VisualizacaoEnum.Resumido)
                    {
                        cmd = new SqlCommand("spConsultaTransacoesResumido", Conexao, Transaction);
                    }
                    else
                    {
                        cmd = new SqlCommand("spConsultaTransacoesAnalitica", Conexao, Transaction);
                    }

                    cmd.CommandType = System.Data.CommandType.StoredProcedure;
                    cmd.Parameters.AddRange(parametros);
                    DataTable result = new DataTable();
                    SqlDataAdapter adapter = new SqlDataAdapter(cmd);
                    adapter.Fill(result);
                    return result;
                }
                finally
                {
                    FinalizaConexao();
                }
            }
            catch (SqlException ex)
            {
                // Same handling as the modo quebra query: SQL errors return null after TrataErro,
                // and other errors are rethrown unless ChamaErroEvento handles them.
                LoggerApp.GeraLog(CategoriaLogAplicacao.Error, ex, this.GetType().ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                TrataErro(ex);
                return null;
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.Error, ex, this.GetType().ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                this.MensagemErroCadastro = ex.Message;
                if (!ChamaErroEvento())
                {
                    throw ex;
                }
                return null;
            }
        }

        private DataTable RealizaConsultaTransacoesCanceladas(FiltroRelatorioTO filtroRelatorioTO)
        {
            try
            {
                // Builds the same parameters as the per-operator query and sends them to
                // spConsultaTransacoesCanceladas.
                SqlParameter[] parametros = new SqlParameter[3];
                string operadores = string.Empty;
                if (filtroRelatorioTO.Operadores.Count > 0)
                {
                    foreach (string operador in filtroRelatorioTO.Operadores)
                    {
                        operadores += ",'" + (operador ?? string.Empty).Replace("'", "''") + "'";
                    }
                    operadores = operadores.Remove(0, 1);
                    parametros[0] = new SqlParameter("@Operadores", operadores);
                }
                else
                {
                    parametros[0] = new SqlParameter("@Operadores", System.DBNull.Value);
                }
                if (filtroRelatorioTO.TodosDias)
                {
                    parametros[1] = new SqlParameter("@dataIni", string.Empty);
                    parametros[2] = new SqlParameter("@dataFim", string.Empty);
                }
                else
                {
                    parametros[1] = new SqlParameter("@dataIni", filtroRelatorioTO.DataInicio.ToString("yyyyMMdd"));
                    parametros[2] = new SqlParameter("@dataFim", filtroRelatorioTO.DataFim.ToString("yyyyMMdd"));
                }

                try
                {
                    AbreConexao();

                    SqlCommand cmd = new SqlCommand("spConsultaTransacoesCanceladas", Conexao, Transaction);
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.AddRange(parametros);
                    DataTable result = new DataTable();
                    SqlDataAdapter adapter = new SqlDataAdapter(cmd);
                    adapter.Fill(result);
                    return result;
                }
                finally
                {
                    FinalizaConexao();
                }
            }
            catch (SqlException ex)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.Error, ex, this.GetType().ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                TrataErro(ex);
                return null;
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.Error, ex, this.GetType().ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                this.MensagemErroCadastro = ex.Message;
                if (!ChamaErroEvento())
                {
                    throw ex;
                }
                return null;
            }
        }

        #region Manipula Transações em Modo Validade
        public DataTable RetornaEstruturaParaValidade()
        {
            // WHERE 1 = 2 matches no row, so the result carries only the columns of the validity
            // query, giving an empty table shaped like RetornaConsultaValidade's result.
            string query = tbTransacoesBalanca.QueryTransacoesValidade + " where 1 = 2";
            // The query is upper-cased before it runs, as in RetornaConsultaValidade.
            return SelecionaPorQueryEstatica(query.ToUpper()).Tables[0];
        }

        public DataTable RetornaConsultaValidade(bool todasDatas, string dtIni, string dtFim, int depto, TipoConsulta tipo, int horasParaVencer, ConfiguracaoAplicacaoTO cfgTO)
        {
            // Starts from the validity query with modo quebra rows excluded, and adds one AND
            // clause per filter.
            string query = tbTransacoesBalanca.QueryTransacoesValidade + " where VW.TRB_MODO_QUEBRA = 0 ";

            // With ExibeItensVencidos, expired rows are kept back to the configured timeout, so a
            // timeout of 24 gives horas_para_vencer >= -24. Otherwise only rows with more than
            // zero hours left remain.
            if (cfgTO.ExibeItensVencidos)
            {
                query = query + " and horas_para_vencer >= " + (cfgTO.TimeoutExibeProdVencido * -1).ToString();
            }
            else
            {
                query = query + " and horas_para_vencer > " + 0;
            }
            if (!todasDatas)
            {
                // dtIni and dtFim are inserted as quoted text with quotes doubled. The end gets
                // 23:59:59 so the whole last day is included, which requires dtFim to hold a date
                // without a time.
                string strDtFim = dtFim + " 23:59:59";
                query = query + " and trb_data_validade between " + "'" + (dtIni ?? string.Empty).Replace("'", "''") + "' and " + "'" + strDtFim.Replace("'", "''") + "'";

            }

            // A department of 0 means no department filter.
            if (depto != 0)
            {
                query = query + " and dpt_codigo = " + depto.ToString();
            }

            // Each TipoConsulta adds a tag condition. Reprovado accepts either of two tags, and
            // VencendoEm keeps Valida rows with between 0 and horasParaVencer hours left, for
            // example 0 to 48. Any other type adds no condition.
            if (tipo == TipoConsulta.Vendido)
            {
                query = query + " and trb_tag_situacao = " + SituacaoTransacaoBalancaEnum.Valida.RecuperaTraducaoTagAttribute().ToString();
            }
            else if (tipo == TipoConsulta.Embalado)
            {
                query = query + " and trb_tag_situacao = " + SituacaoTransacaoBalancaEnum.EmbaladoParaVenda.RecuperaTraducaoTagAttribute().ToString();
            }
            else if (tipo == TipoConsulta.Reprovado)
            {
                query = query + " and (trb_tag_situacao = " + SituacaoTransacaoBalancaEnum.ReprovadoPorPeso.RecuperaTraducaoTagAttribute().ToString()
                                                      + " or trb_tag_situacao = " + SituacaoTransacaoBalancaEnum.ReprovadoPorGramatura.RecuperaTraducaoTagAttribute().ToString() + " )";
            }
            else if (tipo == TipoConsulta.VencendoEm)
            {
                query = query + " and trb_tag_situacao = " + SituacaoTransacaoBalancaEnum.Valida.RecuperaTraducaoTagAttribute().ToString()
                                                      + " and  horas_para_vencer >=0 and horas_para_vencer <= " + horasParaVencer.ToString();
            }
            //Perda 
            else if (tipo == TipoConsulta.Perda)
            {
                query = query + " and trb_tag_situacao = " + SituacaoTransacaoBalancaEnum.PerdaPorVencimentoOuOutroMotivo.RecuperaTraducaoTagAttribute().ToString();
            }


            // Upper-casing applies to the whole text, including the quoted date values.
            return SelecionaPorQueryEstatica(query.ToUpper()).Tables[0];
        }

        public long ConsultaPorSequencialBalanca(int sequencialTransacaoBalanca, int codigoBalanca)
        {
            // Returns TRB_SEQUENCIAL for a scale's sequence number and scale code, or -1 when the
            // scalar is null. The direct cast needs the query to return a bigint value.
            string query = string.Format(tbTransacoesBalanca.QueryRetornaSequencialTransacaoParaValidade, sequencialTransacaoBalanca, codigoBalanca);
            object retorno = ExecutaEscalar(query, null, false, true);
            if (retorno != null)
            {
                return (long)retorno;
            }
            return -1;
        }

        public void MarcaTransacoesComoVencidas()
        {
            // Runs a fixed update with no parameters; QueryMarcaComoVencida alone decides which
            // rows it touches.
            string sql = tbTransacoesBalanca.QueryMarcaComoVencida;
            Executa(sql);
        }

        public List<TransacaoBalancaTO> RetornaTransacoesVencidasSemEnvioEmail()
        {
            // Rows pass through MontaTO, so the query must return its required columns. This
            // method only reads and marks nothing.
            string query = tbTransacoesBalanca.QueryProdutosVencidosNaoEnviadosPorEmail;
            DataTable table = SelecionaPorQueryEstatica(query).Tables[0];
            List<TransacaoBalancaTO> lista = new List<TransacaoBalancaTO>();
            foreach (DataRow linha in table.Rows)
            {
                lista.Add(MontaTO(linha));
            }
            return lista;
        }

        public void MarcaFlagEmailEnviadoNasTransacoes()
        {
            string query = tbTransacoesBalanca.QueryMarcaEmailEnviado;
            Executa(query);
        }

        public List<TransacaoBalancaTO> RetornaTransacoesQueEstaoParaVencer()
        {
            // Same read-only mapping through MontaTO, for the rows QueryProdutosQueEstaoParaVencer
            // returns.
            string query = tbTransacoesBalanca.QueryProdutosQueEstaoParaVencer;
            DataTable table = SelecionaPorQueryEstatica(query).Tables[0];
            List<TransacaoBalancaTO> lista = new List<TransacaoBalancaTO>();
            foreach (DataRow linha in table.Rows)
            {
                lista.Add(MontaTO(linha));
            }
            return lista;
        }


        public Dictionary<int, string> AlteraSituacaoTransacao(List<int> listaDeSequenciais, List<int> listaSituacaoAtual, SituacaoTransacaoBalancaEnum novaSituacao)
        {
            // Returns one message for each sequential that was skipped or not updated, keyed by
            // that sequential, so an empty dictionary means every update applied. A sequential
            // listed twice that fails both times makes Add throw, which rolls everything back.
            Dictionary<int, string> logErro = new Dictionary<int, string>();
            AbreConexao();

            // All reads and updates run in one transaction on this object's connection. Any
            // exception rolls all of them back and is rethrown.
            TransactionFacade trans = TransactionFacade.ObtemInstancia(this);
            trans.BeginTransaction();

            int traducao = novaSituacao.RecuperaTraducaoTagAttribute().Value;

            try
            {
                TabelaBase transBala = new tbTransacoesBalanca();
                SqlParameter[] parametros = new SqlParameter[1];
                string query;
                bool listaItemParaAlteracao;
                DataSet ds;
                TransacaoBalancaTO trb;
                // listaSituacaoAtual is indexed in step with listaDeSequenciais, so it needs at
                // least as many entries.
                for (int i = 0; i < listaDeSequenciais.Count; i++)
                {
                    query = transBala.QuerySelecionaPorCodigo;
                    parametros[0] = new SqlParameter(TabelaBase.GetParametro("TRB_SEQUENCIAL"), listaDeSequenciais[i]);
                    ds = Seleciona(query, parametros, true);
                    // Rows[0] requires the sequential to exist; a missing row throws and rolls
                    // back the whole batch.
                    trb = MontaTO(ds.Tables[0].Rows[0]);
                    listaItemParaAlteracao = true;

                    // Rows currently in Perda, Embalado or either Reprovado situation are never
                    // changed here; each one records a translated message formatted with its
                    // sequential. ValidaSituacao applies the same rule to a single situation.
                    if (trb.Situacao == SituacaoTransacaoBalancaEnum.PerdaPorVencimentoOuOutroMotivo)
                    {
                        logErro.Add(listaDeSequenciais[i], string.Format(TraducaoAlnolor.TraduzTagCache(114236, string.Empty), listaDeSequenciais[i]));
                        listaItemParaAlteracao = false;
                    }
                    else if (trb.Situacao == SituacaoTransacaoBalancaEnum.EmbaladoParaVenda)
                    {
                        logErro.Add(listaDeSequenciais[i], string.Format(TraducaoAlnolor.TraduzTagCache(114239, string.Empty), listaDeSequenciais[i]));
                        listaItemParaAlteracao = false;
                    }
                    else if (trb.Situacao == SituacaoTransacaoBalancaEnum.ReprovadoPorPeso || trb.Situacao == SituacaoTransacaoBalancaEnum.ReprovadoPorGramatura)
                    {
                        logErro.Add(listaDeSequenciais[i], string.Format(TraducaoAlnolor.TraduzTagCache(114241, string.Empty), listaDeSequenciais[i]));
                        listaItemParaAlteracao = false;
                    }

                    if (listaItemParaAlteracao)
                    {
                        query = tbTransacoesBalanca.QueryAlteraSituacaoTransacao;
                        // The query receives the new tag, the caller's current situation and the
                        // sequential. Zero affected rows is recorded as a failure for that
                        // sequential instead of throwing.
                        query = string.Format(query, traducao, listaSituacaoAtual[i], listaDeSequenciais[i]);

                        if (Executa(query) == 0)
                        {
                            logErro.Add(listaDeSequenciais[i], string.Format(TraducaoAlnolor.TraduzTagCache(114242, string.Empty), listaDeSequenciais[i]));
                        }
                        else
                        {
                            // Moving a row into Perda or either Reprovado situation also runs
                            // MarcaParaExportacaoIncremental for it.
                            if (novaSituacao == SituacaoTransacaoBalancaEnum.PerdaPorVencimentoOuOutroMotivo
                                || novaSituacao == SituacaoTransacaoBalancaEnum.ReprovadoPorPeso
                                || novaSituacao == SituacaoTransacaoBalancaEnum.ReprovadoPorGramatura)
                            {
                                MarcaParaExportacaoIncremental(listaDeSequenciais[i]);
                            }
                        }
                    }
                }
                trans.CommitTransaction();
            }
            catch (Exception ex)
            {
                trans.RollBackTransaction();
                throw ex;
            }
            finally
            {
                this.FinalizaConexao();
            }

            return logErro;
        }

        public void MarcaParaExportacaoIncremental(long sequencialTransacao)
        {
            // Formats the unmarking query with the TRB_SEQUENCIAL.
            // AlteraSituacaoTransacaoImportada and AlteraSituacaoTransacao call this after
            // situation changes.
            string query = tbTransacoesBalanca.QueryDesMarcaTransacoesComoExportadas;
            query = string.Format(query, sequencialTransacao);
            Executa(query);
        }

        public bool MarcaParaExportacaoIncrementalPelaAPI(long sequencialTransacao)
        {
            string query = tbTransacoesBalanca.QueryMarcaTransacoesComoExportadasPelaAPI;
            query = string.Format(query, sequencialTransacao);
            // Returns true when at least one row was updated, and false when the sequential
            // matched nothing.
            return Executa(query) >= 1 ? true : false;
        }

        public void QueryAtualizaDataBaixaTransacao(long sequencialTransacao)
        {
            // Runs QueryAtualizaDataBaixaTransacao formatted with the sequential and returns
            // nothing.
            string query = tbTransacoesBalanca.QueryAtualizaDataBaixaTransacao;
            query = string.Format(query, sequencialTransacao);
            Executa(query);
        }
        #endregion

        public bool VerificaSeLimpezaAutomaticaEstaLigada()
        {
            bool isLigado = false;

            SqlParameter[] parametros = new SqlParameter[1];
            tbTransacoesBalanca transBala = new tbTransacoesBalanca();
            // The cleanup row is found by table name, the same name the constructor stores in
            // Tabela. When several rows match, the cleanup is on if any of them has a positive day
            // count.
            parametros[0] = new SqlParameter("TBL_NOME", transBala.Nome);

            string query = "SELECT TBL_QTD_DIAS_ANTES_APAGAR FROM tbTabelasParaLimpeza WHERE TBL_NOME = @TBL_NOME";


            using (DataSet ds = Seleciona(query, parametros, true))
            {
                if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
                {
                    foreach (DataRow row in ds.Tables[0].Rows)
                    {
                        // Only a value above zero counts as on, and NULL, zero or a
                        // negative value counts as off.
                        if (row[0] != DBNull.Value && Convert.ToInt32(row[0]) > 0)
                        {
                            isLigado = true;
                            break;
                        }
                    }
                }
            }
            return isLigado;

        }

        /// <summary>
        /// Verifica se existe transações 
        /// </summary>        
        /// <returns></returns>
        public bool VerificaSeExisteTransacoesAntigasNoBanco()
        {
            bool existe = false;
            SqlParameter[] parametros = new SqlParameter[1];
            // The cutoff is three calendar months before now, keeping the current time of day; the
            // result is true when at least one row is older.
            parametros[0] = new SqlParameter("TRB_DATA", DateTime.Now.AddMonths(-3));
            string query = "SELECT COUNT(*) FROM tbTransacoesBalanca WHERE TRB_DATA < @TRB_DATA";
            using (DataSet ds = Seleciona(query, parametros, true))
            {
                if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0
                    && ds.Tables[0].Rows[0][0] != DBNull.Value && Convert.ToInt32(ds.Tables[0].Rows[0][0]) > 0)
                {
                    existe = true;
                }
            }
            return existe;

        }

        #region Metodos para Recepção dados BaixaViaFTP
        private DataTable CsvToDataTable(string arquivoCSV, string nomeDataTable)
        {
            // Returns null when the file is missing or has fewer than two lines, so a header with
            // no data gives no table.
            DataTable dataTable = null;
            if (File.Exists(arquivoCSV))
            {
                string[] lines = File.ReadAllLines(arquivoCSV, Encoding.UTF8);
                if (lines.Length >= 2)
                {
                    dataTable = new DataTable(nomeDataTable);
                    dataTable = new DataTable(nomeDataTable);
                    // The first line defines the columns. Entries are split by one separator
                    // character, and each entry holds a column name and a .NET type name split by
                    // a second character; Type.GetType must be able to resolve that type name.
                    foreach (string col in lines[0].Split('▒'))
                    {
                        string[] datatableColuna = col.Split('▓');
                        Type datatableType = Type.GetType(datatableColuna[1]);
                        DataColumn datacolumn = new DataColumn(datatableColuna[0], datatableType);

                        dataTable.Columns.Add(datacolumn);
                    }
                    for (int i = 1; i < lines.Length; i++)
                    {
                        // Blank data lines are skipped. Each field is assigned by position as a
                        // string and the DataRow converts it to the column type, so a line with
                        // more fields than columns throws.
                        if (lines[i].Trim().Length > 0)
                        {
                            string[] fields = lines[i].Split('▒');
                            DataRow row = dataTable.NewRow();

                            for (int f = 0; f < fields.Length; f++)
                            {
                                row[dataTable.Columns[f].ColumnName] = fields[f];
                            }
                            dataTable.Rows.Add(row);
                        }
                    }
                }
            }
            return dataTable;
        }

        public void TrataRecepcaoDadosBalancasFTP(int codigoBalanca, string pastaDadosFTPBalanca, bool dadosZipados)
        {
            // If no file is in the folder, the dataset is null and the method returns without
            // touching the database.
            DataSet ds = MontaTabelasBaixaTransacoes(pastaDadosFTPBalanca, dadosZipados);
            if (ds != null)
            {
                TransactionFacade trans = TransactionFacade.ObtemInstancia(this);
                try
                {
                    AbreConexao();
                    // TrabalharDesconectado is false only while the batch runs and is set back to
                    // true in finally.
                    TrabalharDesconectado = false;
                    trans.BeginTransaction();

                    // The aggregation steps read staging rows whose processed flag is 0, and
                    // MarcaRegistrosProcessados sets that flag to 1. Saving must therefore come
                    // first and marking after all aggregation; otherwise new rows are missed or
                    // pending rows are counted again in the next batch.
                    SalvaAcumuladosTransacoesBalFTP(ds);
                    SalvaDadosAdicionaisTransacoesBalFTP(codigoBalanca, ds);

                    // When GW_AcumuladosViaRecepcaoTransacao is set, tbAcumulados and tbTransacoes
                    // are not updated here; staging, labels, extra data, marking and the receipt
                    // still run.
                    if (!MgvIni.GW_AcumuladosViaRecepcaoTransacao)
                    {
                        MontaAcumulados(codigoBalanca);
                    }

                    MontaSobreCargaECapturaZero(codigoBalanca);

                    AtualizaEtiquetasImpressas(codigoBalanca);
                    if (!MgvIni.GW_AcumuladosViaRecepcaoTransacao)
                    {
                        AtualizaTransacoes(codigoBalanca);
                    }
                    MarcaRegistrosProcessados(codigoBalanca);

                    // The receipt file is written before the commit, so if the commit fails the
                    // file is still left on disk.
                    CriaArquivoParaBaixa(pastaDadosFTPBalanca, dadosZipados, ds);

                    trans.CommitTransaction();
                }
                catch (Exception ex)
                {
                    // Any failure rolls back every staging insert and update of this batch and is
                    // rethrown.
                    trans.RollBackTransaction();
                    throw ex;
                }
                finally
                {
                    TrabalharDesconectado = true;
                    FinalizaConexao();
                }

            }

        }

        /// <summary>
        /// Marca registros como processados indicando que o PDV não precisa reprocessar mais
        /// </summary>
        /// <param name="codigoBalanca"></param>
        private void MarcaRegistrosProcessados(int codigoBalanca)
        {
            #region Atualiza tabela de Acumulados
            // Only rows still at 0 for this scale are set to 1, so rows from other scales stay
            // pending for their own batch.
            string sql = string.Format("update tbTransacoesBalFTP set TRS_ST_REC_DEMANDA = 1 Where TRS_ST_REC_DEMANDA = 0 and TRS_BALANCA = {0} ", codigoBalanca);
            Executa(sql, null, true);

            #endregion Atualiza tabela de Acumulados

            #region Atualiza tabela de Dados Adicionais
            string query = string.Format("update tbDadosAdicionaisFTP set DAF_REC_DEMANDA = 1 Where DAF_REC_DEMANDA = 0 and BAL_CODIGO = {0} ", codigoBalanca);
            Executa(query, null, true);
            #endregion Atualiza tabela de Dados Adicionais
        }

        /// <summary>
        /// Cria o arquivo a ser colocado no diretório de resutado. Marcando os Ids das trasacoes e os dados adicionais recebidos.
        /// </summary>
        /// <param name="pastaDadosFTPBalanca"></param>
        /// <param name="dadosZipados"></param>
        /// <param name="ds"></param>
        private void CriaArquivoParaBaixa(string pastaDadosFTPBalanca, bool dadosZipados, DataSet ds)
        {
            // Both tables are written even when the dataset lacks the matching source table, so
            // both receipt files are produced, possibly empty.
            DataTable dtAcumulados = new DataTable("tbAcumulados");
            dtAcumulados.Columns.Add("TRS_ID", typeof(string));

            DataTable dtDadosAcionais = new DataTable("tbDadosAdicionais");
            dtDadosAcionais.Columns.Add("DAF_SEQUENCIAL", typeof(string));

            //-- Inclui dados de Acumulados.
            if (ds.Tables.IndexOf("tbAcumulados") != -1)
            {
                foreach (DataRow rowAcumladosRecebidos in ds.Tables["tbAcumulados"].Rows)
                {
                    DataRow rowAcumuladoBaixa = dtAcumulados.NewRow();
                    // Only the TRS_ID of each received row is echoed back in the receipt.
                    rowAcumuladoBaixa["TRS_ID"] = rowAcumladosRecebidos["TRS_ID"];
                    dtAcumulados.Rows.Add(rowAcumuladoBaixa);
                }
            }

            //-- Inclui dados Adicionais.
            if (ds.Tables.IndexOf("tbDadosAdicionais") != -1)
            {
                foreach (DataRow rowDadosAdiconaisReebidos in ds.Tables["tbDadosAdicionais"].Rows)
                {
                    DataRow rowDadosAdiconaisBaixa = dtDadosAcionais.NewRow();
                    rowDadosAdiconaisBaixa["DAF_SEQUENCIAL"] = rowDadosAdiconaisReebidos["DAF_SEQUENCIAL"];
                    dtDadosAcionais.Rows.Add(rowDadosAdiconaisBaixa);
                }
            }

            //-- Grava XML.            
            string arquivoTransacoesBaixa = Metodos.CompositeFullPath(pastaDadosFTPBalanca, ConstantesComuns.ArquivoBaixaTransacoesFTP);
            string arquivoDadosAdiconaisBaixa = Metodos.CompositeFullPath(pastaDadosFTPBalanca, ConstantesComuns.ArquivoBaixaDadosAdicionaisFTP);

            // WriteSchema embeds the table schema in each XML file together with the rows.
            dtAcumulados.WriteXml(arquivoTransacoesBaixa, XmlWriteMode.WriteSchema);
            dtDadosAcionais.WriteXml(arquivoDadosAdiconaisBaixa, XmlWriteMode.WriteSchema);

            //-- Realiza ZIP.
            if (dadosZipados)
            {
                // With zipped input, both XML files are also added to the receipt archive.
                List<string> arquivosCompactar = new List<string>();
                arquivosCompactar.Add(arquivoTransacoesBaixa);
                arquivosCompactar.Add(arquivoDadosAdiconaisBaixa);

                ZipUtil.AddToZipFile(Metodos.CompositeFullPath(pastaDadosFTPBalanca, ConstantesComuns.ArquivoBaixaTransacoesFTP_ZIP), arquivosCompactar, string.Empty, null);
            }

        }

        private void AtualizaTransacoes(int codigoBalanca)
        {

            //-- Atualização da tabela de tbTransacoes (Contagem de Transações)
            string sql = string.Format(@" set dateformat dmy;
                       select 
                           Cast( CONVERT(nchar(20),TRS_DATA,103) as DateTime) as 'Data', 
                           DatePart(hour, TRS_DATA) as 'Hora' , 
                           count(*) as 'Qtde'    
                       from tbTransacoesBalFTP (NOLOCK)
                       Where TRS_ST_REC_DEMANDA = 0 and TRS_BALANCA = {0} and  TRS_REIMPRESSAO = 0   
                       group by Cast(CONVERT(nchar(20),TRS_DATA,103) as DateTime), DatePart(hour, TRS_DATA)", codigoBalanca);

            // Groups this scale's pending, non-reprint staging rows by day and hour; dateformat
            // dmy with style 103 makes the date text parse day-first. Three rows on one day at 14h
            // give one row with Hora 14 and Qtde 3.
            DataSet ds = Seleciona(sql, null);
            if (ds.Tables.Count > 0)
            {
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    string query = @"set dateformat dmy;
                        if (exists(select trn_codigo from tbTransacoes 
                                   where bal_codigo = {0} and trn_data = '{1}' and trn_hora = {2}))
                        begin
                          update tbTransacoes set trn_transacoes = trn_transacoes + {3} 
                          where bal_codigo = {0} and trn_data = '{1}' and trn_hora = {2}
                        end
                        else
                        begin
                          insert into tbTransacoes 
                          (bal_codigo, trn_data, trn_hora, trn_transacoes)
                          values
                          ({0}, '{1}', {2}, {3})
                        end";
                    // Each group is added to the existing tbTransacoes counter for that scale, day
                    // and hour, or inserted as a new row. The date is written as dd/MM/yyyy, which
                    // the dmy setting reads day-first.
                    query = string.Format(query, codigoBalanca, Convert.ToDateTime(dr["data"]).ToString("dd/MM/yyyy"), dr["Hora"].ToString(), dr["Qtde"].ToString());
                    Executa(query, null, true);
                }
            }

        }

        private void AtualizaEtiquetasImpressas(int codigoBalanca)
        {
            string sql = string.Format(@"set dateformat dmy; select Cast(CONVERT(nchar(20),TRS_DATA,103) as DateTime) as 'Data', count(*) as 'Qtde' 
                    from tbTransacoesBalFTP 
                    Where TRS_ST_REC_DEMANDA = 0 and TRS_BALANCA = {0}  and TRS_IMPRESSAO = 1 
                    group by Cast(CONVERT(nchar(20),TRS_DATA,103) as DateTime)", codigoBalanca);
            // Counts pending staging rows flagged TRS_IMPRESSAO = 1 per day for this scale; unlike
            // the hourly count, reprints are not excluded here.
            DataSet ds = Seleciona(sql, null);
            if (ds.Tables.Count > 0)
            {
                using (EtqsImpressasNegocio etqImpNegocio = new EtqsImpressasNegocio(NumeroUnidadeNegocio))
                {
                    etqImpNegocio.Link(this);
                    foreach (DataRow dr in ds.Tables[0].Rows)
                    {
                        // The day filter is set before Localiza for each row, and a count of zero
                        // skips the row.
                        etqImpNegocio.DefineFiltroData(Convert.ToDateTime(dr["Data"]));
                        int qtdeEtqs = Convert.ToInt32(dr["Qtde"]);
                        if (qtdeEtqs != 0)
                        {
                            // When no record for the scale is found, a new one is started with
                            // that day and scale. The day's count is then added to Valor and
                            // saved.
                            if (!etqImpNegocio.Localiza("BAL_CODIGO", codigoBalanca.ToString(), Transaction))
                            {
                                etqImpNegocio.Novo();
                                etqImpNegocio.Data = Convert.ToDateTime(dr["Data"]);
                                etqImpNegocio.CodBalanca = codigoBalanca;
                            }
                            etqImpNegocio.Valor = qtdeEtqs + etqImpNegocio.Valor;
                            etqImpNegocio.Salva();
                        }
                    }
                }
            }
        }

        private void MontaSobreCargaECapturaZero(int codigoBalanca)
        {
            // Reads this scale's pending extra-data rows from the staging table.
            string sql = string.Format("select * from tbDadosAdicionaisFTP (NOLOCK) where DAF_REC_DEMANDA = 0 AND BAL_CODIGO = {0}", codigoBalanca);
            DataSet ds = Seleciona(sql, null, true);
            if (ds.Tables.Count > 0)
            {
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    // DAF_TIPO "S" rows become Sobrecarga entries and "C" rows become Tolerancia
                    // entries; any other type is ignored. decimal.Parse reads the DAF_VALOR text
                    // with the current culture.
                    string codigoDado = dr["DAF_TIPO"].ToString();
                    if (codigoDado.Equals("S"))  // Sobrecarga
                    {
                        using (SobrecargaNegocio sobrecargaNegocio = new SobrecargaNegocio(NumeroUnidadeNegocio))
                        {
                            sobrecargaNegocio.CodBalanca = codigoBalanca;
                            sobrecargaNegocio.Data = Convert.ToDateTime(dr["DAF_DATA"]);
                            sobrecargaNegocio.Peso = decimal.Parse(dr["DAF_VALOR"].ToString());
                            sobrecargaNegocio.Insere();
                        }
                    }
                    else if (codigoDado.Equals("C")) // Tolerância
                    {
                        using (ToleranciaNegocio toleranciaNegocio = new ToleranciaNegocio(NumeroUnidadeNegocio))
                        {
                            toleranciaNegocio.CodBalanca = codigoBalanca;
                            toleranciaNegocio.Data = Convert.ToDateTime(dr["DAF_DATA"].ToString());
                            toleranciaNegocio.Valor = decimal.Parse(dr["DAF_VALOR"].ToString());
                            toleranciaNegocio.Insere();
                        }
                    }
                }
            }

        }

        private void MontaAcumulados(int codigoBalanca)
        {
            //-- Atualização da tabela tbAcumulados.
            string sql = string.Format(@"select 
                           ITN_CODIGO,	                       
                           Isnull(sum(trs_preco_total),0) as 'PrecoTotal', 
                           Count(trs_id) as 'Quantidade',
                           SUM(case when trs_tipo_item <> 1 and trs_tipo_item <> 5 then trs_peso_quantidade end) as 'SomaPeso',
                           SUM(case when  trs_tipo_item = 1 or trs_tipo_item = 5 then trs_peso_quantidade end) as 'SomaQtde'       
                    from tbTransacoesBalFTP (NOLOCK)
                    where
                       TRS_ST_REC_DEMANDA = 0 and TRS_BALANCA = {0} and TRS_REIMPRESSAO = 0 
   
                    group by itn_codigo 
                    order by itn_codigo", codigoBalanca);

            // One row per item. PrecoTotal sums prices and Quantidade counts transactions;
            // SomaPeso sums the weight of item types other than 1 and 5, and SomaQtde sums the
            // units of types 1 and 5. Reprints are excluded.
            DataSet ds = Seleciona(sql, null, true);
            if (ds.Tables.Count > 0)
            {
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    // Items unknown to tbItens are skipped. For a known item, this scale's
                    // tbacumulados row for today's day, month and year is added to, or created
                    // when there is none.
                    string query = @"if (exists(select itn_codigo from tbItens where itn_codigo = {1}))
                    Begin
                      if (not exists(select itn_codigo from tbacumulados where bal_codigo = {0} and itn_codigo = {1}  and day(acm_data) = day(getDate()) and year(acm_data) = year(getDate()) and month(acm_data) =  month(getDate())  ))
                      begin
                        insert into tbacumulados (bal_codigo, itn_codigo, acm_quantidade, acm_peso, acm_transacoes, acm_preco, acm_data, acm_entrada, acm_Saida)
                        values
                        ({0}, {1}, {2}, {3}, {4}, {5}, getDate(),0,0)   
                      end
                      else
                      begin
                        update tbacumulados 
                        set acm_quantidade = acm_quantidade + {2}, 
                           acm_peso =  acm_peso + {3}, acm_transacoes = acm_transacoes + {4}, 
                           acm_preco =  acm_preco + {5}, acm_data = getDate() 
                        where bal_codigo = {0} and itn_codigo = {1} and day(acm_data) = day(getDate()) and year(acm_data) = year(getDate()) and month(acm_data) =  month(getDate()) 
                      end;
                    End;";

                    // Values go in as SQL literals, with SomaQtde feeding acm_quantidade and the
                    // transaction count feeding acm_transacoes. A null sum gives an empty string
                    // that TrocaVirgulaPorPonto turns into 0, and a comma decimal such as 12,5
                    // becomes 12.5.
                    query = string.Format(query, codigoBalanca, dr["itn_codigo"].ToString(),
                            TrocaVirgulaPorPonto(dr["SomaQtde"].ToString()), TrocaVirgulaPorPonto(dr["SomaPeso"].ToString()),
                            TrocaVirgulaPorPonto(dr["Quantidade"].ToString()), TrocaVirgulaPorPonto(dr["PrecoTotal"].ToString()));
                    Executa(query, null, true);
                }
            }
        }

        private void SalvaDadosAdicionaisTransacoesBalFTP(int codigoBalanca, DataSet ds)
        {
            // Each received extra-data row is inserted into tbDadosAdicionaisFTP unless a row with
            // the same sequential, type and scale already exists for the same calendar day.
            string inserirDadosAdicionaisTransacaoBalanca = ((TabelaBase)new tbDadosAdicionaisFTP()).QueryInsere;

            //-- Laço para montar os dados adicionais das balanças.
            if (ds.Tables.IndexOf("tbDadosAdicionais") != -1)
            {
                foreach (DataRow rowDadosAdicionais in ds.Tables["tbDadosAdicionais"].Rows)
                {
                    // DAF_DATA is parsed with Funcoes.ConvertParaDateTimeBR to get the day, month
                    // and year for the duplicate check.
                    DateTime dataTransacao = Funcoes.ConvertParaDateTimeBR(rowDadosAdicionais["DAF_DATA"].ToString());

                    // Trata dados já inseridos
                    List<SqlParameter> parametrosDataRowVerificaExiste = MetodosBD.RetornaParametrosDataRow(rowDadosAdicionais);
                    // RetornaParametrosDataRow turns the row's columns into parameters, and these
                    // must supply @DAF_SEQUENCIAL and @DAF_TIPO for the check query. The scale
                    // code and date parts are added to the same list.
                    parametrosDataRowVerificaExiste.Add(new SqlParameter("BAL_CODIGO", codigoBalanca));
                    parametrosDataRowVerificaExiste.Add(new SqlParameter("@Ano", dataTransacao.Year));
                    parametrosDataRowVerificaExiste.Add(new SqlParameter("@mes", dataTransacao.Month));
                    parametrosDataRowVerificaExiste.Add(new SqlParameter("@dia", dataTransacao.Day));

                    Int32 qtde = Convert.ToInt32(ExecutaEscalar(" select count(DAF_CODIGO) from tbDadosAdicionaisFTP where DAF_SEQUENCIAL = @DAF_SEQUENCIAL and DAF_TIPO = @DAF_TIPO and BAL_CODIGO = @BAL_CODIGO and DATEPART(DAY, daf_data) = @dia and DATEPART(MONTH, daf_data) = @mes and DATEPART(YEAR, daf_data) = @ano", parametrosDataRowVerificaExiste.ToArray(), false, false));


                    if (qtde == 0)
                    {
                        // The insert gets its own list, built from the row plus @BAL_CODIGO.
                        List<SqlParameter> parametrosDataRow = MetodosBD.RetornaParametrosDataRow(rowDadosAdicionais);
                        parametrosDataRow.Add(new SqlParameter(string.Format("@{0}", "BAL_CODIGO"), codigoBalanca));
                        Executa(inserirDadosAdicionaisTransacaoBalanca, parametrosDataRow.ToArray(), true);
                    }
                }
            }

        }

        private void SalvaAcumuladosTransacoesBalFTP(DataSet ds)
        {
            //-- Laço para montar os acumulados dos dados recebidos.
            if (ds.Tables.IndexOf("tbAcumulados") != -1)
            {
                string inserirAcumuladosBalanca = ((TabelaBase)new tbTransacoesBalFTP()).QueryInsere;

                foreach (DataRow dr in ds.Tables["tbAcumulados"].Rows)
                {
                    // A received transaction counts as a duplicate when its TRS_ID, its scale and
                    // its time to the second all match a staging row already stored.
                    SqlParameter[] parametrosCheck = new SqlParameter[3];
                    parametrosCheck[0] = new SqlParameter("TRS_ID", dr["TRS_ID"]);
                    parametrosCheck[1] = new SqlParameter("TRS_BALANCA", dr["TRS_BALANCA"]);

                    DateTime dtTRS = Funcoes.ConvertParaDateTimeBR(dr["TRS_DATA"].ToString());

                    // The format yyyy-MM-dd HH:mm:ss matches CONVERT style 120 in the query, so
                    // both sides compare as identical text.
                    String data = dtTRS.ToString("yyyy-MM-dd HH:mm:ss");
                    parametrosCheck[2] = new SqlParameter("@DATA_TRANSACAO", data);


                    Int32 qtde = Convert.ToInt32(ExecutaEscalar(" select count(TBF_ID) from tbTransacoesBalFTP where TRS_ID = @TRS_ID and TRS_BALANCA = @TRS_BALANCA and CONVERT(varchar(20) , TRS_DATA , 120)  = @DATA_TRANSACAO ", parametrosCheck, false, false));
                    if (qtde == 0)
                    {
                        List<SqlParameter> parametrosDataRow = MetodosBD.RetornaParametrosDataRow(dr);
                        // When the file has no TRS_IMPRESSAO column, the value is added as true,
                        // so those rows count as printed labels in AtualizaEtiquetasImpressas.
                        if (!dr.Table.Columns.Contains("TRS_IMPRESSAO"))
                        {
                            parametrosDataRow.Add(new SqlParameter("@TRS_IMPRESSAO", true));
                        }

                        SqlParameter[] param = parametrosDataRow.ToArray();
                        Executa(inserirAcumuladosBalanca, param, true);
                    }
                }
            }
        }

        private DataSet MontaTabelasBaixaTransacoes(string pastaDadosFTPBalanca, bool dadosZipados)
        {
            DataSet ds = null;

            try
            {
                // Zipped input is unpacked into the same folder, and its two CSV files become
                // tables named tbDadosAdicionais and tbAcumulados, the names the later steps look
                // up. A missing CSV just leaves its table out, and plain input is read as one XML
                // dataset.
                if (dadosZipados)
                {
                    string arquivoZipado = Metodos.CompositeFullPath(pastaDadosFTPBalanca, ConstantesComuns.ArquivoRetornoAcumuladosZIP);

                    if (File.Exists(arquivoZipado))
                    {
                        ZipUtil.UnZipFiles(arquivoZipado, pastaDadosFTPBalanca, string.Empty, true, true, false, null);
                        ds = new DataSet();

                        // Processa arquivo de dados adicionais
                        string caminhoAquivoCSVDados = Metodos.CompositeFullPath(pastaDadosFTPBalanca, ConstantesComuns.ArquivoRetornoDadosAdicionais);
                        DataTable dt = this.CsvToDataTable(caminhoAquivoCSVDados, "tbDadosAdicionais");
                        if (dt != null)
                        {
                            ds.Tables.Add(dt);
                        }

                        // Processa arquivo de acumulados
                        string caminhoAquivoCSVTransacoes = Metodos.CompositeFullPath(pastaDadosFTPBalanca, ConstantesComuns.ArquivoRetornoTransacoes);
                        DataTable dtAcumulados = this.CsvToDataTable(caminhoAquivoCSVTransacoes, "tbAcumulados");
                        if (dtAcumulados != null)
                        {
                            ds.Tables.Add(dtAcumulados);
                        }
                    }
                }
                else
                {
                    string arquivoXML = Metodos.CompositeFullPath(pastaDadosFTPBalanca, ConstantesComuns.ArquivoRetornoAcumulados);

                    if (File.Exists(arquivoXML))
                    {
                        ds = new DataSet();
                        ds.ReadXml(arquivoXML);
                    }
                }


            }
            catch (Exception ex)
            {
                // Errors are logged in the FTP category and rethrown, before any database work
                // starts.
                LoggerApp.GeraLog(ex.Message, CategoriaLogAplicacao.FTP, true);
                throw ex;
            }

            // Null when the expected zip or XML file is absent.
            return ds;
        }

        private string TrocaVirgulaPorPonto(string valor)
        {
            // Empty text, as produced by a null SQL sum, becomes 0, and commas become dots, so 1,5
            // gives 1.5.
            if (valor.Length == 0)
            {
                valor = "0";
            }
            return valor.Replace(',', '.');
        }

        /// <summary>
        /// Limpa tabela tbTransacoesBalancaFTP
        /// </summary>
        public void LimpaTransacoesBalancaFTP()
        {
            // Deletes only staging rows that are already marked processed and at least 10 calendar
            // days old; pending rows are kept however old they are.
            string query = " delete tbTransacoesBalFTP where datediff(day, TRS_DATA, getdate()) >= 10 and TRS_ST_REC_DEMANDA = 1";
            Executa(query, null, true);

            query = " delete tbDadosAdicionaisFTP where datediff(day, DAF_DATA, getdate()) >= 10 and DAF_REC_DEMANDA = 1";
            Executa(query, null, true);

        }

        #endregion

        public bool ObtemTransacoesPendentes(out IEnumerable<ExportaTransacoesPendentesTO> transacoesPendentes)
        {
            var listaCast = this.ListaTransacoesPendentes();

            // Cast is lazy, so items are converted as the sequence is read. The return value tells
            // whether the list had any rows.
            transacoesPendentes = listaCast.Cast<ExportaTransacoesPendentesTO>();

            return listaCast != null && listaCast.Any();
        }

        public bool ObtemTransacoesOperador(out IEnumerable<TransacaoBalancaTO> transacoesOperador)
        {
            string sql = Alnolor.MGV7.Comuns.BD_SQL.Tabela.tbTransacoesBalanca.QueryExportaTransacoesPorOperador;

            // Uses the same per-operator query as ExportaTransacao, mapped through MontaTO with
            // whatever caches are loaded.
            var listaCast = ListaTransacoes(sql);

            transacoesOperador = listaCast.Cast<TransacaoBalancaTO>();

            return listaCast != null && listaCast.Any();
        }

        /// <summary>
        /// Cria dicionario com listas de itens do servidor
        /// </summary>
        /// <returns></returns>
        public IDictionary<string, AbstractTO> MontaDicionarioItens()
        {
            using (ItemNegocio itemNegocio = new ItemNegocio(NumeroUnidadeNegocio))
            {
                // Stores the loaded dictionary in dicionarioItens as well as returning it, so
                // later MontaTO calls on this instance use it until it is replaced.
                return dicionarioItens = itemNegocio.SelecionaDicionarioTOs(false);
            }
        }

        /// <summary>
        /// Cria dicionario com lista de departamentos
        /// </summary>
        /// <returns></returns>
        public IDictionary<string, AbstractTO> MontaDicionarioDepartamentos()
        {
            using (DepartamentoNegocio deptoNegocio = new DepartamentoNegocio(NumeroUnidadeNegocio))
            {
                // Stores the result in dicionarioDeptos for MontaTO, in the same way as the item
                // cache.
                return dicionarioDeptos = deptoNegocio.SelecionaDicionarioTOs();
            }
        }

        /// <summary>
        /// Método para obtenção da lista de transações utilizando os parâmetros fornecidos.
        /// </summary>
        /// <param name="tipo">Tipo de transações que estão sendo obtidas: Normal ou Modo Quebra</param>
        /// <param name="transacoes">Enumerável cujo tipo é o inferior em relação aos filhos ou os concretos, caso haja mais de um e não pertencem a mesma estrutura.</param>
        /// <param name="lote">Lote ao qual a transação está vinculada</param>
        /// <param name="limiteRegistrosPorLoja">Limite de registros retornados (zero ou negativo retorna todos)</param>
        /// <param name="inicio">Início do período</param>
        /// <param name="fim">Fim do períoo</param>
        /// <returns></returns>
        public bool ObtemTransacoes(EnumTipoDadoTransacao tipo, out IEnumerable<TransacaoBalancaTO> transacoes, string lote, int limiteRegistrosPorLoja, DateTime? inicio = null, DateTime? fim = null)
        {
            var sql = string.Empty;

            var strTop = string.Empty;
            // Zero or negative limits mean no limit and are normalised to -1; a limit of 50 gives
            // " top 50 " inside the SELECT.
            if(limiteRegistrosPorLoja <= 0)
            {
                limiteRegistrosPorLoja = -1;
            }

            if (limiteRegistrosPorLoja != -1)
            {
                strTop = string.Format(" top {0} ", limiteRegistrosPorLoja);
            }

            // Each type selects rows not yet exported by the API: all of them, or only those with
            // TRB_MODO_QUEBRA 0, or only those with 1. An unknown type yields an empty list and
            // false.
            switch (tipo)
            {
                case EnumTipoDadoTransacao.ATODOS: // Buscando todas as transações ainda não exportadas
                    sql = $"SELECT {strTop} TRB.*,OPE.OPE_OPERADOR, OPE.OPE_NOME FROM tbTransacoesBalanca TRB(NOLOCK) LEFT JOIN tbOperador OPE ON TRB.OPE_CODIGO = OPE.OPE_CODIGO Where TRB_DATA_EXPORTACAO_API  IS NULL  ";
                    break;
                case EnumTipoDadoTransacao.SOMENTE_VENDAS: // Buscando somente as transações de venda direta
                    sql = $"SELECT {strTop} TRB.*,OPE.OPE_OPERADOR, OPE.OPE_NOME FROM tbTransacoesBalanca TRB(NOLOCK) LEFT JOIN tbOperador OPE ON TRB.OPE_CODIGO = OPE.OPE_CODIGO WHERE TRB_MODO_QUEBRA = 0 AND TRB_DATA_EXPORTACAO_API IS NULL ";
                    break;
                case EnumTipoDadoTransacao.SOMENTE_QUEBRA: // Buscando somente as transações de quebra (não registros)
                    sql = $"SELECT {strTop} TRB.*,OPE.OPE_OPERADOR, OPE.OPE_NOME FROM tbTransacoesBalanca TRB(NOLOCK) LEFT JOIN tbOperador OPE ON TRB.OPE_CODIGO = OPE.OPE_CODIGO WHERE TRB_MODO_QUEBRA = 1 AND TRB_DATA_EXPORTACAO_API IS NULL ";
                    break;
                default:
                    sql = string.Empty;
                    break;
            }

            if (!string.IsNullOrEmpty(sql))
            {
                sql = string.Format(sql, strTop);

                // Filtros adicionais
                if (lote != null && lote.Trim().Length > 0)
                {
                    // The lote is trimmed and its single quotes are doubled before it is placed in
                    // the quoted literal.
                    sql += " and TRB.TRB_LOTE = '{0}' ";
                    sql = string.Format(sql, lote.Trim().Replace("'", "''"));
                }

                // Dates are filtered only when both ends are given. The yyyyMMdd text of TRB_DATA
                // is compared, inclusive at both ends.
                if (inicio.HasValue && fim.HasValue)
                {
                    sql = sql + " and  CONVERT(NCHAR(8), TRB_DATA, 112) between '" + inicio.Value.Date.ToString("yyyyMMdd") + "' and '" + fim.Value.Date.ToString("yyyyMMdd") + "' ";
                }

                // Estes dicionários são mantidos caso a informação referente aos itens e/ou departamentos não seja retornada da query principal
                dicionarioItens = MontaDicionarioItens();
                // Both caches are reloaded on every call before mapping and stay on the instance
                // afterwards.
                dicionarioDeptos = MontaDicionarioDepartamentos();

                // Recupera lista das transações em modo detalhado - sem agrupamento
                var listaCasted = this.ListaTransacoes(sql);

                // Seta o enumerável no parâmetro de saída
                transacoes = listaCasted.Cast<TransacaoBalancaTO>();

                // Verifica se o enumerável continha registros e retorna o resultado da comparação
                return listaCasted != null && listaCasted.Any();
            }
            else
            {
                // Enumerável vazio para evitar a possibilidade de estado indevido entre chamadas
                transacoes = new List<TransacaoBalancaTO>();
                return false;
            }
        }

        public bool ObtemTransacoesTotais(out IEnumerable<ExportaTransacoesTotaisTO> transacoesTotais)
        {
            // Returns the same grouped totals that the text export uses.
            var lista = this.ListaTransacoesTotais();
            transacoesTotais = lista.Cast<ExportaTransacoesTotaisTO>();

            return lista != null && lista.Any();
        }

        /// <summary>
        /// Método que obtém uma lista de transações ainda não exportadas
        /// </summary>
        /// <param name="retornoTransacoesAcumulados">Lista de retorno</param>
        /// <returns>Booleano indicando se a consulta retornou algum valor</returns>
        public bool ObtemTransacoesAcumuladas(out IEnumerable<AcumuladoTO> retornoTransacoesAcumulados)
        {
            bool hasDados = false;
            // The out value stays null, not empty, when there is nothing to return.
            retornoTransacoesAcumulados = null;
            
            // Builds an export request for general accumulated data with the DadosZerados option
            // and a semicolon separator. DefineListaExportacao fills ListaAcumulados on this same
            // object, which is then returned cast to AcumuladoTO.
            ExportaArquivoTO exportaArquivoTO = new ExportaArquivoTO();
            exportaArquivoTO.EntidadeExportacao = EntidadeExportacaoEnum.Acumulados;
            exportaArquivoTO.Acumulados = new ExportarAcumuladosTO()
            {
                ExportarBalancaDados = ExportarBalancaDadosEnum.DadosZerados,
                TipoAcumulado = TipoAcumuladoEnum.Geral,
                SeparadorPontoVirgula = true
            };

            using (AcumuladosNegocio acumuladosNegocio = new AcumuladosNegocio(NumeroUnidadeNegocio))
            {
                acumuladosNegocio.DefineListaExportacao(exportaArquivoTO);
                if (exportaArquivoTO.Acumulados != null && exportaArquivoTO.Acumulados.ListaAcumulados != null && exportaArquivoTO.Acumulados.ListaAcumulados.Any())
                {
                    retornoTransacoesAcumulados = exportaArquivoTO.Acumulados.ListaAcumulados.Cast<AcumuladoTO>();
                    hasDados = true;
                }
            }

            return hasDados;
        }

        public static bool ValidaSituacao(SituacaoTransacaoBalancaEnum situacaoEnum, int sequencial, out string mensagem)
        {
            // The message table is built on every call. Perda, Embalado and both Reprovado
            // situations map to translated messages, and the two Reprovado entries share one text.
            var cacheMensagemErro = new Dictionary<SituacaoTransacaoBalancaEnum, string>();
            cacheMensagemErro.Add(SituacaoTransacaoBalancaEnum.PerdaPorVencimentoOuOutroMotivo, TraducaoAlnolor.TraduzTagCache(114236, string.Empty));
            cacheMensagemErro.Add(SituacaoTransacaoBalancaEnum.EmbaladoParaVenda, TraducaoAlnolor.TraduzTagCache(114239, string.Empty));
            cacheMensagemErro.Add(SituacaoTransacaoBalancaEnum.ReprovadoPorPeso, TraducaoAlnolor.TraduzTagCache(114241, string.Empty));
            cacheMensagemErro.Add(SituacaoTransacaoBalancaEnum.ReprovadoPorGramatura, TraducaoAlnolor.TraduzTagCache(114241, string.Empty));

            
            bool lret = false;
            mensagem = string.Empty;
            // Any other situation returns true with an empty message. A listed situation returns
            // false with its message formatted with the sequential, the same rule
            // AlteraSituacaoTransacao applies.
            if (cacheMensagemErro.ContainsKey(situacaoEnum))
            {
                lret = cacheMensagemErro.TryGetValue(situacaoEnum, out mensagem);
                mensagem = string.Format(mensagem, sequencial);
            }

            return !lret;
        }

        public List<TransacaoBalancaTO> SelecionaTransacoesParaCheckOutExpert()
        {
            List<TransacaoBalancaTO> lista = new List<TransacaoBalancaTO>();
            // The inner join leaves out transactions whose operator code has no row in tbOperador.
            DataSet ds = this.Seleciona("SELECT TB.* , OP.OPE_OPERADOR FROM tbTransacoesBalanca TB INNER JOIN tbOperador OP ON TB.OPE_CODIGO = OP.OPE_CODIGO WHERE TRB_CKOUT_EXPERT = 0");

            if (ds.Tables.Count > 0)
            {
                foreach (DataRow row in ds.Tables[0].Rows)
                {
                    lista.Add(this.MontaTO(row));
                }
            }
            return lista;
        }

        public void MarcaTransacaoEnviadaCheckOutExpert(int CodigoTransacao)
        {
            // Sets TRB_CKOUT_EXPERT to 1 for one sequential, which removes that row from
            // SelecionaTransacoesParaCheckOutExpert's result.
            string queryEnvio = "UPDATE tbTransacoesBalanca SET TRB_CKOUT_EXPERT = 1 WHERE TRB_SEQUENCIAL = @TRB_SEQUENCIAL";
            SqlParameter[] paramEnvio = new SqlParameter[1];
            paramEnvio[0] = new SqlParameter(TabelaBase.GetParametro("TRB_SEQUENCIAL"), CodigoTransacao);
            this.Executa(queryEnvio, paramEnvio, true);
        }

        #region Dados para Importadao via API

        public override List<ERetornoImp> Importa(List<AbstractTO> lista, IEstadoImportacaoNegocio estadoImportacaoNegocio)
        {
            // Passes the list and import state unchanged to the base import.
            return base.Importa(lista, estadoImportacaoNegocio);
        }

        #endregion

        /// <summary>
        /// Obtêm as transações ligadas a comandas
        /// </summary>
        public bool ObtemTransacoesPorComanda(int comanda, bool exportaCanceladas, out IEnumerable<ComandaTO> comandas)
        {
            using (ComandaNegocio comandaNegocio = new ComandaNegocio(NumeroUnidadeNegocio))
            {
                // Estes dicionários são mantidos caso a informação referente aos itens e/ou departamentos não seja retornada da query principal
                MontaDicionarioDepartamentos();
                // Both caches are reloaded so MontaTO can fill item and department data for each
                // comanda's transactions.
                MontaDicionarioItens();
                comandaNegocio.Link(this);

                string sql = string.Empty;
                // A positive number selects that scale comanda number; zero or less selects sold
                // comandas that have not yet been exported.
                if (comanda > 0)
                {
                    sql = "COM_NUM_COMANDA_BAL = " + comanda;
                }
                else
                {
                    sql = "COM_DATA_EXPORTACAO is null and COM_STATUS = " + (int)EnumStatusComanda.Vendida;
                }

                var listaCast = comandaNegocio.SelecionaTOs(sql, "1");

                // Preenche a lista de transações da comanda
                foreach (ComandaTO comandaTo in listaCast)
                {
                    // Each comanda's transactions are loaded with a second query on COM_CODIGO,
                    // ordered by the first column.
                    sql = "COM_CODIGO = " + comandaTo.Codigo;
                    comandaTo.Transacoes = (List<TransacaoBalancaTO>)this.SelecionaTOs(sql, "1").ConvertAll<TransacaoBalancaTO>(x => (TransacaoBalancaTO)x);

                    // Mantém os dados do operador da primeira transação na comanda
                    TransacaoBalancaTO t = comandaTo.Transacoes.FirstOrDefault();
                    // A comanda without transactions keeps its own operator fields unchanged.
                    if (t != null)
                    {
                        comandaTo.CodigoDoOperador = t.CodigoDoOperador;
                        comandaTo.NomeOperador = t.NomeOperador;
                        comandaTo.Operador = t.Operador;
                    }
                }

                // Seta o enumerável no parâmetro de saída
                comandas = listaCast.Cast<ComandaTO>();

                // Verifica se o enumerável continha registros e retorna o resultado da comparação
                return listaCast != null && listaCast.Any();
            }
        }

        /// <summary>
        /// Realiza a confirmação da exportação das comandas
        /// </summary>
        public List<ERetornoImp> ConfirmaExportacaoComandas(List<int> comandas)
        {
            // Produces one result per input comanda, in input order. A false return or an
            // exception marks that entry as not imported, and the loop carries on with the next
            // comanda.
            List<ERetornoImp> ret = new List<ERetornoImp>();
            using (ComandaNegocio comandaNegocio = new ComandaNegocio(NumeroUnidadeNegocio))
            {
                comandaNegocio.Link(this);
                for (int i = 0; i < comandas.Count; i++)
                {
                    try
                    {
                        if (!comandaNegocio.MarcaComandaComoExportada(comandas[i]))
                        {
                            ret.Add(new ERetornoImp()
                            {
                                Codigo = comandas[i].ToString(),
                                CodigoDaLoja = NumeroUnidadeNegocio,
                                Importado = false,
                                Msg = TraducaoAlnolor.TraduzTagCache(110232, string.Empty)
                            });
                        }
                        else
                        {
                            ret.Add(new ERetornoImp()
                            {
                                Codigo = comandas[i].ToString(),
                                CodigoDaLoja = NumeroUnidadeNegocio,
                                Importado = true,
                                Msg = string.Empty
                            });
                        }
                    }
                    catch (Exception ex)
                    {
                        // The exception is logged with the unit, method and class names, and its
                        // message goes into the result instead of being rethrown.
                        LoggerApp.GeraLogCRBD(NumeroUnidadeNegocio, MethodBase.GetCurrentMethod().Name, this.GetType().Name, ex.ToString());
                        ret.Add(new ERetornoImp()
                        {
                            Codigo = comandas[i].ToString(),
                            CodigoDaLoja = NumeroUnidadeNegocio,
                            Importado = false,
                            Msg = ex.Message
                        });
                    }
                }
                return ret;
            }
        }

    }
}
