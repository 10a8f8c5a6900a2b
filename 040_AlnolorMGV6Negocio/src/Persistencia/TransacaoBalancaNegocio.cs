/*
 * Stores and queries scale transactions in tbTransacoesBalanca. MontaTO turns rows into
 * TransacaoBalancaTO objects, and the stored procedure spAdicionaTransacao inserts new
 * transactions. Other methods change situation tags, feed the exporters and report procedures, and
 * delete old or filtered rows. A second path, TrataRecepcaoDadosBalancasFTP, reads files a scale
 * left in a folder and copies them into tbTransacoesBalFTP and tbDadosAdicionaisFTP. Inside one
 * transaction it then derives accumulated totals, overload and zero-capture entries and
 * printed-label counts, and writes acknowledgment files. The item and department dictionaries are
 * held in fields and read by MontaTO, so they must be built before any listing they should enrich.
 * Connections and query execution come from inherited members such as Seleciona, Executa,
 * AbreConexao and FinalizaConexao.
 */
namespace Alnolor.MGV6.Negocio.Persistencia
{
    using Alnolor.Componentes;
    using Alnolor.Componentes.Atributos;
    using Alnolor.MGV6.Comuns;
    using static Alnolor.MGV6.Comuns.BD_SQL.Tabela;
    using Alnolor.MGV6.Comuns.EntidadesImportacao;
    using Alnolor.MGV6.Comuns.Enums;
    using Alnolor.MGV6.Comuns.Exceptions;
    using Alnolor.MGV6.Comuns.TOs;
    using Alnolor.MGV6.Comuns.Utils;
    using Alnolor.MGV6.Negocio.Exportacao;
    using Alnolor.MGV6.Negocio.Importacao;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Linq;
    using System.Text;

    /// <summary>
    /// Business object for scale transactions. RealizaConsulta is the report entry point, the
    /// Exporta methods feed the file exporters, and the Obtem methods return typed sequences plus a
    /// flag that says whether anything was found.
    /// </summary>
    public class TransacaoBalancaNegocio : AbstractNegocio, IConsultaRelatorioNegocio
    {
        /// <summary>
        /// Item lookup keyed by the item code as a string. It stays null until MontaDicionarioItens
        /// or ObtemTransacoes fills it, and once set it enriches every later MontaTO call on this
        /// instance.
        /// </summary>
        private IDictionary<string, AbstractTO> dicionarioItens;
        /// <summary>
        /// Department lookup keyed by the department code as a string. MontaTO consults it only
        /// after the item dictionary has supplied the department code for a row.
        /// </summary>
        private IDictionary<string, AbstractTO> dicionarioDeptos;

        /// <summary>
        /// Current record. AtualizaDados replaces it, LimpaCampos resets it in place, and callers
        /// fill it before RegistraTransacao, which reads it and also rewrites TipoDavenda and
        /// ModoQuebra on it.
        /// </summary>
        public TransacaoBalancaTO TransacaoBalanca;

        /// <summary>
        /// Shared setup for both constructors: it binds this object to the tbTransacoesBalanca
        /// table object and its name, and uses TRB_SEQUENCIAL as the key. It also creates an empty
        /// TO, so LimpaCampos can write into TransacaoBalanca without a null check.
        /// </summary>
        private void ConstroiClasse()
        {
            this.SQLObj = new tbTransacoesBalanca();
            this.Tabela = this.SQLObj.Nome;
            this.Chave = "TRB_SEQUENCIAL";
            this.TransacaoBalanca = new TransacaoBalancaTO();
        }

        public TransacaoBalancaNegocio()
        {
            this.ConstroiClasse();
        }

        /// <summary>
        /// The unit number goes to the base class. From there it becomes the LojaCodigo of every TO
        /// built here and is handed to each helper business object this class creates.
        /// </summary>
        public TransacaoBalancaNegocio(int numeroUnidadeNegocio)
            : base(numeroUnidadeNegocio)
        {
            this.ConstroiClasse();
        }

        /// <summary>
        /// Preenche TransacaoBalancaTO através dos dados da linha da tabela tbTransacoesBalanca.
        /// </summary>
        /// <param name="drAtual"></param>
        /// <returns></returns>
        private TransacaoBalancaTO MontaTO(DataRow drAtual)
        {
            // Columns read without a Columns.Contains guard must appear in every query whose rows
            // reach this method, or the DataRow indexer throws. The guarded columns exist only in
            // some joined queries and fall back to empty or zero defaults.
            var consultaTO = new TransacaoBalancaTO();
            consultaTO.Codigo = drAtual["TRB_SEQUENCIAL"].ToString();
            consultaTO.Operador = drAtual["OPE_OPERADOR"].DBNullAsString();
            consultaTO.CodigoDoOperador = drAtual["OPE_CODIGO"].DBNullAsString();
            consultaTO.Balanca = drAtual["BAL_CODIGO"].DBNullAsInt();
            consultaTO.Item = drAtual["ITN_CODIGO"].DBNullAsInt();
            consultaTO.Data = drAtual["TRB_DATA"].DBNullAsDateTime();
            consultaTO.Peso = drAtual["TRB_PESO"].DBNullAsDecimal(0);
            consultaTO.Quantidade = drAtual["TRB_QUANTIDADE"].DBNullAsInt();
            consultaTO.Preco = drAtual["TRB_PRECO"].DBNullAsDecimal(0);
            consultaTO.PrecoTotal = drAtual["TRB_PRECO_TOTAL"].DBNullAsDecimal(0);
            // Stored descriptions may hold embedded null characters, which are stripped here
            // before any other use of the text.
            consultaTO.Descritivo = drAtual["TRB_DESCRITIVO"].DBNullAsString().Replace("\0", "");

            // When the item is in the dictionary, the stored description is replaced by the item's
            // four description lines joined with single spaces. For lines "PAO", "FRANCES", "KG"
            // and "" the result is "PAO FRANCES KG ". Because the three separators are always
            // added, the result is never empty, so the ITN_DESCRITIVO fallback below only applies
            // when the dictionary gave nothing.
            if (this.dicionarioItens != null)
            {
                if (this.dicionarioItens.ContainsKey(consultaTO.Item.ToString()) == true)
                {
                    var item = this.dicionarioItens[consultaTO.Item.ToString()] as ItemTO;
                    consultaTO.Descritivo = item.Descritivo1aLinha.NullAsString() + " " + item.Descritivo2aLinha.NullAsString() + " " + item.Descritivo3aLinha.NullAsString()
                                            + " " + item.Descritivo4aLinha.NullAsString();

                    // The InfoPlu fields come only from the dictionary. Without a dictionary hit
                    // they keep the TO's defaults.
                    consultaTO.InfoPlu1 = item.InfoPlu1;
                    consultaTO.InfoPlu2 = item.InfoPlu2;
                }
            }

            // ser for vazio, retira do itens, ou deixa vazio
            if (consultaTO.Descritivo.Length == 0)
                if (drAtual.Table.Columns.Contains("ITN_DESCRITIVO"))
                    consultaTO.Descritivo = drAtual["ITN_DESCRITIVO"].DBNullAsString();

            // Each optional column gets an explicit default when absent, so a TO built from a
            // narrow query still has non-null strings and zero codes in these fields.
            if (drAtual.Table.Columns.Contains("OPE_NOME"))
                consultaTO.NomeOperador = drAtual["OPE_NOME"].DBNullAsString();
            else 
                consultaTO.NomeOperador = string.Empty;

            if (drAtual.Table.Columns.Contains("ITN_TIPO"))
                consultaTO.TipoDavenda = drAtual["ITN_TIPO"].DBNullAsInt(0);
            else 
                consultaTO.TipoDavenda = 0;

            if (drAtual.Table.Columns.Contains("DPT_CODIGO"))
                consultaTO.CodigoDeptoItem = drAtual["DPT_CODIGO"].DBNullAsInt(0);
            else 
                consultaTO.CodigoDeptoItem = 0;

            if (drAtual.Table.Columns.Contains("DPT_NOME"))
                consultaTO.DescricaoDeptoItem = drAtual["DPT_NOME"].DBNullAsString();
            else 
                consultaTO.DescricaoDeptoItem = string.Empty;

            if (drAtual.Table.Columns.Contains("TRB_SITUACAO_TRADUZIDO"))
                consultaTO.SituacaoTransacaoTraduzida = drAtual["TRB_SITUACAO_TRADUZIDO"].DBNullAsString();
            else 
                consultaTO.SituacaoTransacaoTraduzida = string.Empty;

            // The stored integer tag is turned back into the enum through the tag attributes.
            // RegistraTransacao goes the other way when it writes @SITUACAO.
            int tagSituacao = drAtual["TRB_TAG_SITUACAO"].DBNullAsInt();
            consultaTO.Situacao = Enumerador.RecuperaEnumeradorPelaTag<SituacaoTransacaoBalancaEnum>(tagSituacao);

            consultaTO.EmailEnviadoParaSupervisor = drAtual["TRB_EMAIL_SUPERVISOR_ENVIADO"].DBNullAsBoolean();
            // DBNullAsNull lets these date columns become null DateTime? values instead of a
            // default date. LimpaCampos and the export filters test them for null.
            consultaTO.DataValidade = (DateTime?)drAtual["TRB_DATA_VALIDADE"].DBNullAsNull();
            // SequenciaBalanca is wrapped in a new Nullable, so it always has a value even when
            // the column is null.
            consultaTO.SequenciaBalanca = new Nullable<int>(drAtual["TRB_SEQUENCIA_BAL"].DBNullAsInt());
            consultaTO.DataUltimaExportacao = (DateTime?)drAtual["TRB_DATA_ULTIMA_EXPORTACAO"].DBNullAsNull();
            consultaTO.DataDaBaixaDaTransacao = (DateTime?)drAtual["TRB_DATA_BAIXA_TRANSACAO"].DBNullAsNull();
            consultaTO.Lote = drAtual["TRB_LOTE"].DBNullAsString();
            // These two columns are read with Convert.ToBoolean and no DBNull handling, so when a
            // query includes them they must hold non-null values.
            if (drAtual.Table.Columns.Contains("TRB_CKOUT_EXPERT"))
                consultaTO.EnviadaCKExperts = Convert.ToBoolean(drAtual["TRB_CKOUT_EXPERT"]);
            if (drAtual.Table.Columns.Contains("TRB_MODO_QUEBRA"))
                consultaTO.ModoQuebra = Convert.ToBoolean(drAtual["TRB_MODO_QUEBRA"]);

            // The store code comes from this instance's unit number, not from the row, so rows
            // read through another unit's object would be labelled with that object's unit.
            consultaTO.LojaCodigo = this.NumeroUnidadeNegocio;

            // Second dictionary pass: the item's CodDepartamento fills DeptoItemCodigo, and that
            // code turned into a string (3 becomes "3") is the key for the department description.
            // With no item hit both fields stay as the TO left them.
            if (this.dicionarioItens != null)
            {
                if (this.dicionarioItens.ContainsKey(consultaTO.Item.ToString()) == true)
                {
                    consultaTO.DeptoItemCodigo = new Nullable<int>((this.dicionarioItens[consultaTO.Item.ToString()] as ItemTO).CodDepartamento);

                    if (this.dicionarioDeptos != null)
                    {
                        if (this.dicionarioDeptos.ContainsKey(consultaTO.DeptoItemCodigo.ToString()) == true)
                        {
                            consultaTO.DeptoItemDescricao = (this.dicionarioDeptos[consultaTO.DeptoItemCodigo.ToString()] as DepartamentoTO).Descricao;
                        }
                    }
                }
            }

            if (drAtual.Table.Columns.Contains("TRB_TARA"))
                consultaTO.PesoTara = drAtual["TRB_TARA"].DBNullAsDecimal(0);
            if (drAtual.Table.Columns.Contains("TRB_DATA_VALIDADE"))
                consultaTO.DataEHoraDeValidade = drAtual["TRB_DATA_VALIDADE"].DBNullAsDateTimeNullable();
            // Vendido and Cancelado come from comparing the raw tag with two fixed values,
            // separately from the Situacao enum set above. Any other tag leaves both false.
            if (drAtual.Table.Columns.Contains("TRB_TAG_SITUACAO"))
            {
                consultaTO.Vendido = drAtual["TRB_TAG_SITUACAO"].DBNullAsInt() == 1219;
                consultaTO.Cancelado = drAtual["TRB_TAG_SITUACAO"].DBNullAsInt() == 114604;
            }
            if (drAtual.Table.Columns.Contains("TRB_DATA_EXPORTACAO_API"))
                consultaTO.DataExportacaoPelaAPI = (DateTime?)drAtual["TRB_DATA_EXPORTACAO_API"].DBNullAsNull();
            if (drAtual.Table.Columns.Contains("TRB_NUMERO_COMANDA_BAL"))
            {
                // Whenever TRB_NUMERO_COMANDA_BAL is present, COM_CODIGO must be present too,
                // because it is read without its own guard. It is read as a nullable int and
                // widened to long.
                consultaTO.NumeroComandaBalanca = drAtual["TRB_NUMERO_COMANDA_BAL"].DBNullAsIntNullable();
                consultaTO.NumeroComandaMGV = (long?)drAtual["COM_CODIGO"].DBNullAsIntNullable();
            }

            return consultaTO;
        }

       // Atualiza na tela os campos conforme o registro selecionado
        public override void AtualizaDados(DataSet dados)
        {
            // Only the first row of the first table is used. An empty result goes through
            // LimpaCampos, which raises the empty-record event, and in both branches the
            // data-updated event is raised afterwards, so on empty input both events fire.
            if (dados.Tables[0].Rows.Count > 0)
            {
                DataRow drAtual = dados.Tables[0].Rows[0];
                TransacaoBalanca = MontaTO(drAtual);
                this.Codigo = Convert.ToString(drAtual["TRB_SEQUENCIAL"]);
            }
            else
            {
                LimpaCampos();
            }

            ChamaEventoDadoAtualizado();
        }

        public override void LimpaCampos()
        {
            // This resets the listed fields only: Data becomes the current time and Situacao
            // becomes Validada. Fields not listed, such as DataValidade, SequenciaBalanca,
            // PesoTara, ModoQuebra, EnviadaCKExperts and the InfoPlu fields, keep whatever the TO
            // held before.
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
            this.TransacaoBalanca.Situacao = SituacaoTransacaoBalancaEnum.Validada;
            this.TransacaoBalanca.EmailEnviadoParaSupervisor = false;
            this.TransacaoBalanca.CodigoDeptoItem = 0;
            this.TransacaoBalanca.DescricaoDeptoItem = string.Empty;
            this.TransacaoBalanca.SituacaoTransacaoTraduzida = string.Empty;
            this.TransacaoBalanca.DataUltimaExportacao = null;
            this.TransacaoBalanca.DataDaBaixaDaTransacao = null;
            this.TransacaoBalanca.Lote = string.Empty;
            this.TransacaoBalanca.NumeroComandaBalanca = null;
            this.TransacaoBalanca.NumeroComandaMGV = null;
            ChamaEventoCadastroVazio();
        }
        
        protected override SqlParameter[] ObtemParametros()
        {
            // Returns an empty parameter array. Inserts of this entity build their own twenty
            // parameters in RegistraTransacao.
            SqlParameter[] parms = new SqlParameter[0];
            return parms;
        }

        public override List<AbstractTO> SelecionaTOs()
        {
            List<AbstractTO> listaParaRetorno = new List<AbstractTO>();

            // Loads every row with the table's select-all query and maps each row through MontaTO.
            // When the DataSet has no table the list comes back empty.
            var tabelaTeste = new tbTransacoesBalanca();
            DataSet dsBase = this.Seleciona(tabelaTeste.QuerySelecionaTodos);

            if (dsBase.Tables.Count > 0)
            {
                for (int i = 0; i < dsBase.Tables[0].Rows.Count; i++)
                {
                    DataRow drAtual = dsBase.Tables[0].Rows[i];
                    listaParaRetorno.Add(MontaTO(drAtual));
                }
            }

            return listaParaRetorno;
        }

        public List<AbstractTO> SelecionaTOs(string filtro, string ordem)
        {
            List<AbstractTO> listaParaRetorno = new List<AbstractTO>();

            var tabelaTeste = new tbTransacoesBalanca();
            // filtro and ordem are pasted as raw SQL after " where " and " order by ", so both
            // must be non-empty SQL fragments. ObtemTransacoesPorComanda, for example, passes
            // "COM_CODIGO = 12" and the ordinal "1".
            DataSet dsBase = this.Seleciona(tabelaTeste.QuerySelecionaTodos + " where " + filtro + " order by " + ordem);

            if (dsBase.Tables.Count > 0)
            {
                for (int i = 0; i < dsBase.Tables[0].Rows.Count; i++)
                {
                    DataRow drAtual = dsBase.Tables[0].Rows[i];
                    listaParaRetorno.Add(MontaTO(drAtual));
                }
            }

            return listaParaRetorno;
        }

        /// <summary>
        /// Either returns true or throws. Every exception is rethrown and the only path that
        /// reaches the return sets retorno to true first, so a false result never reaches the
        /// caller. With validaDados true, ValidaSalvar runs before any connection is opened.
        /// </summary>
        public bool RegistraTransacao(bool validaDados = false, bool acumulaDados = false)
        {
            bool retorno = false;

            try
            {
                if (validaDados)
                    this.ValidaSalvar();

                // Sale types 14 and 15 turn on ModoQuebra and are folded back to 0 and 1, so 15 is
                // stored as @ITN_TIPO 1 with @MODO_QUEBRA true. TransacaoBalanca is changed in
                // place, so registering the same TO a second time sees 1 and sends ModoQuebra
                // false.
                this.TransacaoBalanca.ModoQuebra = this.TransacaoBalanca.TipoDavenda == 14 || this.TransacaoBalanca.TipoDavenda == 15;

                if (this.TransacaoBalanca.TipoDavenda == 14)
                    this.TransacaoBalanca.TipoDavenda = 0;
                else if (this.TransacaoBalanca.TipoDavenda == 15)
                    this.TransacaoBalanca.TipoDavenda = 1;

                // The connection is opened only after validation and the type folding. The finally
                // block closes it whether the procedure succeeds or throws.
                this.AbreConexao();
                SqlCommand comandoSQL = new SqlCommand("spAdicionaTransacao", this.Conexao);

                // Carrega parametros
                SqlParameter[] parametros = new SqlParameter[20];

                // The twenty parameters are given by name to spAdicionaTransacao. The item
                // description sent is DescricaoTO, not Descritivo.
                parametros[0] = new SqlParameter("@OPERADOR", this.TransacaoBalanca.Operador.DBNullAsString());
                parametros[1] = new SqlParameter("@BALANCA", this.TransacaoBalanca.Balanca);
                parametros[2] = new SqlParameter("@CODIGO_ITEM", this.TransacaoBalanca.Item);
                parametros[3] = new SqlParameter("@DESCRICAO_ITEM", this.TransacaoBalanca.DescricaoTO);
                parametros[4] = new SqlParameter("@DATA", this.TransacaoBalanca.Data);
                parametros[5] = new SqlParameter("@PESO", this.TransacaoBalanca.Peso);
                parametros[6] = new SqlParameter("@QUANTIDADE", this.TransacaoBalanca.Quantidade);
                parametros[7] = new SqlParameter("@PRECO", this.TransacaoBalanca.Preco);
                parametros[8] = new SqlParameter("@PRECO_TOTAL", this.TransacaoBalanca.PrecoTotal);
                // A missing validity date is sent as DBNull rather than a default DateTime, so the
                // procedure can store NULL.
                if (this.TransacaoBalanca.DataValidade.HasValue)
                    parametros[9] = new SqlParameter("@DATA_VALIDADE", this.TransacaoBalanca.DataValidade);
                else
                    parametros[9] = new SqlParameter("@DATA_VALIDADE", DBNull.Value);
                parametros[10] = new SqlParameter("@SEQUENCIA_BALANCA", TransacaoBalanca.SequenciaBalanca.DBNullAsInt());
                parametros[11] = new SqlParameter("@LOTE", TransacaoBalanca.Lote);
                parametros[12] = new SqlParameter("@TARA", this.TransacaoBalanca.PesoTara.DBNullAsDouble());
                parametros[13] = new SqlParameter("@CKOUT_EXPERT", this.TransacaoBalanca.EnviadaCKExperts);
                parametros[14] = new SqlParameter("@ITN_TIPO", this.TransacaoBalanca.TipoDavenda);
                parametros[15] = new SqlParameter("@MODO_QUEBRA", this.TransacaoBalanca.ModoQuebra);
                // The situation is sent as the numeric tag from its attribute, the same encoding
                // MontaTO decodes when reading.
                parametros[16] = new SqlParameter("@SITUACAO", LeitorAtributo.RecuperaTraducaoTagAttribute(this.TransacaoBalanca.Situacao));
                // Absent comanda numbers become DBNull through NullAsDBNull, so a transaction
                // outside any comanda is stored without one.
                parametros[17] = new SqlParameter("@COMANDA_BAL", this.TransacaoBalanca.NumeroComandaBalanca.NullAsDBNull());
                parametros[18] = new SqlParameter("@COMANDA_MGV", this.TransacaoBalanca.NumeroComandaMGV.NullAsDBNull());
                // acumulaDados is passed through as @GERA_ACUMULADOS and decides inside the
                // procedure whether accumulated totals are generated.
                parametros[19] = new SqlParameter("@GERA_ACUMULADOS", acumulaDados);

                comandoSQL.CommandType = CommandType.StoredProcedure;
                comandoSQL.Parameters.AddRange(parametros);
                comandoSQL.ExecuteNonQuery();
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
                this.FinalizaConexao();
            }

            return retorno;
        }

        public bool VerificaSeHaTransacoesParaComanda(long comandaMGV)
        {
            // Counts the comanda's transactions, leaving out rows carrying the tag that
            // CancelaTransacoesComanda writes and MontaTO maps to Cancelado. The comanda number is
            // a long, so string.Format inserts only digits. COUNT(*) comes back as an int, which
            // the cast expects.
            string query = "select COUNT(*) from tbTransacoesBalanca(NoLock) where COM_CODIGO = {0} and TRB_TAG_SITUACAO <> 114604 ";
            query = string.Format(query, comandaMGV);
            int qtdTransacoes = (int)this.ExecutaEscalar(query, null, false, true);
            return qtdTransacoes > 0;
        }

        public void CancelaTransacoesComanda(long comandaMGV)
        {
            // Writes the same tag to every transaction of the comanda, whatever its current tag.
            // After this, VerificaSeHaTransacoesParaComanda returns false for that comanda.
            string query = "Update tbTransacoesBalanca set TRB_TAG_SITUACAO = 114604 where COM_CODIGO = {0}";
            query = string.Format(query, comandaMGV);
            this.Executa(query, null, true);
        }

        /// <summary>
        /// Valida os dados antes de salvar
        /// </summary>
        public override void ValidaSalvar()
        {
            // A code of zero skips the check, so a transaction with no scale or no item passes. A
            // non-zero scale must exist in the official base, or DadosInvalidosException "46044"
            // is thrown with the scale code as its argument.
            if (this.TransacaoBalanca.Balanca != 0)
            {
                using (BalancaNegocio balancaNegocio = new BalancaNegocio(this.NumeroUnidadeNegocio))
                {
                    balancaNegocio.Link(this);
                    if (!balancaNegocio.BalancaExisteNaBaseOficial(this.TransacaoBalanca.Balanca))
                        throw new DadosInvalidosException("46044", new object[] { this.TransacaoBalanca.Balanca });
                }
            }
            // A non-zero item must be found by ItemNegocio.Localiza, or DadosInvalidosException
            // "46045" is thrown with the item code. Both helper objects are linked to this one
            // before use and disposed right after.
            if (this.TransacaoBalanca.Item != 0)
            {
                using (ItemNegocio itemNegocio = new ItemNegocio(this.NumeroUnidadeNegocio))
                {
                    itemNegocio.Link(this);
                    if (!itemNegocio.Localiza(this.TransacaoBalanca.Item, (SqlTransaction)null))
                        throw new DadosInvalidosException("46045", new object[] { this.TransacaoBalanca.Item });
                }
            }
        }

        public List<GenericTO> ListaOperadores()
        {
            // Operator names only: Codigo stays empty and Descricao holds OPE_OPERADOR, so callers
            // must match on the name.
            string query = tbTransacoesBalanca.QueryTodosOperadores;
            List<GenericTO> listaParaRetorno = new List<GenericTO>();
            DataSet dsBase = this.Seleciona(query);

            if (dsBase.Tables.Count > 0)
            {
                for (int i = 0; i < dsBase.Tables[0].Rows.Count; i++)
                {
                    DataRow drAtual = dsBase.Tables[0].Rows[i];
                    GenericTO item = new GenericTO();
                    item.Codigo = string.Empty;
                    item.Descricao = drAtual["OPE_OPERADOR"].ToString();
                    listaParaRetorno.Add(item);
                }
            }

            return listaParaRetorno;
        }


        public void AlteraSituacaoTransacaoImportada(SituacaoTransacaoBalancaEnum situacao, int codigoBalanca, int sequencialTransacaoBalanca, DateTime dataBaixa)
        {
            // The arguments fill the placeholders of QueryAtualizaSituacaoPelaImportacao in this
            // order: date of the write-off, situation tag, the scale's sequence number, scale
            // code. A change in the query's placeholders must be mirrored here. The date is
            // formatted with the current culture.
            string query = tbTransacoesBalanca.QueryAtualizaSituacaoPelaImportacao;
            query = string.Format(query,
                 dataBaixa, 
                Enumerador.RecuperaTraducaoTagAttribute(situacao), 
                sequencialTransacaoBalanca, 
                codigoBalanca);
             this.Executa(query);

             // Only a move to Validada looks up the local TRB_SEQUENCIAL by scale sequence and
             // scale. When that lookup finds a row (anything but -1), the row is re-queued for
             // incremental export.
             if(situacao == SituacaoTransacaoBalancaEnum.Validada)
             {
                 long sequencialTransacao = this.ConsultaPorSequencialBalanca(sequencialTransacaoBalanca, codigoBalanca);
                 if (sequencialTransacao != -1)
                 {
                     this.MarcaParaExportacaoIncremental(sequencialTransacao);
                 }
             }
        }

        /// <summary>
        /// The retention period comes from the cleanup configuration row whose TBL_TAG is the
        /// transactions tag. A missing row or zero or negative days disables deletion.
        /// </summary>
        public void FazLimpezaPeriodica(int lojaId)
        {
            using (TabelasParaLimpezaNegocio negocio = new TabelasParaLimpezaNegocio(lojaId) )
            {
                string tag = ((int)ConstantesTags.TransacoesBalanca).ToString();
                if (negocio.Localiza("TBL_TAG", tag, true))
                {

                    int dias = negocio.Entidade.DiasAntesDeApagar;
                    if (dias > 0 )
                    {
                        string sql;
                        SqlParameter[] parametros;

                        // The cutoff is midnight of today minus the configured days, and TRB_DATA
                        // <= cutoff is deleted. With 30 days, rows stamped exactly at that
                        // midnight go, while later rows on that same day stay, whatever the time
                        // of the run.
                        DateTime dt = DateTime.Now.AddDays(0 - dias);
                        DateTime data = dt.Date;
                        sql = "DELETE FROM TBTRANSACOESBALANCA WHERE TRB_DATA <= @TRB_DATA";
                        parametros = new SqlParameter[1];
                        parametros[0] = new SqlParameter("TRB_DATA", data);
                        this.Executa(sql, parametros, false);
                    }
                }
            }
        }
        
        /// <summary>
        /// Totals are grouped by day, operator and item through ListaTransacoesTotais and written
        /// with the separator chosen by the caller.
        /// </summary>
        internal void ExportaTransacaoTotal(ExportaArquivoTO exportaArquivoTO, string SeparadorEscolhido)
        {
            LayoutArquivoTransacoesTotais layout = new LayoutArquivoTransacoesTotais(SeparadorEscolhido);
            ExportacaoTransacoes transacoes = new ExportacaoTransacoes(exportaArquivoTO, layout, this.NumeroUnidadeNegocio);
            List<AbstractTO> lista = this.ListaTransacoesTotais();
            transacoes.Exporta(lista);
        }

        /// <summary>
        /// Per-operator export goes through MontaTO, so item descriptions and departments are
        /// enriched only if the dictionaries were built earlier on this instance.
        /// </summary>
        internal void ExportaTransacao(ExportaArquivoTO exportaArquivoTO, string SeparadorEscolhido)
        {
            LayoutArquivoTransacoes layout = new LayoutArquivoTransacoes(SeparadorEscolhido);
            ExportacaoTransacoes transacoes = new ExportacaoTransacoes(exportaArquivoTO, layout, this.NumeroUnidadeNegocio);

            string query = tbTransacoesBalanca.QueryExportaTransacoesPorOperador;
            var lista = this.ListaTransacoes(query);
            transacoes.Exporta(lista);
        }

        /// <summary>
        /// Exports every Validada transaction that has a validity date, with no incremental
        /// marking, so repeated calls export the same rows again.
        /// </summary>
        internal void ExportaValidadePendente(ExportaArquivoTO exportaArquivoTO, string SeparadorEscolhido)
        {
            LayoutArquivoTransacoesPendentes layout = new LayoutArquivoTransacoesPendentes(SeparadorEscolhido);
            var tran = new ExportacaoTransacoes(exportaArquivoTO, layout, this.NumeroUnidadeNegocio);
            List<AbstractTO> lista = this.ListaTransacoesPendentes();
            tran.Exporta(lista);
        }

        /// <summary>
        /// Incremental export for the point of sale. The file is written first and the rows are
        /// marked as exported afterwards, so if marking fails the rows stay unmarked and are
        /// exported again next time.
        /// </summary>
        internal void ExportaValidadePendenteParaPDV(ExportaArquivoTO exportaArquivoTO, string SeparadorEscolhido)
        { 
            try
            {
                LayoutArquivoTransacoesPendentes layout =
                    new LayoutArquivoTransacoesPendentes(SeparadorEscolhido);
                ExportacaoTransacoes transacoes = new ExportacaoTransacoes(exportaArquivoTO, layout, this.NumeroUnidadeNegocio);

                List<AbstractTO> lista = this.ListaTransacoesPendentesIncremental();

                if (lista.Count > 0)
                {
                    transacoes.Exporta(lista);

                    // atualiza a flag de exportação
                    StringBuilder transacoesParaUpdate = new StringBuilder();

                    // Marks codes in batches of up to 1000 and empties the list as it goes. For
                    // 2500 transactions it runs three updates with 1000, 1000 and 500 codes. Each
                    // batch joins the TRB_SEQUENCIAL values with commas and drops the trailing
                    // comma before formatting QueryMarcaTransacoesComoExportadas.
                    while(lista.Count > 0)
                    {
                        transacoesParaUpdate.Clear();
                        for (int i = 0; i < Math.Min(lista.Count, 1000); i++)
                        {
                            transacoesParaUpdate.Append(lista[i].Codigo + ",");
                        }
                        lista.RemoveRange(0, Math.Min(lista.Count, 1000));

                        string parametroTransacoesParaAtualizar = transacoesParaUpdate.ToString();
                        parametroTransacoesParaAtualizar = parametroTransacoesParaAtualizar.Remove(
                                                                parametroTransacoesParaAtualizar.Length - 1);

                        string SQLUpdate = tbTransacoesBalanca.QueryMarcaTransacoesComoExportadas;
                        SQLUpdate = string.Format(SQLUpdate, parametroTransacoesParaAtualizar);
                        this.Executa(SQLUpdate);
                    }
                }
            }
            finally
            { 
            }
        }

        /// <summary>
        /// Convenience overload for queries that take no parameters.
        /// </summary>
        private List<AbstractTO> ListaTransacoes(string sql)
        {
            return this.ListaTransacoes(sql, null);
        }

        /// <summary>
        /// Runs the query with the given parameters, which may be null, and maps each row with
        /// MontaTO. The query must return every column MontaTO reads without a guard.
        /// </summary>
        private List<AbstractTO> ListaTransacoes(string sql, SqlParameter[] parametros) {
            List<AbstractTO> listaParaRetorno = new List<AbstractTO>();
            DataSet dsBase = this.Seleciona(sql, parametros);

            if (dsBase.Tables.Count > 0)
            {
                for (int i = 0; i < dsBase.Tables[0].Rows.Count; i++)
                {
                    DataRow drAtual = dsBase.Tables[0].Rows[i];
                    TransacaoBalancaTO transacaoBalancaTO = MontaTO(drAtual);
                    listaParaRetorno.Add(transacaoBalancaTO);
                }
            }

            return listaParaRetorno;
        }

        /// <summary>
        /// Maps the aggregated rows of QueryExportaTransacoesTotais into ExportaTransacoesTotaisTO.
        /// Null sums and counts fall back to zero through the DBNull helpers.
        /// </summary>
        private List<AbstractTO> ListaTransacoesTotais()
        {
            List<AbstractTO> listaParaRetorno = new List<AbstractTO>();
            DataSet dsBase = this.Seleciona(tbTransacoesBalanca.QueryExportaTransacoesTotais);

            if (dsBase.Tables.Count > 0)
            {
                for (int i = 0; i < dsBase.Tables[0].Rows.Count; i++)
                {
                    DataRow drAtual = dsBase.Tables[0].Rows[i];
                    ExportaTransacoesTotaisTO consultaTO = new ExportaTransacoesTotaisTO();

                    consultaTO.Ano = drAtual["ANO"].DBNullAsInt();
                    consultaTO.Mes = drAtual["MES"].DBNullAsInt();
                    consultaTO.Dia = drAtual["DIA"].DBNullAsInt();
                    consultaTO.CodigoOperador = drAtual["OPE_CODIGO"].DBNullAsInt();
                    consultaTO.DescricaoItem = drAtual["ITN_DESCRITIVO"].DBNullAsString();
                    consultaTO.OperadorNome = drAtual["OPE_OPERADOR"].DBNullAsString();
                    consultaTO.OperadorNomeCompleto = drAtual["OPE_NOME"].DBNullAsString();
                    consultaTO.CodigoItem = drAtual["ITN_CODIGO"].DBNullAsInt();
                    consultaTO.PesoSomado = drAtual["PESO_SOMADO"].DBNullAsDouble(0);
                    consultaTO.QtdeSomada = drAtual["QTD_SOMADA"].DBNullAsInt();
                    consultaTO.PrecoTotalSomado = drAtual["PRECO_TOTAL_SOMADO"].DBNullAsDouble(0);
                    consultaTO.TipoVendaItem = drAtual["ITN_TIPO"].DBNullAsInt(0);
                    consultaTO.QtdeTransacoes = drAtual["TRANSACOES"].DBNullAsInt(0);
                    listaParaRetorno.Add(consultaTO);
                }
            }

            return listaParaRetorno;
        }

        /// <summary>
        /// Selects Validada transactions that have a validity date, ordered by the scale's own
        /// sequence number. Rows are mapped with MontaToExportarTransacao, so the dictionaries play
        /// no part here.
        /// </summary>
        public List<AbstractTO> ListaTransacoesPendentes()
        {
            List<AbstractTO> listaParaRetorno = new List<AbstractTO>();

            var tabelaTeste = new tbTransacoesBalanca();
            string query = tabelaTeste.QuerySelecionaTodos + " where " + tbTransacoesBalanca.TRB_TAG_SITUACAO + " =  "
                                 + Enumerador.RecuperaTraducaoTagAttribute(SituacaoTransacaoBalancaEnum.Validada).ToString()
                                 + " and "+tbTransacoesBalanca.TRB_DATA_VALIDADE+" is not null " 
                                 + " Order by " + tbTransacoesBalanca.TRB_SEQUENCIA_BAL + "" ;
            
            DataSet dsBase = this.Seleciona(query);

            if (dsBase.Tables.Count > 0)
            {
                for (int i = 0; i < dsBase.Tables[0].Rows.Count; i++)
                {
                    DataRow drAtual = dsBase.Tables[0].Rows[i];
                    ExportaTransacoesPendentesTO consultaProdutosTO = MontaToExportarTransacao(drAtual);
                    listaParaRetorno.Add(consultaProdutosTO);
                }
            }
            return listaParaRetorno;
        }

        /// <summary>
        /// The application configuration is loaded on every call. When IgnoraEnvioEmbaladosAoPDV is
        /// set, the incremental query variant that excludes packaged items is used.
        /// </summary>
        private List<AbstractTO> ListaTransacoesPendentesIncremental()
        {
            List<AbstractTO> listaParaRetorno = new List<AbstractTO>();
            string query;

            ConfiguracaoAplicacaoNegocio negocio = new ConfiguracaoAplicacaoNegocio(this.NumeroUnidadeNegocio);
            ConfiguracaoAplicacaoTO configTO = negocio.CarregaDadosValidade(null);
            if ( configTO.IgnoraEnvioEmbaladosAoPDV)
                query = tbTransacoesBalanca.QueryExportaTransacaoIncrementalIgnoraEmbalados;
            else
                query = tbTransacoesBalanca.QueryExportaTransacaoIncremental;

            DataSet dsBase = this.Seleciona(query);

            if (dsBase.Tables.Count > 0)
            {
                for (int i = 0; i < dsBase.Tables[0].Rows.Count; i++)
                {
                    DataRow drAtual = dsBase.Tables[0].Rows[i];
                    ExportaTransacoesPendentesTO consultaProdutosTO = MontaToExportarTransacao(drAtual);
                    listaParaRetorno.Add(consultaProdutosTO);
                }
            }
            return listaParaRetorno;
        }

        /// <summary>
        /// DataHoraTransacao is filled from TRB_DATA_VALIDADE, not TRB_DATA. Codigo holds
        /// TRB_SEQUENCIAL as text, which is what ExportaValidadePendenteParaPDV joins into its
        /// update lists.
        /// </summary>
        private ExportaTransacoesPendentesTO MontaToExportarTransacao(DataRow drAtual)
        {

            ExportaTransacoesPendentesTO consultaProdutosTO = new ExportaTransacoesPendentesTO();
            consultaProdutosTO.Codigo = drAtual[tbTransacoesBalanca.TRB_SEQUENCIAL].DBNullAsString();
            consultaProdutosTO.CodigoBalanca = drAtual[tbTransacoesBalanca.BAL_CODIGO].DBNullAsInt();
            consultaProdutosTO.CodigoProduto = drAtual[tbTransacoesBalanca.ITN_CODIGO].DBNullAsInt();
            consultaProdutosTO.DataHoraTransacao = drAtual[tbTransacoesBalanca.TRB_DATA_VALIDADE].DBNullAsDateTime();
            consultaProdutosTO.SequencialTransacao = drAtual[tbTransacoesBalanca.TRB_SEQUENCIA_BAL].DBNullAsInt();
            int tagSituacao = drAtual[tbTransacoesBalanca.TRB_TAG_SITUACAO].DBNullAsInt();
            consultaProdutosTO.SituacaoTransacao = Enumerador.RecuperaEnumeradorPelaTag<SituacaoTransacaoBalancaEnum>(tagSituacao);
            return consultaProdutosTO;
        }

        /// <summary>
        /// Importa arquivo de transações
        /// </summary>
        public void ImportaComercializados(System.IO.StreamReader stream, int qtdeLinhas, EstadoImportacaoNegocio estadoImportacaoNegocio, string strArquivo)
        { 
            // The error log name follows the input file name without its extension: "vendas.txt"
            // gives "ErroImportacaoComercializados_vendas.log". The importer reads with the
            // pending-transactions layout and an empty separator.
            string nomeNoArquivoLog = string.Format("ErroImportacaoComercializados_{0}.log", System.IO.Path.GetFileNameWithoutExtension(strArquivo));
            ImportacaoTransacoesComercializadas negocio = new ImportacaoTransacoesComercializadas(new LayoutArquivoTransacoesPendentes(string.Empty), this.NumeroUnidadeNegocio);
            negocio.SetNomeArquivoLog(nomeNoArquivoLog);
            negocio.EstadoImportNegocio = estadoImportacaoNegocio;
            negocio.Importa(stream, qtdeLinhas);
        }

        /// <summary>
        /// Two parameters, the date bounds, are always sent. The operator filter is not a
        /// parameter: it is pasted into the query text through the placeholder that
        /// TabelaBase.GetParametro("Operadores") names.
        /// </summary>
        public void ExcluiDadosPorFiltro(FiltroRelatorioTO filtroRelatorioTO)
        {
            //Criando parametros
            SqlParameter[] parametros = new SqlParameter[2];

            //IMPORTANDO OPERADORES
            string query = string.Empty;
            if (filtroRelatorioTO.Operadores.Count == 0)
            {
                query = tbTransacoesBalanca.ApagaTransacoesPorFiltroSemOperador;
            }
            else
            {
                query = tbTransacoesBalanca.ApagaTransacoesPorFiltroComOperador;
                //CONCATENA OS NOMES DOS OPERADORES NO ARQUIVO SQL
                string codigoOperadores = string.Empty;

                // Every operator name is quoted with its single quotes doubled, and a leading
                // comma is added before each name. The first comma is then removed, so the names
                // op1 and d'x become 'op1','d''x'. A null name becomes ''.
                foreach (string operador in filtroRelatorioTO.Operadores)
                    codigoOperadores += ",'" + (operador ?? string.Empty).Replace("'", "''") + "'";

                codigoOperadores = codigoOperadores.Remove(0, 1);
                query = query.Replace(TabelaBase.GetParametro("Operadores"), codigoOperadores);
            }

            //IMPORTANDO DATAS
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

            this.Executa(query, parametros, false);
            LoggerApp.GeraLog("Realizada limpeza das transações por operador"
                            , Alnolor.Componentes.Logger.CategoriaLogAplicacao.INFO_GERAL
                            , null
                            ,System.Reflection.MethodBase.GetCurrentMethod().Name
                            , InformacoesMGV.CodigoUsuarioCorrente);
        }
        
        /// <summary>
        /// Each condition is appended with a trailing AND, and the last clause TRB_MODO_QUEBRA = 1
        /// closes the chain. With lot L1 the statement reads WHERE TRB_LOTE = 'L1' AND &lt;date
        /// range&gt; AND TRB_MODO_QUEBRA = 1. Single quotes in the lot are doubled.
        /// </summary>
        public void ExcluiDadosModoQuebra(FiltroRelatorioTO filtroRelatorioTO)
        {
            StringBuilder paramentroDeDatasEHorarios = new StringBuilder();
            List<string> valoresFiltrosParaQuery = new List<string>();
            if(!string.IsNullOrEmpty(filtroRelatorioTO.LoteTransacaoes))
                valoresFiltrosParaQuery.Add("TRB_LOTE = '"+filtroRelatorioTO.LoteTransacaoes.Replace("'", "''")+"'");

            if (filtroRelatorioTO.TodosDias)
            {
                valoresFiltrosParaQuery.Add("CONVERT(NCHAR(8), TRB_DATA, 112)  BETWEEN '20170101' AND '" + DateTime.Today.ToString("yyyyMMdd") + "'");
            }
            else
            {
                 valoresFiltrosParaQuery.Add("CONVERT(NCHAR(8), TRB_DATA, 112)  BETWEEN '" + filtroRelatorioTO.DataInicio.ToString("yyyyMMdd") + " ' AND '" + filtroRelatorioTO.DataFim.ToString("yyyyMMdd") + "'");
            }

            foreach (string parametro in valoresFiltrosParaQuery)
            {
                paramentroDeDatasEHorarios.AppendFormat(" {0} AND", parametro);
            }

            string query = string.Empty;
            // The DELETE is built only when ModoQuebra is set. Otherwise query stays empty before
            // being handed to Executa.
            if (filtroRelatorioTO.ModoQuebra)
            {
                query = string.Format(@" DELETE FROM TBTRANSACOESBALANCA WHERE {0} TRB_MODO_QUEBRA = 1", paramentroDeDatasEHorarios.ToString());
            }

            this.Executa(query);
            LoggerApp.GeraLog("Realizada limpeza das transações de Modo Quebra"
                            , Alnolor.Componentes.Logger.CategoriaLogAplicacao.INFO_GERAL
                            , null
                            ,System.Reflection.MethodBase.GetCurrentMethod().Name
                            , InformacoesMGV.CodigoUsuarioCorrente);
        }

        /// <summary>
        /// Runs the table's fixed delete-everything statement and logs it under the current user.
        /// </summary>
        public void ExcluiDadosSemFiltro()
        {
            this.Executa(tbTransacoesBalanca.ApagaTransacoesSemFiltro);
            LoggerApp.GeraLog("Realizada limpeza das transações sem filtro"
                            , Alnolor.Componentes.Logger.CategoriaLogAplicacao.INFO_GERAL
                            , null
                            ,System.Reflection.MethodBase.GetCurrentMethod().Name
                            , InformacoesMGV.CodigoUsuarioCorrente);
        }

        /// <summary>
        /// Runs the fixed statement for all operators' transactions. Unlike the other delete
        /// methods it writes no log entry.
        /// </summary>
        public void ExcluiDadosTodosOperadores()
        {
            this.Executa(tbTransacoesBalanca.ApagaTransacoesDeTodosOperadores);
        }

        /// <summary>
        /// Routes a report request to one of three queries. ModoQuebra wins over
        /// TransacoesCanceladas, and a filter with neither goes to the per-operator report.
        /// </summary>
        public DataTable RealizaConsulta(FiltroRelatorioTO filtroRelatorioTO)
        {
            if(filtroRelatorioTO.ModoQuebra)
                return this.RealizaConsultaTransacoesModoQuebra(filtroRelatorioTO);
            
            else if(filtroRelatorioTO.TransacoesCanceladas)
                return this.RealizaConsultaTransacoesCanceladas(filtroRelatorioTO);
            
            return this.RealizaConsultaTransacoesOperador(filtroRelatorioTO);
        }

        /// <summary>
        /// An empty lot is sent as NULL. The date window covers whole days: DATA_FIM is the day
        /// after the end date at midnight. A start on the 10th at 15:00 and an end on the 12th give
        /// the 10th at 00:00 up to the 13th at 00:00.
        /// </summary>
        private DataTable RealizaConsultaTransacoesModoQuebra(FiltroRelatorioTO filtroRelatorioTO)
        {
            try
            {

                SqlParameter[] parametros = new SqlParameter[3];

                if (string.IsNullOrEmpty(filtroRelatorioTO.LoteTransacaoes))
                    parametros[0] = new SqlParameter("@LOTE", DBNull.Value);
                else
                    parametros[0] = new SqlParameter("@LOTE", filtroRelatorioTO.LoteTransacaoes);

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
                    this.AbreConexao();
                    // The command joins this object's current Transaction, so the query runs
                    // inside any transaction already open on the shared connection.
                    SqlCommand command = new SqlCommand("spConsultaTransacoesModoQuebra", this.Conexao, this.Transaction);
                    command.CommandType = System.Data.CommandType.StoredProcedure;
                    command.Parameters.AddRange(parametros);
                    DataTable table = new DataTable();
                    SqlDataAdapter adapter = new SqlDataAdapter(command);
                    adapter.Fill(table);
                    return table;
                }
                finally
                {
                    this.FinalizaConexao();
                }
            }
            catch (SqlException ex)
            {
                Alnolor.MGV6.Comuns.LoggerApp.GeraLog(Alnolor.Componentes.Logger.CategoriaLogAplicacao.ERRO_BASE_DE_DADOS, 
                                                        ex,
                                                        this.GetType().ToString(),
                                                        System.Reflection.MethodBase.GetCurrentMethod().Name,
                                                        InformacoesMGV.CodigoUsuarioCorrente);
                TrataErro(ex);
                return null;
            }
            catch (Exception ex)
            {
                Alnolor.MGV6.Comuns.LoggerApp.GeraLog(Alnolor.Componentes.Logger.CategoriaLogAplicacao.ERRO_BASE_DE_DADOS, ex, this.GetType().ToString(),
                                                        System.Reflection.MethodBase.GetCurrentMethod().Name,
                                                        InformacoesMGV.CodigoUsuarioCorrente);
                this.MensagemErroCadastro = ex.Message;
                if (!this.ChamaErroEvento())
                    throw ex;
                return null;
            }
        }

        private DataTable RealizaConsultaTransacoesOperador(FiltroRelatorioTO filtroRelatorioTO)
        {
            try
            {
                SqlParameter[] parametros = new SqlParameter[3];

                string query = string.Empty;
                if (filtroRelatorioTO.Operadores.Count > 0)
                {
                    foreach (string operador in filtroRelatorioTO.Operadores)
                        query += ",'" + (operador ?? string.Empty).Replace("'", "''") + "'";

                    query = query.Remove(0, 1);
                    parametros[0] = new SqlParameter("@Operadores", query);
                }
                else
                {
                    parametros[0] = new SqlParameter("@Operadores", DBNull.Value);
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
                    this.AbreConexao();
                    SqlCommand command = null;
                    // Detalhada and Resumida pick their own procedures. Any other Visualizacao
                    // value, including ones not named here, falls through to the analytic
                    // procedure.
                    if (filtroRelatorioTO.Visualizacao == Alnolor.MGV6.Comuns.Enums.VisualizacaoEnum.Detalhada)
                        command = new SqlCommand("spConsultaTransacoesDetalhado", this.Conexao, this.Transaction);
                    else if (filtroRelatorioTO.Visualizacao == Alnolor.MGV6.Comuns.Enums.VisualizacaoEnum.Resumida)
                        command = new SqlCommand("spConsultaTransacoesResumido", this.Conexao, this.Transaction);
                    else
                        command = new SqlCommand("spConsultaTransacoesAnalitica", this.Conexao, this.Transaction);

                    command.CommandType = System.Data.CommandType.StoredProcedure;
                    command.Parameters.AddRange(parametros);
                    DataTable table = new DataTable();
                    SqlDataAdapter adapter = new SqlDataAdapter(command);
                    adapter.Fill(table);
                    return table;
                }
                finally
                {
                    this.FinalizaConexao();
                }
            }
            catch (SqlException ex)
            {
                Alnolor.MGV6.Comuns.LoggerApp.GeraLog(Alnolor.Componentes.Logger.CategoriaLogAplicacao.ERRO_BASE_DE_DADOS, ex, this.GetType().ToString(),
                                                        System.Reflection.MethodBase.GetCurrentMethod().Name,
                                                        InformacoesMGV.CodigoUsuarioCorrente);
                TrataErro(ex);
                return null;
            }
            catch (Exception ex)
            {
                Alnolor.MGV6.Comuns.LoggerApp.GeraLog(Alnolor.Componentes.Logger.CategoriaLogAplicacao.ERRO_BASE_DE_DADOS, ex, this.GetType().ToString(),
                                                        System.Reflection.MethodBase.GetCurrentMethod().Name,
                                                        InformacoesMGV.CodigoUsuarioCorrente);
                this.MensagemErroCadastro = ex.Message;
                if (!this.ChamaErroEvento())
                    throw ex;
                return null;
            }
        }

        /// <summary>
        /// Builds the same operator and date parameters as the per-operator report but always calls
        /// spConsultaTransacoesCanceladas, with the same logging and null-return rules.
        /// </summary>
        private DataTable RealizaConsultaTransacoesCanceladas(FiltroRelatorioTO filtroRelatorioTO)
        {
            try
            {
                SqlParameter[] parametros = new SqlParameter[3];

                string query = string.Empty;
                if (filtroRelatorioTO.Operadores.Count > 0)
                {
                    foreach (string operador in filtroRelatorioTO.Operadores)
                        query += ",'" + (operador ?? string.Empty).Replace("'", "''") + "'";

                    query = query.Remove(0, 1);
                    parametros[0] = new SqlParameter("@Operadores", query);
                }
                else
                {
                    parametros[0] = new SqlParameter("@Operadores", DBNull.Value);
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
                    this.AbreConexao();
                    SqlCommand command = new SqlCommand("spConsultaTransacoesCanceladas", this.Conexao, this.Transaction);
                    command.CommandType = System.Data.CommandType.StoredProcedure;
                    command.Parameters.AddRange(parametros);
                    DataTable table = new DataTable();
                    SqlDataAdapter adapter = new SqlDataAdapter(command);
                    adapter.Fill(table);
                    return table;
                }
                finally
                {
                    this.FinalizaConexao();
                }
            }
            catch (SqlException ex)
            {
                Alnolor.MGV6.Comuns.LoggerApp.GeraLog(Alnolor.Componentes.Logger.CategoriaLogAplicacao.ERRO_BASE_DE_DADOS, ex, this.GetType().ToString(),
                                                        System.Reflection.MethodBase.GetCurrentMethod().Name,
                                                        InformacoesMGV.CodigoUsuarioCorrente);
                TrataErro(ex);
                return null;
            }
            catch (Exception ex)
            {
                Alnolor.MGV6.Comuns.LoggerApp.GeraLog(Alnolor.Componentes.Logger.CategoriaLogAplicacao.ERRO_BASE_DE_DADOS, ex, this.GetType().ToString(),
                                                        System.Reflection.MethodBase.GetCurrentMethod().Name,
                                                        InformacoesMGV.CodigoUsuarioCorrente);
                this.MensagemErroCadastro = ex.Message;
                if (!this.ChamaErroEvento())
                    throw ex;
                return null;
            }
        }

        public DataTable RetornaEstruturaParaValidade()
        { 
            // The condition 1 = 2 never matches, so the result carries the columns of
            // QueryTransacoesValidade with no rows, ready to be used as a grid layout.
            string query = tbTransacoesBalanca.QueryTransacoesValidade + " where 1 = 2";

            DataSet ds = this.SelecionaPorQueryEstatica(query.ToUpper(), false);
            return ds.Tables[0];
        }
        
        public DataTable RetornaConsultaValidade(
                                                bool todasDatas, string dtIni, string dtFim, int depto, 
                                                TipoConsulta tipo, int horasParaVencer, ConfiguracaoAplicacaoTO cfgTO)
        {

            // Break-mode rows are always excluded. The filters below are added as AND clauses
            // after this first condition, and the whole text is uppercased before it runs.
            string query = tbTransacoesBalanca.QueryTransacoesValidade  + " where VW."+tbTransacoesBalanca.TRB_MODO_QUEBRA+" = 0 ";

            // When expired items are hidden only positive hours remain. Otherwise items expired up
            // to TimeoutExibeProdVencido hours ago are kept: a timeout of 24 gives
            // horas_para_vencer >= -24.
            if (!cfgTO.ExibeItensVencidos)
                query += " and horas_para_vencer > 0";
            else
            {
                query += " and horas_para_vencer >= " + ((cfgTO.TimeoutExibeProdVencido)* -1).ToString();
            }

            if (!todasDatas)
            {
                // The end date gets " 23:59:59" appended, so the whole last day falls inside the
                // BETWEEN. Single quotes in both date strings are doubled. dtIni and dtFim must be
                // date text the server can parse.
                string dt = (dtFim ?? string.Empty).Replace("'", "''") + " 23:59:59";
                query += " and " + tbTransacoesBalanca.TRB_DATA_VALIDADE + " between '" + (dtIni ?? string.Empty).Replace("'", "''") + "' and '" + dt + "'";
            }
            if (depto != 0)
                query += " and dpt_codigo = " + depto.ToString();

            // Only NaoVencidos, Comercializados, Descartados, ItensQueEstaoParaVencer and Vencidos
            // add a situation filter. Any other TipoConsulta value returns every situation.
            // Descartados accepts both discard tags.
            if (tipo == TipoConsulta.NaoVencidos)
            {
                query += " and " + tbTransacoesBalanca.TRB_TAG_SITUACAO + " = " + Enumerador.RecuperaTraducaoTagAttribute(SituacaoTransacaoBalancaEnum.Validada).ToString() + "";
            }
            else if (tipo == TipoConsulta.Comercializados)
            {
                query += " and " + tbTransacoesBalanca.TRB_TAG_SITUACAO + " = " + Enumerador.RecuperaTraducaoTagAttribute(SituacaoTransacaoBalancaEnum.Vendido).ToString() + " ";
            }
            else if (tipo == TipoConsulta.Descartados)
            {
                query += " and (" + tbTransacoesBalanca.TRB_TAG_SITUACAO + " = " + Enumerador.RecuperaTraducaoTagAttribute(SituacaoTransacaoBalancaEnum.EtiquetaValidadaDescartada).ToString()
                                  + " or " + tbTransacoesBalanca.TRB_TAG_SITUACAO + " = " + Enumerador.RecuperaTraducaoTagAttribute(SituacaoTransacaoBalancaEnum.EtiquetaDescartada).ToString() + " )";
            }
            else if (tipo == TipoConsulta.ItensQueEstaoParaVencer)
            {
                // About-to-expire means Validada with between 0 and horasParaVencer hours left,
                // both ends inclusive: with 48, an item due in exactly 48 hours is listed.
                query += " and " + tbTransacoesBalanca.TRB_TAG_SITUACAO + " = " + Enumerador.RecuperaTraducaoTagAttribute(SituacaoTransacaoBalancaEnum.Validada).ToString()
                        + " and " + "  horas_para_vencer >=0 and horas_para_vencer <= " + horasParaVencer.ToString();
            }
            else if (tipo == TipoConsulta.Vencidos)
            {
                query += " and " + tbTransacoesBalanca.TRB_TAG_SITUACAO + @" = " + Enumerador.RecuperaTraducaoTagAttribute(SituacaoTransacaoBalancaEnum.ProdutoVencido).ToString() + "";
            }
            DataSet ds = this.SelecionaPorQueryEstatica(query.ToUpper(), false);
            return ds.Tables[0];
        }

        public long ConsultaPorSequencialBalanca(int sequencialTransacaoBalanca, int codigoBalanca)
        {
            // Looks up the local sequential for a scale's sequence number and scale code. A null
            // scalar means no match and gives -1. The unboxing cast needs the scalar to come back
            // as a boxed long, so the query's column must be bigint.
            string query = string.Format(tbTransacoesBalanca.QueryRetornaSequencialTransacaoParaValidade, sequencialTransacaoBalanca, codigoBalanca);
            var consulta = this.ExecutaEscalar(query, null, false, true);
            if (consulta != null)
                return (long)consulta;
           
            return -1;
        }

        /// <summary>
        /// Runs the fixed update that tags expired products. Expiry is computed entirely inside
        /// QueryMarcaComoVencida.
        /// </summary>
        public void MarcaTransacoesComoVencidas()
        {
            string query = tbTransacoesBalanca.QueryMarcaComoVencida;

            this.Executa(query);
        }

        /// <summary>
        /// Returns expired transactions whose supervisor e-mail flag is not yet set. Mapping goes
        /// through MontaTO, so descriptions depend on whether the dictionaries were built.
        /// </summary>
        public List<TransacaoBalancaTO> RetornaTransacoesVencidasSemEnvioEmail()
        {
            string query = tbTransacoesBalanca.QueryProdutosVencidosNaoEnviadosPorEmail;

            DataSet ds = this.SelecionaPorQueryEstatica(query, false);
            DataTable table = ds.Tables[0];
            List<TransacaoBalancaTO> listaRetorno = new List<TransacaoBalancaTO>();
            foreach (DataRow r in table.Rows)
            {
               listaRetorno.Add(this.MontaTO(r)); 
            }
            return listaRetorno;
        }

        /// <summary>
        /// Sets the e-mail flag through a fixed query that names no rows, so it should run only
        /// after the mails for the listed transactions have gone out.
        /// </summary>
        public void MarcaFlagEmailEnviadoNasTransacoes()
        {
            string query = tbTransacoesBalanca.QueryMarcaEmailEnviado;

            this.Executa(query);
        }

        /// <summary>
        /// Same mapping as the expired list, over the rows selected by
        /// QueryProdutosQueEstaoParaVencer.
        /// </summary>
        public List<TransacaoBalancaTO> RetornaTransacoesQueEstaoParaVencer()
        {
            string query = tbTransacoesBalanca.QueryProdutosQueEstaoParaVencer;

            DataSet ds = this.SelecionaPorQueryEstatica(query, false);
            DataTable table = ds.Tables[0];
            List<TransacaoBalancaTO> listaRetorno = new List<TransacaoBalancaTO>();
            foreach (DataRow r in table.Rows)
            {
                listaRetorno.Add(this.MontaTO(r));
            }
            return listaRetorno;
        }

        /// <summary>
        /// Changes the situation of several transactions in one database transaction.
        /// listaSituacaoAtual is read by the same index as listaDeSequenciais and must be at least
        /// as long. Any exception rolls back every change and is rethrown.
        /// </summary>
        public Dictionary<int, string> AlteraSituacaoTransacao(List<int> listaDeSequenciais, List<int> listaSituacaoAtual, SituacaoTransacaoBalancaEnum novaSituacao)
        {
            Dictionary<int,string> avisos = new Dictionary<int, string>();

            this.AbreConexao();
            TransactionFacade fachada = TransactionFacade.ObtemInstancia(this);
            fachada.BeginTransaction();
            int tagSituacao = Enumerador.RecuperaTraducaoTagAttribute(novaSituacao).Value;
            try
            {
                tbTransacoesBalanca tabela = new tbTransacoesBalanca();

                SqlParameter[] parms = new SqlParameter[1];

                // Each sequential is re-read inside the transaction and must exist, since Rows[0]
                // is taken directly. Expired, sold and discarded transactions are skipped with a
                // translated warning keyed by the sequential.
                for (int i = 0; i < listaDeSequenciais.Count; i++)
                {
                    string sql = tabela.QuerySelecionaPorCodigo;
                    parms[0] = new SqlParameter(TabelaBase.GetParametro("TRB_SEQUENCIAL"), listaDeSequenciais[i]);
                    DataSet dtSeq = Seleciona(sql, parms, true, false);
                    var atual = this.MontaTO(dtSeq.Tables[0].Rows[0]);

                    bool atualiza = true;

                    if( atual.Situacao == SituacaoTransacaoBalancaEnum.ProdutoVencido )
                    {
                        // The warnings dictionary uses Add, so a sequential repeated in the list
                        // that produces two warnings throws ArgumentException. That throw rolls
                        // back the whole batch.
                        avisos.Add(listaDeSequenciais[i], string.Format(TraducaoAlnolor.TraduzTagCache((int)ConstantesTags.ItemEmEstadoIncompativel, string.Empty), listaDeSequenciais[i]));
                        atualiza = false;
                    }
                    else if( atual.Situacao == SituacaoTransacaoBalancaEnum.Vendido)
                    {
                        avisos.Add(listaDeSequenciais[i], string.Format(TraducaoAlnolor.TraduzTagCache((int)ConstantesTags.ItemJaVendido, string.Empty), listaDeSequenciais[i]));
                        atualiza = false;
                    }
                    else if (atual.Situacao == SituacaoTransacaoBalancaEnum.EtiquetaValidadaDescartada 
                        || atual.Situacao == SituacaoTransacaoBalancaEnum.EtiquetaDescartada)
                    {
                        avisos.Add(listaDeSequenciais[i], string.Format(TraducaoAlnolor.TraduzTagCache((int)ConstantesTags.ItemEmEstadoIncorreto, string.Empty), listaDeSequenciais[i]));
                        atualiza = false;
                    }


                    if(atualiza)
                    {
                        sql = tbTransacoesBalanca.QueryAlteraSituacaoTransacao;
                        // The expected current tag from listaSituacaoAtual is passed into the
                        // update. If the update touches no rows a SemAlteracoes warning is
                        // recorded and the row is left as it was.
                        sql = string.Format(sql, tagSituacao, listaSituacaoAtual[i], listaDeSequenciais[i]);
                        int lines = this.Executa(sql);
                        if(lines == 0)
                        {
                            avisos.Add(listaDeSequenciais[i], string.Format(TraducaoAlnolor.TraduzTagCache((int)ConstantesTags.SemAlteracoes, string.Empty), listaDeSequenciais[i]));
                        }
                        else
                        {
                            // Moves to expired or discarded re-queue the transaction for
                            // incremental export, so the point of sale receives the new state.
                            if(novaSituacao == SituacaoTransacaoBalancaEnum.ProdutoVencido 
                                || novaSituacao == SituacaoTransacaoBalancaEnum.EtiquetaDescartada 
                                    || novaSituacao == SituacaoTransacaoBalancaEnum.EtiquetaValidadaDescartada)
                            {
                                this.MarcaParaExportacaoIncremental(listaDeSequenciais[i]);
                            }
                        }
                    }
                }
              
                fachada.CommitTransaction();
            }
            catch (Exception ex)
            {
                fachada.RollBackTransaction();
                throw ex;
            }
            finally
            {
                this.FinalizaConexao();
            }
            return avisos;
        }

        /// <summary>
        /// Formats the sequential into QueryDesMarcaTransacoesComoExportadas and runs it.
        /// AlteraSituacaoTransacao and AlteraSituacaoTransacaoImportada call it after changing a
        /// situation.
        /// </summary>
        public void MarcaParaExportacaoIncremental(long sequencialTransacao)
        {
            string query = tbTransacoesBalanca.QueryDesMarcaTransacoesComoExportadas;
            query = string.Format(query, sequencialTransacao);
            this.Executa(query);
        }

        /// <summary>
        /// Returns true when the API export update touched at least one row, so an unknown
        /// sequential gives false.
        /// </summary>
        public bool MarcaParaExportacaoIncrementalPelaAPI(long sequencialTransacao)
        {
            string query = tbTransacoesBalanca.QueryMarcaTransacoesComoExportadasPelaAPI;
            query = string.Format(query, sequencialTransacao);
            return this.Executa(query) >= 1;
        }

        /// <summary>
        /// Despite its Query prefix this runs the update: it formats the sequential into
        /// QueryAtualizaDataBaixaTransacao and executes it.
        /// </summary>
        public void QueryAtualizaDataBaixaTransacao(long sequencialTransacao)
        {
            string query = tbTransacoesBalanca.QueryAtualizaDataBaixaTransacao;
            query = string.Format(query, sequencialTransacao);
            this.Executa(query);
        }


        ///<summary>Converte um arquivo .csv em um DataTable</summary>
        private DataTable CsvToDataTable(string arquivoCSV, string nomeDataTable)
        {
            // Returns null when the file is missing or has fewer than two lines, since it needs a
            // header line and at least one data line. The file is read as UTF-8.
            DataTable dt = null;
            if (System.IO.File.Exists(arquivoCSV))
            {
                string[] linhas = System.IO.File.ReadAllLines(arquivoCSV, Encoding.UTF8);
                if (linhas.Length >= 2)
                {
                    dt = new DataTable(nomeDataTable);
                    dt = new DataTable(nomeDataTable);
                    // The header is split by one separator character into column entries. Each
                    // entry is split by a second separator into a column name and a .NET type name
                    // such as System.Int32, which Type.GetType resolves.
                    string[] info = linhas[0].Split('▒');
                    foreach (string col in info)
                    {
                        string[] inf = col.Split('▓');
                        Type tipo = Type.GetType(inf[1]);
                        DataColumn miDataColumn1 = new DataColumn(inf[0], tipo);
                        dt.Columns.Add(miDataColumn1);
                    }
                    // Blank lines are skipped. Values are assigned by position as strings and the
                    // DataRow converts them to the column types. A line with more values than
                    // columns makes dt.Columns[j] throw, while missing trailing values leave those
                    // columns at their defaults.
                    for (int i = 1; i < linhas.Length; i++)
                    {
                        if (linhas[i].Trim().Length != 0)
                        {
                            string[] v = linhas[i].Split('▒');
                            DataRow dr = dt.NewRow();
                            for (int j = 0; j < v.Length; j++)
                            {
                                dr[dt.Columns[j].ColumnName] = v[j];
                            }
                            dt.Rows.Add(dr);
                        }
                    }
                }
            }
            return dt;
        }

        /// <summary>
        /// Trata a recepção de dados de transações recebidos da Balança via FTP
        /// </summary>
        public void TrataRecepcaoDadosBalancasFTP(int codigoBalanca, string pastaDadosFTPBalanca, bool dadosZipados)
        {

            // A null DataSet means no file was found, and then nothing else runs.
            DataSet ds = MontaTabelasBaixaTransacoes(pastaDadosFTPBalanca, dadosZipados);

            //Existe arquivos de transação a serem tratados
            if (ds != null)
            {
                // Everything from the copy of the raw rows to the acknowledgment files runs inside
                // one transaction on an open connection. TrabalharDesconectado is switched off for
                // the duration and restored in finally.
                var trans = TransactionFacade.ObtemInstancia(this);

                try
                {
                    this.AbreConexao();
                    this.TrabalharDesconectado = false;
                    trans.BeginTransaction();
                    //Salva os acumulados vindo por csv
                    SalvaAcumuladosTransacoesBalFTP(ds);

                    //Salva os dados adicionais
                    SalvaDadosAdicionaisTransacoesBalFTP(codigoBalanca, ds);

                    // The aggregate steps read only rows still marked unprocessed for this scale,
                    // so they must run after the raw rows are saved and before
                    // MarcaRegistrosProcessados flips the flag. Unprocessed rows left by earlier
                    // failed runs are aggregated too. When GW_AcumuladosViaRecepcaoTransacao is
                    // set, accumulation and the hourly counts are skipped here.
                    if (!MgvIni.GW_AcumuladosViaRecepcaoTransacao)
                        //Cria os acumulados
                        MontaAcumulados(codigoBalanca);

                    //Monta a tabela de sobrecarga e captura zero
                    MontaSobreCargaECapturaZero(codigoBalanca);

                    //Atualiza as etiquetas impressas
                    AtualizaEtiquetasImpressas(codigoBalanca);

                    if (!MgvIni.GW_AcumuladosViaRecepcaoTransacao)
                        //Atualiza a tabela de transações, via processo antigo
                        AtualizaTransacoes(codigoBalanca);

                    //Marca os registro tratados, como já tratados
                    MarcaRegistrosProcessados(codigoBalanca);

                    //Cria os arquivos de baixa com os registros recebidos
                    CriaArquivoParaBaixa(pastaDadosFTPBalanca, dadosZipados, ds);

                    // The acknowledgment files are written before the commit, so a failure there
                    // rolls the database back. Files already written to disk are not undone by the
                    // rollback.
                    trans.CommitTransaction();
                }
                catch (Exception ex)
                {
                    // Any failure in the steps rolls the database work back and rethrows to the
                    // caller.
                    trans.RollBackTransaction();
                    throw ex;
                }
                finally
                {
                    this.TrabalharDesconectado = true;
                    this.FinalizaConexao();
                }
            }
        }

        #region Métodos auxiliares de TrataRecepcaoDadosBalancasFTP

        /// <summary>
        /// Flags every pending raw transaction and additional-data row of this scale as processed.
        /// Later runs and LimpaTransacoesBalancaFTP rely on this flag.
        /// </summary>
        private void MarcaRegistrosProcessados(int codigoBalanca)
        {
            string stSQL = string.Format("update tbTransacoesBalFTP set " + "TRS_ST_REC_DEMANDA" + " = 1 Where "
                            + "TRS_ST_REC_DEMANDA" + " = 0 and " + "TRS_BALANCA"+" = {0} ",
                codigoBalanca);
            this.Executa(stSQL, null, true);

            //Sobrecarga e Captura Zero
            stSQL = string.Format("update tbDadosAdicionaisFTP set " + "DAF_REC_DEMANDA" + " = 1 Where "
                            + "DAF_REC_DEMANDA" + " = 0 and " + "BAL_CODIGO"+" = {0} ",
            codigoBalanca);
            this.Executa(stSQL, null, true);
        }

        /// <summary>
        /// The acknowledgment files list only the IDs received in this batch: TRS_ID for
        /// transactions and DAF_SEQUENCIAL for additional data. Both XML files are always written
        /// with their schema, even when empty, and are zipped when the input came zipped.
        /// </summary>
        private void CriaArquivoParaBaixa(string pastaDadosFTPBalanca, bool dadosZipados, DataSet ds)
        {
            DataTable dtTrs = new DataTable("tbAcumulados");
            dtTrs.Columns.Add("TRS_ID", typeof(string));

            DataTable dtDaf = new DataTable("tbDadosAdicionais");
            dtDaf.Columns.Add("DAF_SEQUENCIAL", typeof(string));

            if (ds.Tables.IndexOf("tbAcumulados") != -1)
            {
                foreach (DataRow dr in ds.Tables["tbAcumulados"].Rows)
                {
                    DataRow drAdd = dtTrs.NewRow();
                    drAdd["TRS_ID"] = dr["TRS_ID"];
                    dtTrs.Rows.Add(drAdd);
                }
            }

            if (ds.Tables.IndexOf("tbDadosAdicionais") != -1)
            {
                foreach (DataRow dr in ds.Tables["tbDadosAdicionais"].Rows)
                {
                    DataRow drAdd = dtDaf.NewRow();
                    drAdd["DAF_SEQUENCIAL"] = dr["DAF_SEQUENCIAL"];
                    dtDaf.Rows.Add(drAdd);
                }
            }

            string nomeArquivoODBCTransacoes = Metodos.CompositeFullPath(pastaDadosFTPBalanca, ConstantesComuns.ArquivoBaixaTransacoesFTP);
            string nomeArquivoODBCDadosIninc = Metodos.CompositeFullPath(pastaDadosFTPBalanca, ConstantesComuns.ArquivoBaixaDadosAdicionaisFTP);
            dtTrs.WriteXml(nomeArquivoODBCTransacoes, XmlWriteMode.WriteSchema);
            dtDaf.WriteXml(nomeArquivoODBCDadosIninc, XmlWriteMode.WriteSchema);

            if (dadosZipados)
            {
                List<string> arquivos = new List<string>();
                arquivos.Add(nomeArquivoODBCTransacoes);
                arquivos.Add(nomeArquivoODBCDadosIninc);
                string arquivoZip = Metodos.CompositeFullPath(pastaDadosFTPBalanca, ConstantesComuns.ArquivoBaixaTransacoesFTP_ZIP);
                ZipUtil.AddToZipFile(arquivoZip, arquivos);
            }
        }


        /// <summary>
        /// Counts pending, non-reprinted transactions per calendar day and hour, using dateformat
        /// dmy and style 103. Rows at 14:05, 14:40 and 14:59 on one day become one row with Hora 14
        /// and Qtde 3.
        /// </summary>
        private void AtualizaTransacoes(int codigoBalanca)
        {
            string query = @" set dateformat dmy;
                       select 
                           Cast( CONVERT(nchar(20),TRS_DATA,103) as DateTime) as 'Data', 
                           DatePart(hour, TRS_DATA) as 'Hora' , 
                           count(*) as 'Qtde'    
                       from tbTransacoesBalFTP (NOLOCK)
                       Where TRS_ST_REC_DEMANDA = 0 and TRS_BALANCA = {0} and  TRS_REIMPRESSAO = 0   
                       group by Cast(CONVERT(nchar(20),TRS_DATA,103) as DateTime), DatePart(hour, TRS_DATA)";
            query = string.Format(query, codigoBalanca);
            DataSet ds = this.Seleciona(query);
            if (ds.Tables.Count > 0)
            {
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    // Upsert into tbTransacoes: an existing scale, day and hour row has the count
                    // added to trn_transacoes, otherwise a new row is inserted with it. The day is
                    // formatted dd/MM/yyyy to match dateformat dmy.
                    string sql = @"set dateformat dmy;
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
                    sql = string.Format(sql, 
                            codigoBalanca, 
                            Convert.ToDateTime(dr["data"]).ToString("dd/MM/yyyy"), 
                            dr["Hora"].ToString(), 
                            dr["Qtde"].ToString());
                    this.Executa(sql, null, true);
                }
            }
        }

        /// <summary>
        /// Counts pending rows per day for this scale, reprints included, unlike the accumulation
        /// queries. Each day's count is added to that day's printed-label record, which is created
        /// first if Localiza finds none.
        /// </summary>
        private void AtualizaEtiquetasImpressas(int codigoBalanca)
        {
            string query = string.Format(@"set dateformat dmy; select Cast(CONVERT(nchar(20),TRS_DATA,103) as DateTime) as 'Data', count(*) as 'Qtde' 
                    from tbTransacoesBalFTP 
                    Where TRS_ST_REC_DEMANDA = 0 and TRS_BALANCA = {0}  
                    group by Cast(CONVERT(nchar(20),TRS_DATA,103) as DateTime)", codigoBalanca);
            DataSet ds = this.Seleciona(query);
            if (ds.Tables.Count > 0)
            {
                using (EtqsImpressasNegocio etqImpNegocio = new EtqsImpressasNegocio(this.NumeroUnidadeNegocio))
                {
                    etqImpNegocio.Link(this);
                    foreach (DataRow dr in ds.Tables[0].Rows)
                    {
                        // The date filter must be set before Localiza, so the search finds the
                        // record of that day rather than any record of the scale.
                        etqImpNegocio.DefineFiltroData(Convert.ToDateTime(dr["Data"]));
                        int valor = Convert.ToInt32(dr["Qtde"]);

                        if (valor != 0)
                        {
                            if (!etqImpNegocio.Localiza("BAL_CODIGO", codigoBalanca.ToString(), this.Transaction))
                            {
                                etqImpNegocio.Novo();
                                etqImpNegocio.Data = Convert.ToDateTime(dr["Data"]);
                                etqImpNegocio.CodBalanca = codigoBalanca;
                            }
                            etqImpNegocio.Valor = valor + etqImpNegocio.Valor;
                            etqImpNegocio.Salva();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Type S rows become overload entries and type C rows become zero-capture entries, each
        /// with the row's date and value. Other types are ignored. The values are parsed with
        /// decimal.Parse under the current culture.
        /// </summary>
        private void MontaSobreCargaECapturaZero(int codigoBalanca)
        {
            string query = string.Format("select * from tbDadosAdicionaisFTP (NOLOCK) where DAF_REC_DEMANDA = 0 AND BAL_CODIGO = {0}", codigoBalanca);
            DataSet ds = Seleciona(query, null, true, false);
            if (ds.Tables.Count > 0)
            {
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    string tipo = dr["DAF_TIPO"].ToString();
                    if (tipo.Equals("S"))
                    {
                        //Sobrecarga
                        using (SobrecargaNegocio negSC = new SobrecargaNegocio(NumeroUnidadeNegocio))
                        {
                            negSC.CodBalanca = codigoBalanca;
                            negSC.Data = Convert.ToDateTime(dr["DAF_DATA"]);
                            negSC.Peso = decimal.Parse(dr["DAF_VALOR"].ToString());
                            negSC.Insere();
                        }
                    }
                    else if (tipo.Equals("C"))
                    {
                        //Captura Zero
                        using (ToleranciaNegocio negCZ = new ToleranciaNegocio(NumeroUnidadeNegocio))
                        {
                            negCZ.CodBalanca = codigoBalanca;
                            negCZ.Data = Convert.ToDateTime(dr["DAF_DATA"].ToString());
                            negCZ.Valor = decimal.Parse(dr["DAF_VALOR"].ToString());
                            negCZ.Insere();
                        }
                    }
                }
            }
        }


        /// <summary>
        /// Per item: the price total, the number of rows (stored as transactions), weight summed
        /// for types other than 1 and 5, and quantity summed for types 1 and 5. Reprints are
        /// excluded. A sum with no matching rows is NULL, and TrocaVirgulaPorPonto turns it into 0.
        /// </summary>
        private void MontaAcumulados(int codigoBalanca)
        {

            string query = string.Format(@"select 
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
            DataSet ds = this.Seleciona(query, null, true, false);
            if (ds.Tables.Count > 0)
            {
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    // Items missing from tbItens are skipped. Otherwise today's accumulation row
                    // for this scale and item is created or increased. The placeholders map as
                    // follows: {2} quantity, {3} weight, {4} row count as transactions, {5} price
                    // total.
                    string insert = @"if (exists(select itn_codigo from tbItens where itn_codigo = {1}))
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

                    // The numbers are written as SQL literals, so decimal commas from the
                    // culture's formatting are turned into dots: a weight of 1,750 becomes 1.750.
                    insert = string.Format(insert, codigoBalanca, 
                                            dr["itn_codigo"].ToString(), 
                                            TrocaVirgulaPorPonto(dr["SomaQtde"].ToString()), 
                                            TrocaVirgulaPorPonto(dr["SomaPeso"].ToString()), 
                                            TrocaVirgulaPorPonto(dr["Quantidade"].ToString()), 
                                            TrocaVirgulaPorPonto(dr["PrecoTotal"].ToString()));
                    this.Executa(insert, null, true);
                }
            }
        }

        /// <summary>
        /// Each additional-data row is inserted only when no row with the same sequential, type and
        /// scale already exists on the same calendar day. This makes re-sent files harmless. The
        /// scale code comes from the argument, not from the file.
        /// </summary>
        private void SalvaDadosAdicionaisTransacoesBalFTP(int codigoBalanca, DataSet ds)
        {
            tbDadosAdicionaisFTP tbdaf = new tbDadosAdicionaisFTP();
            string QueryInsert = tbdaf.QueryInsere;
            if (ds.Tables.IndexOf("tbDadosAdicionais") != -1)
            {
                foreach (DataRow dr in ds.Tables["tbDadosAdicionais"].Rows)
                {
                    DateTime data = Funcoes.ConvertParaDateTimeBR(dr["DAF_DATA"].ToString());
                    List<SqlParameter> lstPrm = MetodosBD.RetornaParametrosDataRow(dr);
                    lstPrm.Add(new SqlParameter("BAL_CODIGO", codigoBalanca));
                    lstPrm.Add(new SqlParameter("@Ano", data.Year));
                    lstPrm.Add(new SqlParameter("@mes", data.Month));
                    lstPrm.Add(new SqlParameter("@dia", data.Day));

                    string query = " select count(DAF_CODIGO) from tbDadosAdicionaisFTP where DAF_SEQUENCIAL = @DAF_SEQUENCIAL and DAF_TIPO = @DAF_TIPO and BAL_CODIGO = @BAL_CODIGO and "
                                 + "DATEPART(DAY, daf_data) = @dia and DATEPART(MONTH, daf_data) = @mes and DATEPART(YEAR, daf_data) = @ano";

                    
                    // COUNT always returns a value, so a zero result is the only signal that the
                    // row is new.
                    var retorno = this.ExecutaEscalar(query, lstPrm.ToArray(), false, false);
                    int qtde = Convert.ToInt32(retorno);

                    if (qtde == 0)
                    {
                        List<SqlParameter> parms = MetodosBD.RetornaParametrosDataRow(dr);
                        parms.Add(new SqlParameter(string.Format("@{0}", "BAL_CODIGO"), codigoBalanca));
                        this.Executa(QueryInsert, parms.ToArray(), true);
                    }
                }
            }
        }

        /// <summary>
        /// Raw transactions are deduplicated by ID, by the scale code carried in the row, and by
        /// date to the second. The .NET format yyyy-MM-dd HH:mm:ss matches SQL Server style 120, so
        /// both sides compare as the same text.
        /// </summary>
        private void SalvaAcumuladosTransacoesBalFTP(DataSet ds)
        {
            if (ds.Tables.IndexOf("tbAcumulados") != -1)
            {
                tbTransacoesBalFTP tbft = new tbTransacoesBalFTP();
                string QueryInsert = tbft.QueryInsere;

                foreach (DataRow dr in ds.Tables["tbAcumulados"].Rows)
                {
                    SqlParameter[] parms = new SqlParameter[3];
                    parms[0] = new SqlParameter("TRS_ID", dr["TRS_ID"]);
                    parms[1] = new SqlParameter("TRS_BALANCA", dr["TRS_BALANCA"]);

                    DateTime data = Funcoes.ConvertParaDateTimeBR(dr["TRS_DATA"].ToString());
                    string dataHoraConvertida = data.ToString("yyyy-MM-dd HH:mm:ss");

                    parms[2] = new SqlParameter("@DATA_TRANSACAO", dataHoraConvertida);

                    string query = " select count(TBF_ID) from tbTransacoesBalFTP where TRS_ID = @TRS_ID and TRS_BALANCA = @TRS_BALANCA and CONVERT(varchar(20) , TRS_DATA , 120)  = @DATA_TRANSACAO ";
                    var retorno = this.ExecutaEscalar(query, parms, false, false);
                    int qtde = Convert.ToInt32(retorno);

                    if (qtde == 0)
                    {
                        // Insert parameters are built from every column of the file row, so the
                        // file's column names must match the parameters of tbTransacoesBalFTP's
                        // insert query.
                        SqlParameter[] parms1 = MetodosBD.RetornaParametrosDataRow(dr).ToArray();
                        this.Executa(QueryInsert, parms1, true);
                    }
                }
            }
        }

        /// <summary>
        /// Monta as tabelas de acumulados e dados adicionais a partir dos arquivos recebidos da balança
        /// </summary>
        private DataSet MontaTabelasBaixaTransacoes(string pastaDadosFTPBalanca, bool dadosZipados)
        {
            // Returns null when the expected file is absent. When a zip is present, the DataSet
            // may still hold fewer than two tables, because each CSV that is missing or too short
            // is skipped. The later steps check for tables by name before using them.
            DataSet ds = null;
            try
            {
                if (dadosZipados)
                {
                    string arquivoZip = Metodos.CompositeFullPath(pastaDadosFTPBalanca, ConstantesComuns.ArquivoRetornoAcumuladosZIP);
                    if (System.IO.File.Exists(arquivoZip))
                    {
                        //extrai do zip para a pasta autorizada a baixar
                        ZipUtil.UnZipFiles(arquivoZip, pastaDadosFTPBalanca, string.Empty, true, true);

                        ds = new DataSet();
                        //Carrega dados adicionais em datatable
                        string nomeArquivoODBCDadosIninc = Metodos.CompositeFullPath(pastaDadosFTPBalanca, ConstantesComuns.ArquivoRetornoDadosAdicionais);
                        DataTable dtDadosAdicionais = CsvToDataTable(nomeArquivoODBCDadosIninc, "tbDadosAdicionais");
                        if (dtDadosAdicionais != null)
                            ds.Tables.Add(dtDadosAdicionais);

                        //Carrega acumulados em datatable
                        string nomeArquivoODBC = Metodos.CompositeFullPath(pastaDadosFTPBalanca, ConstantesComuns.ArquivoRetornoTransacoes);
                        DataTable dtAcumulados = CsvToDataTable(nomeArquivoODBC, "tbAcumulados");
                        if (dtAcumulados != null)
                            ds.Tables.Add(dtAcumulados);
                    }
                }
                else
                {
                    //Importa os dados que foram recebidos via ftp
                    string arquivo = Metodos.CompositeFullPath(pastaDadosFTPBalanca, ConstantesComuns.ArquivoRetornoAcumulados);

                    // Unzipped input is a single XML file, and the table names tbAcumulados and
                    // tbDadosAdicionais must come from that file, since the later steps look
                    // tables up by those names.
                    if (System.IO.File.Exists(arquivo))
                    {
                        ds = new DataSet();
                        ds.ReadXml(arquivo);
                    }
                }
            }
            catch (Exception ex)
            {
                // File and parsing errors are logged with their message and rethrown, so the
                // caller never gets a partial DataSet after a failure.
                LoggerApp.GeraLog(ex.Message, Alnolor.Componentes.Logger.CategoriaLogAplicacao.ERRO, true, true);
                throw ex;
            }
            return ds;
        }

        /// <summary>
        /// Empty text becomes "0", and every comma becomes a dot: "12,5" gives "12.5".
        /// </summary>
        private string TrocaVirgulaPorPonto(string valor)
        {
            if (valor.Length == 0)
                valor = "0";

            return valor.Replace(',', '.');
        }

        /// <summary>
        /// Only rows already flagged as processed are deleted, once DATEDIFF counts at least ten
        /// day boundaries. Unprocessed rows stay no matter how old they are.
        /// </summary>
        public void LimpaTransacoesBalancaFTP()
        {
            string query = " delete tbTransacoesBalFTP where datediff(day, TRS_DATA, getdate()) >= 10 and TRS_ST_REC_DEMANDA = 1";
            this.Executa(query, null, true);

            query = " delete tbDadosAdicionaisFTP where datediff(day, DAF_DATA, getdate()) >= 10 and DAF_REC_DEMANDA = 1";
            this.Executa(query, null, true);
        }

        /// <summary>
        /// The out sequence is a lazy cast over the returned list. The result is true only when at
        /// least one pending transaction exists.
        /// </summary>
        public bool ObtemTransacoesPendentes(out IEnumerable<ExportaTransacoesPendentesTO> transacoesPendentes)
        {
            
            var transacoesPendentesArray = ListaTransacoesPendentes();
            transacoesPendentes = transacoesPendentesArray.Cast<ExportaTransacoesPendentesTO>();
            bool retorno = transacoesPendentesArray!= null && transacoesPendentesArray.Any();

            return retorno;
        }

        /// <summary>
        /// Same per-operator query as ExportaTransacao. Enrichment depends on dictionaries already
        /// built on this instance.
        /// </summary>
        public bool ObtemTransacoesOperador(out IEnumerable<TransacaoBalancaTO> transacoesOperador)
        {
            string query = tbTransacoesBalanca.QueryExportaTransacoesPorOperador;
            var transacoesOperadorArray = ListaTransacoes(query);
            transacoesOperador = transacoesOperadorArray.Cast<TransacaoBalancaTO>();
            bool retorno = transacoesOperadorArray != null && transacoesOperadorArray.Any();

            return retorno;
        }

        /// <summary>
        /// Stores the dictionary in the field as well as returning it, so every later MontaTO call
        /// on this instance uses it. The ItemNegocio helper is disposed right after.
        /// </summary>
        public IDictionary<string, AbstractTO> MontaDicionarioItens()
        { 
            using (ItemNegocio itemNegocio = new ItemNegocio(this.NumeroUnidadeNegocio))
            {
                return this.dicionarioItens = itemNegocio.SelecionaDicionarioTOs(false);
            }
        }

        /// <summary>
        /// Stores and returns the department dictionary. It only has an effect when the item
        /// dictionary is also present.
        /// </summary>
        public IDictionary<string, AbstractTO> MontaDicionarioDepartamentos()
        { 
            using (DepartamentoNegocio depNegocio = new DepartamentoNegocio(this.NumeroUnidadeNegocio))
            {
                return this.dicionarioDeptos = depNegocio.SelecionaDicionarioTOs();
            }
        }

        /// <summary>
        /// A limit of zero or less means no TOP clause. A positive limit such as 500 inserts " top
        /// 500 " at the {0} placeholder. Every variant returns only rows not yet exported through
        /// the API.
        /// </summary>
        public bool ObtemTransacoes(EnumTipoDadoTransacao tipo, out IEnumerable<TransacaoBalancaTO> transacoes, string lote, int limiteRegistrosPorLoja,  DateTime? inicio = null, DateTime? fim = null)
        {
            string query = string.Empty;
            SqlParameter[] parametros = null;
            
            string limite = "";

            if (limiteRegistrosPorLoja <= 0)
                limiteRegistrosPorLoja = -1;

            if (limiteRegistrosPorLoja != -1)
                limite = string.Format(" top {0} ", limiteRegistrosPorLoja);


            switch (tipo)
            {
                case EnumTipoDadoTransacao.TodasAsTransacoes:
                    query = "SELECT {0} TRB.*,OPE.OPE_OPERADOR, OPE.OPE_NOME FROM tbTransacoesBalanca TRB(NOLOCK) LEFT JOIN tbOperador OPE ON TRB.OPE_CODIGO = OPE.OPE_CODIGO Where TRB_DATA_EXPORTACAO_API  IS NULL  ";
                    break;
                case EnumTipoDadoTransacao.TodasAsTransacoesNormais:
                    query = "SELECT {0} TRB.*,OPE.OPE_OPERADOR, OPE.OPE_NOME FROM tbTransacoesBalanca TRB(NOLOCK) LEFT JOIN tbOperador OPE ON TRB.OPE_CODIGO = OPE.OPE_CODIGO WHERE TRB_MODO_QUEBRA = 0 AND TRB_DATA_EXPORTACAO_API IS NULL ";
                    break;
                case EnumTipoDadoTransacao.TodasAsTransacoesModoQuebra:
                    query = "SELECT {0} TRB.*,OPE.OPE_OPERADOR, OPE.OPE_NOME FROM tbTransacoesBalanca TRB(NOLOCK) LEFT JOIN tbOperador OPE ON TRB.OPE_CODIGO = OPE.OPE_CODIGO WHERE TRB_MODO_QUEBRA = 1 AND TRB_DATA_EXPORTACAO_API IS NULL ";
                    break;
                default:
                    query = string.Empty;
                    break;
            }

            if (!string.IsNullOrEmpty(query))
            {
                query = string.Format(query, limite);
                // The lot is trimmed and sent as a parameter. A blank lot adds no filter.
                if (lote != null && lote.Trim().Length > 0)
                {
                    query += " and TRB.TRB_LOTE = @LOTE ";
                    parametros = new SqlParameter[] { new SqlParameter("@LOTE", lote.Trim()) };
                }

                // The date filter is added only when both bounds are given. It compares yyyyMMdd
                // text, so both end days are included in full.
                if (inicio.HasValue && fim.HasValue)
                    query += " and  CONVERT(NCHAR(8), TRB_DATA, 112) between '" + inicio.Value.Date.ToString("yyyyMMdd") + "' and '" + fim.Value.Date.ToString("yyyyMMdd") + "' ";
                
                // Both dictionaries are rebuilt on every call, so the descriptions reflect the
                // current item and department tables.
                this.dicionarioItens = this.MontaDicionarioItens();
                this.dicionarioDeptos = this.MontaDicionarioDepartamentos();

                var transacoesArray = this.ListaTransacoes(query, parametros);
                transacoes = transacoesArray.Cast<TransacaoBalancaTO>();
                bool retorno = transacoesArray != null && transacoesArray.Any();

                return retorno;
            }
            else
            {
                // An unsupported tipo returns an empty list and false without querying.
                transacoes = new List<TransacaoBalancaTO>();

                return false;
            }
        }

        public bool ObtemTransacoesTotais(out IEnumerable<ExportaTransacoesTotaisTO> transacoesTotais)
        {
            var transacoesTotaisArray = this.ListaTransacoesTotais();
            transacoesTotais = transacoesTotaisArray.Cast<ExportaTransacoesTotaisTO>();
            bool retorno = transacoesTotaisArray != null && transacoesTotaisArray.Any();

            return retorno;
        }

        /// <summary>
        /// Asks AcumuladosNegocio for item accumulations by scale, with semicolons as separator.
        /// The out sequence is null, and the result false, when nothing comes back.
        /// </summary>
        public bool ObtemTransacoesAcumuladas(out IEnumerable<AcumuladoTO> retornoTransacoesAcumulados)
        {
            bool possuiAcumulados = false;
            retornoTransacoesAcumulados = null;

            ExportaArquivoTO exportaArquivoTO = new ExportaArquivoTO();
            exportaArquivoTO.EntidadeExportacao = EntidadeExportacaoEnum.Acumulados;
            ExportarAcumuladosTO acumulados = new ExportarAcumuladosTO();
            acumulados.ExportarBalancaDados = ExportarBalancaDadosEnum.Balanca;
            acumulados.TipoAcumulado = TipoAcumuladoEnum.Itens;
            acumulados.SeparadorPontoVirgula = true;
            exportaArquivoTO.Acumulados = acumulados;

            using (AcumuladosNegocio acumuladosNegocio = new AcumuladosNegocio(this.NumeroUnidadeNegocio))
            {

                acumuladosNegocio.DefineListaExportacao(exportaArquivoTO);
                if (exportaArquivoTO.Acumulados != null
                    && exportaArquivoTO.Acumulados.ListaAcumulados != null
                    && exportaArquivoTO.Acumulados.ListaAcumulados.Any())
                {
                    retornoTransacoesAcumulados = exportaArquivoTO.Acumulados.ListaAcumulados.Cast<AcumuladoTO>();
                    possuiAcumulados = true;
                }
            }
            return possuiAcumulados;
        }

        /// <summary>
        /// Selects the situation filter in RetornaConsultaValidade. Values without a branch there
        /// add no situation filter.
        /// </summary>
        public enum TipoConsulta
        {
            TodosItens = 0,
            NaoVencidos,
            Vencidos,
            Comercializados,
            Descartados,
            ItensQueEstaoParaVencer,
            Detalhada,
            Resumida,
            Analitica
        }
        #endregion

        /// <summary>
        /// Returns true with an empty message when the situation allows a change. Expired, sold and
        /// both discarded situations return false with the translated message formatted with the
        /// sequential: Vendido with 42 gives the already-sold text containing 42.
        /// </summary>
        public static bool ValidaSituacao(SituacaoTransacaoBalancaEnum situacaoEnum, int sequencial, out string mensagem)
        {
            Dictionary<SituacaoTransacaoBalancaEnum, string> errosSituacao = new Dictionary<SituacaoTransacaoBalancaEnum,string>();
            errosSituacao.Add(SituacaoTransacaoBalancaEnum.ProdutoVencido, Alnolor.MGV6.Comuns.Utils.TraducaoAlnolor.TraduzTagCache((int)ConstantesTags.ItemEmEstadoIncompativel, string.Empty));
            errosSituacao.Add(SituacaoTransacaoBalancaEnum.Vendido, Alnolor.MGV6.Comuns.Utils.TraducaoAlnolor.TraduzTagCache((int)ConstantesTags.ItemJaVendido, string.Empty));
            errosSituacao.Add(SituacaoTransacaoBalancaEnum.EtiquetaValidadaDescartada, Alnolor.MGV6.Comuns.Utils.TraducaoAlnolor.TraduzTagCache((int)ConstantesTags.ItemEmEstadoIncorreto, string.Empty));
            errosSituacao.Add(SituacaoTransacaoBalancaEnum.EtiquetaDescartada, Alnolor.MGV6.Comuns.Utils.TraducaoAlnolor.TraduzTagCache((int)ConstantesTags.ItemEmEstadoIncorreto, string.Empty));
            bool retorno = false;
            mensagem = string.Empty;
            if(errosSituacao.ContainsKey(situacaoEnum))
            {
                retorno = errosSituacao.TryGetValue(situacaoEnum, out mensagem);
                mensagem = string.Format(mensagem, sequencial);
            }


            return !retorno;
        }

        /// <summary>
        /// The inner join drops transactions whose operator code has no tbOperador row. Only rows
        /// with the CKOUT_EXPERT flag at 0 are returned.
        /// </summary>
        public List<TransacaoBalancaTO> SelecionaTransacoesParaCheckOutExpert()
        {
            List<TransacaoBalancaTO> listaRetorno = new List<TransacaoBalancaTO>();
            DataSet ds = this.Seleciona("SELECT TB.* , OP.OPE_OPERADOR FROM tbTransacoesBalanca TB INNER JOIN tbOperador OP ON TB.OPE_CODIGO = OP.OPE_CODIGO WHERE TRB_CKOUT_EXPERT = 0");
            if(ds.Tables.Count > 0)
            {
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    listaRetorno.Add(this.MontaTO(dr));
                }
            }
            return listaRetorno;
        }

        /// <summary>
        /// Sets the CKOUT_EXPERT flag for one sequential through a parameter, so it leaves
        /// SelecionaTransacoesParaCheckOutExpert's list.
        /// </summary>
        public void MarcaTransacaoEnviadaCheckOutExpert(int CodigoTransacao)
        {
            string query = "UPDATE tbTransacoesBalanca SET TRB_CKOUT_EXPERT = 1 WHERE TRB_SEQUENCIAL = @TRB_SEQUENCIAL";
            SqlParameter[] parms = new SqlParameter[1];
            parms[0] = new SqlParameter(TabelaBase.GetParametro("TRB_SEQUENCIAL"), CodigoTransacao);
            this.Executa(query, parms, true);
        }

        /// <summary>
        /// Delegates unchanged to the base import.
        /// </summary>
        public override List<ERetornoImp> Importa(List<AbstractTO> lista, EstadoImportacaoNegocio estadoImportacaoNegocio)
        {
            return base.Importa(lista, estadoImportacaoNegocio);
        }

        #region TrasacoesPorComanda

        /// <summary>
        /// Both dictionaries are built first so every transaction of each comanda comes back with
        /// item descriptions and departments. A positive comanda number selects by the scale's
        /// comanda number whatever its export state. Otherwise only closed comandas not yet
        /// exported are chosen.
        /// </summary>
        public bool ObtemTransacoesPorComanda(int comanda, bool exportaCanceladas, out IEnumerable<ComandaTO> comandas)
        {
            using (ComandaNegocio comandaNegocio = new ComandaNegocio(this.NumeroUnidadeNegocio))
            {
                this.MontaDicionarioDepartamentos();
                this.MontaDicionarioItens();

                comandaNegocio.Link(this);

                string filtroComanda = string.Empty;

                if (comanda > 0)
                    filtroComanda = tbComandas.COM_NUM_COMANDA_BAL + " = " + comanda;
                else
                    filtroComanda = tbComandas.COM_DATA_EXPORTACAO + @" is null and "+
                                    tbComandas.COM_STATUS+@" = " + ((int)StatusComanda.Fechada);

                var comandasArray = comandaNegocio.SelecionaTOs(filtroComanda, "1");
                // Each comanda gets its transactions by COM_CODIGO. The operator fields come from
                // its first transaction and stay empty when it has none.
                foreach (ComandaTO c in comandasArray)
                {
                    filtroComanda = tbComandas.COM_CODIGO+" = " + c.Codigo;
                    c.Transacoes = this.SelecionaTOs(filtroComanda, "1")
                                        .ConvertAll<TransacaoBalancaTO>(t => (TransacaoBalancaTO)t);

                    var transacao = c.Transacoes.FirstOrDefault();
                    if (transacao != null)
                    {
                        c.CodigoDoOperador = transacao.CodigoDoOperador;
                        c.NomeOperador = transacao.NomeOperador;
                        c.Operador = transacao.Operador;
                    }
                }
                comandas = comandasArray.Cast<ComandaTO>();

                bool retorno = comandasArray != null && comandasArray.Any();

                return retorno;
            }
        }

        /// <summary>
        /// Marks each comanda as exported independently and returns one result per input number, in
        /// order. A false result is reported as not found, and an exception is logged and reported
        /// without stopping the remaining comandas.
        /// </summary>
        public List<ERetornoImp> ConfirmaExportacaoComandas(List<int> comandas)
        {
            List<ERetornoImp> retorno = new List<ERetornoImp>();

            using (ComandaNegocio comandaNegocio = new ComandaNegocio(this.NumeroUnidadeNegocio))
            {
                comandaNegocio.Link(this);

                for (int i = 0; i < comandas.Count; i++)
                {
                    try
                    {
                        var res = comandaNegocio.MarcaComandaComoExportada(comandas[i]);
                        if (!res)
                        {
                            retorno.Add(new ERetornoImp
                            {
                                Codigo = comandas[i].ToString(),
                                CodigoDaLoja = this.NumeroUnidadeNegocio,
                                Importado = false,
                                Msg = TraducaoAlnolor.TraduzTagCache((int)ConstantesTags.ComandaNaoEncontrada, string.Empty)
                            });
                        }
                        else
                        {
                            retorno.Add(new ERetornoImp
                            {
                                Codigo = comandas[i].ToString(),
                                CodigoDaLoja = this.NumeroUnidadeNegocio,
                                Importado = true,
                                Msg = string.Empty
                            });
                        }
                    }
                    catch (Exception ex)
                    {
                        LoggerApp.GeraLogCRBD(this.NumeroUnidadeNegocio, System.Reflection.MethodBase.GetCurrentMethod().Name,
                                this.GetType().Name, ex.ToString(), Alnolor.Componentes.Logger.CategoriaLogAplicacao.ERRO);

                        retorno.Add(new ERetornoImp
                        {
                            Codigo = comandas[i].ToString(),
                            CodigoDaLoja = this.NumeroUnidadeNegocio,
                            Importado = false,
                            Msg = ex.Message
                        });
                    }
                }

                return retorno;
            }

        } 
        
        #endregion
    }
}
