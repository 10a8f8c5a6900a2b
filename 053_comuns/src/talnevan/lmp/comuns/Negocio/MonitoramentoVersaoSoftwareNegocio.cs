/*
 * Reads and writes rows of the tbMonitoramentoDownload table through the CadastroBase persistence
 * base, converting each row into a MonitoramentoDownloadTO. Every constructor calls
 * IniciarValoresAuxiliares, which points the base at the table, key column and SQL object, and
 * which on the first instance in the process runs the table scripts under a static lock. The query
 * methods build a WHERE filter string, pass it to ListaRegistros and map the resulting rows
 * through MapEntity; when nothing matches they return null rather than an empty list. The public
 * Entidade field is the shared state: AtualizaDados, CarregaEntidade, LimpaEntidade and
 * LimpaCampos replace it, ObtemParametros reads it, and AtualizaCampoSequencial writes the
 * generated key back into it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using Alnolor.Componentes;
using static talnevan.lmp.comuns.BD_SQL.Tabela;
using System.Data.SqlClient;
using static cloud.zalvivik.comuns.portable.Static.MetodosShared;
using talnevan.lmp.comuns;
using talnevan.lmp.comuns.Enums;
using talnevan.lmp.comuns.TOs;
using priralix.iot.cloud.prix.core.Enums;

namespace talnevan.lmp.comuns.Negocio
{
    /// <summary>
    /// Camada de Negócio responsável por tratar os dados da Entidade <see cref="MonitoramentoDownloadTO"/>.<br/><br/>
    /// 
    /// Observacao:De uma forma bem geral, esta Camada de Negócio possui para cada coluna da Entidade de entidade em questão uma Propriedade que é possui um Set e Get 
    /// para
    /// preencher a propriedade da dll BD_SQL.Tabela.tbMonitoramentoDownload.
    /// </summary>
    public class MonitoramentoVersaoSoftwareNegocio : CadastroBase
    {
        /// <summary>
        /// Enitdade de Monitoramento de Versão
        /// </summary>
        public MonitoramentoDownloadTO Entidade;

        /// <summary>
        /// Relies on the base class's default construction; the only extra work is the table setup
        /// in IniciarValoresAuxiliares.
        /// </summary>
        public MonitoramentoVersaoSoftwareNegocio()
        {
            IniciarValoresAuxiliares();
        }

        /// <summary>
        /// Construtor responsável por inicializar as propriedades principais. 
        /// </summary>
        public MonitoramentoVersaoSoftwareNegocio(string stringCx)
        {
            // The connection string is assigned before IniciarValoresAuxiliares, so it is already
            // in place when that method may run the creation script through ExecutaComando.
            StringConexao = stringCx;
            IniciarValoresAuxiliares();
        }

        /// <summary>
        /// Construtor responsável por inicializar as propriedades principais. 
        /// </summary>
        public MonitoramentoVersaoSoftwareNegocio(int unidadeNegocio) : base(unidadeNegocio)
        {
            IniciarValoresAuxiliares();
        }

        /// <summary>
        /// Replaces null in nine nullable fields with a neutral value, empty string for text and 0
        /// for numbers. Afterwards ObtemParametros sends those values instead of null for these
        /// columns. Codigo, the dates, Produto, TipoMonitoramento and StatusMonitoramento are left
        /// untouched. Entidade must not be null here, which holds after any constructor.
        /// </summary>
        public void ValidaMonitoramentoVersaoSoftwareNegocio()
        {
            if (Entidade.UltimaVersaoDownload == null)     
                Entidade.UltimaVersaoDownload = string.Empty;
            if (Entidade.DadosDMP == null)     
                Entidade.DadosDMP = string.Empty;
            if (Entidade.Assinatura == null)     
                Entidade.Assinatura = 0;
            if (Entidade.Loja == null)     
                Entidade.Loja = 0;
            if (Entidade.VersaoVerificadaPelaCloud == null)     
                Entidade.VersaoVerificadaPelaCloud = string.Empty;
            if (Entidade.EnderecoBalancaLoja == null)     
                Entidade.EnderecoBalancaLoja = 0;
            if (Entidade.RequisicaoMsg == null)     
                Entidade.RequisicaoMsg = string.Empty;
            if (Entidade.StatusCloud == null)     
                Entidade.StatusCloud = 0;
            if (Entidade.DMPrelevante == null)     
                Entidade.DMPrelevante = string.Empty;
        }

        /// <summary>
        /// Lists every row whose utilizarUltimaVersao column equals 1, one TO per row in the order
        /// ListaRegistros returns them.
        /// </summary>
        public List<MonitoramentoDownloadTO> EncontraSoftwaresMonitoradosUltimaVersao()
        {
            DataSet query;
            List<MonitoramentoDownloadTO> lista = new List<MonitoramentoDownloadTO>();

            // Concatenating the integer gives the text "where utilizarUltimaVersao= 1". The false
            // argument is passed straight through to ListaRegistros, as in every query in this
            // class.
            query = this.ListaRegistros("where utilizarUltimaVersao= " + 1, false);

            if (query.Tables.Count > 0 && query.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow row in query.Tables[0].Rows)
                {
                    lista.Add(MapEntity(row));
                }
            }
            else
            {
                // Both an empty result and a DataSet with no tables end here, so callers must
                // check for null before iterating.
                return null;
            }

            return lista;
        }

        /// <summary>
        /// Matches on store, subscription column, scale address and status, with tipoMonitoramento
        /// fixed at 2, and returns only the first row found; any further matches are ignored. For
        /// example, loja 5, assinatura 10, enderecoBalanca 3 and a status whose value is 1 produce
        /// "where tipoMonitoramento=2 and Loja=5 and assinatura=10 and enderecoBalancaLoja=3 AND
        /// statusMonitoramento=1".
        /// </summary>
        public MonitoramentoDownloadTO EncontraSoftwaresMonitorados(int loja, int assinatura, int enderecoBalanca, EnumStatusMonitoramentoDonwloadSoftware status)
        {
            DataSet query = this.ListaRegistros(string.Format("where tipoMonitoramento={0} and Loja={1} and assinatura={2} and enderecoBalancaLoja={3} AND statusMonitoramento={4}", 2, loja, assinatura, enderecoBalanca, (int)status), false);

            if (query.Tables.Count > 0 && query.Tables[0].Rows.Count > 0)
            {
                return MapEntity(query.Tables[0].Rows[0]);
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Lists all rows with tipoMonitoramento 2 and the given status, across every store.
        /// </summary>
        public List<MonitoramentoDownloadTO> EncontraSoftwaresMonitoradosVersaoEspecifica(EnumStatusMonitoramentoDonwloadSoftware status)
        {
            DataSet query;
            List<MonitoramentoDownloadTO> lista = new List<MonitoramentoDownloadTO>();

            // The enum is cast to int so that its numeric value, not its name, is written into the
            // filter.
            query = this.ListaRegistros(string.Format("where tipoMonitoramento = {0} and statusMonitoramento={1}", 2, (int)status), false);

            if (query.Tables.Count > 0 && query.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow row in query.Tables[0].Rows)
                {
                    lista.Add(MapEntity(row));
                }
            }
            else
            {
                return null;
            }

            return lista;
        }

        /// <summary>
        /// Same as the status-only overload, restricted to one store.
        /// </summary>
        public List<MonitoramentoDownloadTO> EncontraSoftwaresMonitoradosVersaoEspecifica(EnumStatusMonitoramentoDonwloadSoftware status, int loja)
        {
            DataSet query;
            List<MonitoramentoDownloadTO> lista = new List<MonitoramentoDownloadTO>();

            // loja.ToString() yields the same digits that formatting the int directly would, so
            // the filter text is the same either way.
            query = this.ListaRegistros(string.Format("where tipoMonitoramento = {0} and statusMonitoramento={1} and Loja={2}", 2, (int)status, loja.ToString()), false);

            if (query.Tables.Count > 0 && query.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow row in query.Tables[0].Rows)
                {
                    lista.Add(MapEntity(row));
                }
            }
            else
            {
                return null;
            }

            return lista;
        }

        /// <summary>
        /// Unlike the ProcuraSoftwaresMonitoradosVersaoEspecifica methods, this overload takes
        /// assinatura before loja, so callers must not swap the two. The statusMonitoramento column
        /// is qualified with the table name in the filter.
        /// </summary>
        public List<MonitoramentoDownloadTO> EncontraSoftwaresMonitoradosVersaoEspecifica(int assinatura, int loja, EnumStatusMonitoramentoDonwloadSoftware status)
        {
            DataSet query;
            List<MonitoramentoDownloadTO> lista = new List<MonitoramentoDownloadTO>();

            query = this.ListaRegistros(string.Format("where tipoMonitoramento = {0} and loja ={1} and assinatura={2} and tbMonitoramentoDownload.statusMonitoramento= {3}", 2, loja.ToString(), assinatura.ToString(), (int)status), false);

            if (query.Tables.Count > 0 && query.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow row in query.Tables[0].Rows)
                {
                    lista.Add(MapEntity(row));
                }
            }
            else
            {
                return null;
            }

            return lista;
        }

        /// <summary>
        /// Builds the same filter as EncontraSoftwaresMonitorados and likewise returns only the
        /// first matching row, or null.
        /// </summary>
        public MonitoramentoDownloadTO ProcuraSoftwaresMonitoradosVersaoEspecifica(int loja, int assinatura, int enderecoBalanca, EnumStatusMonitoramentoDonwloadSoftware status, bool verificaIntegridadeTabela = false)
        {

            DataSet query = this.ListaRegistros(string.Format("where tipoMonitoramento={0} and Loja={1} and assinatura={2} and enderecoBalancaLoja={3} AND statusMonitoramento={4}", 2, loja, assinatura, enderecoBalanca, (int)status), false);

            if (query.Tables.Count > 0 && query.Tables[0].Rows.Count > 0)
            {
                return MapEntity(query.Tables[0].Rows[0]);
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Accepts several statuses and matches any of them through an SQL IN list. A null or empty
        /// list returns null before any query is run.
        /// </summary>
        public MonitoramentoDownloadTO ProcuraSoftwaresMonitoradosVersaoEspecifica(int loja, int assinatura, int enderecoBalanca, List<EnumStatusMonitoramentoDonwloadSoftware> status, bool verificaIntegridadeTabela = false)
        {
            String strStatus = string.Empty;
            if (status == null || status.Count <= 0)
            {
                return null;
            }
            else if (status.Count == 1)
            {
                // With one status the IN list holds a single number, for example "in (4)".
                strStatus = ((int)status[0]).ToString();
            }
            else
            {
                // Joins the numeric values with ", ", so a list of values 1 and 3 becomes "1, 3".
                // Duplicates are kept as given, which IN tolerates.
                foreach (EnumStatusMonitoramentoDonwloadSoftware s in status)
                {
                    if (strStatus == string.Empty)
                    {
                        strStatus = ((int)s).ToString();
                    }
                    else
                    {
                        strStatus = strStatus + ", " + ((int)s).ToString();
                    }
                }
            }

            // strStatus is inserted verbatim inside the parentheses of the IN clause.
            string filtro = string.Format("where tipoMonitoramento={0} and Loja={1} and assinatura={2} and enderecoBalancaLoja={3} AND statusMonitoramento in ({4})", 2, loja, assinatura, enderecoBalanca, strStatus);

            DataSet query = this.ListaRegistros(filtro, false);

            if (query.Tables.Count > 0 && query.Tables[0].Rows.Count > 0)
            {
                return MapEntity(query.Tables[0].Rows[0]);
            }
            else
            {
                return null;
            }
        }
        /// <summary>
        /// Deletes every row for the product, whatever its store, status or type, by running the
        /// command directly through the base ExecutaComando.
        /// </summary>
        public void ApagaProdutoMonitorado(EnumProdutoTALNEVAN produto)
        {
            base.ExecutaComando(string.Format("DELETE FROM tbMonitoramentoDownload WHERE produto = {0}", (int)produto));
        }



        /// <summary>
        /// Metodo sobrescrito que a partir de um dataSet segue a rigor que deve ser implementado na entidade que se deseja preencher com esse dataset
        /// </summary>
        public override void AtualizaDados(DataSet dados)
        {
            // Guarda a primeira linha do dataset
            DataRow row = dados.Tables[0].Rows[0];

            // Converte o registro no objeto de transferência
            this.Entidade = MapEntity(row);


        }

        /// <summary>
        /// Replaces Entidade with a new, empty TO instead of clearing its fields, so any reference
        /// a caller holds to the old one is left unchanged.
        /// </summary>
        public override void LimpaCampos()
        {

            this.Entidade = new MonitoramentoDownloadTO();
        }



        /// <summary>
        /// Obtem os parametros para a operação no banco de dados (INSERT | UPDATE)
        /// </summary>
        /// <returns></returns>
        protected override SqlParameter[] ObtemParametros()
        {
            // Builds one parameter per column, with the code column first, each value wrapped in
            // NullAsDBNull. Sequencial is not sent; the key goes out as Entidade.Codigo under the
            // table's code column.
            return new SqlParameter[]
                    {
                         Funcoes.CriaParametro(SQLObj.CampoCodigoTabela, NullAsDBNull(Entidade.Codigo))
                         ,Funcoes.CriaParametro( tbMonitoramentoDownload.coldataUltimaVerificacao               , NullAsDBNull(Entidade.DataUltimaVefificacao           ))
                         ,Funcoes.CriaParametro( tbMonitoramentoDownload.colproduto                             , NullAsDBNull(Entidade.Produto) )
                         ,Funcoes.CriaParametro( tbMonitoramentoDownload.colultimaVersaoDownload                , NullAsDBNull(Entidade.UltimaVersaoDownload            ))
                         ,Funcoes.CriaParametro( tbMonitoramentoDownload.coltipoMonitoramento                   , NullAsDBNull(Entidade.TipoMonitoramento               ))
                         ,Funcoes.CriaParametro( tbMonitoramentoDownload.colstatusMonitoramento                 , NullAsDBNull(Entidade.StatusMonitoramento             ))
                         ,Funcoes.CriaParametro( tbMonitoramentoDownload.coldataSolicitacaoMonitoramento        , NullAsDBNull(Entidade.DataSolicitacaoMonitoramento    ))
                         ,Funcoes.CriaParametro( tbMonitoramentoDownload.coldadosDMP                            , NullAsDBNull(Entidade.DadosDMP                        ))
                         ,Funcoes.CriaParametro( tbMonitoramentoDownload.colassinatura                          , NullAsDBNull(Entidade.Assinatura                      ))
                         ,Funcoes.CriaParametro( tbMonitoramentoDownload.colloja                                , NullAsDBNull(Entidade.Loja                            ))
                         ,Funcoes.CriaParametro( tbMonitoramentoDownload.colversaoVerificadaPelaCloud           , NullAsDBNull(Entidade.VersaoVerificadaPelaCloud       ))
                         ,Funcoes.CriaParametro( tbMonitoramentoDownload.colenderecoBalancaLoja                 , NullAsDBNull(Entidade.EnderecoBalancaLoja             ))
                         ,Funcoes.CriaParametro( tbMonitoramentoDownload.colrequisicaoMsg                       , NullAsDBNull(Entidade.RequisicaoMsg                   ))
                         ,Funcoes.CriaParametro( tbMonitoramentoDownload.colstatusCloud                         , NullAsDBNull(Entidade.StatusCloud                     ))
                         ,Funcoes.CriaParametro( tbMonitoramentoDownload.coldmpRelevante                        , NullAsDBNull(Entidade.DMPrelevante                    ))


                    };
        }

        /// <summary>
        /// Método que retorna a entidade (de transferência) a partir de um registro específico.
        /// </summary>
        internal MonitoramentoDownloadTO MapEntity(DataRow row)
        {
            // Codigo and Sequencial both come from the code column, one as text and one through
            // Convert.ToInt32, so that column must hold a number. dataUltimaVerificacao and
            // produto go through Convert directly and must be non-null. The int? fields cast the
            // result of DBNullAsNull, so their columns must hold integer values or DBNull.
            MonitoramentoDownloadTO entidade = new MonitoramentoDownloadTO()
            {
                Codigo = row[SQLObj.CampoCodigoTabela].ToString(),
                DataUltimaVefificacao = Convert.ToDateTime(row[tbMonitoramentoDownload.coldataUltimaVerificacao]),
                Produto = (EnumProdutoTALNEVAN)Convert.ToInt32(row[tbMonitoramentoDownload.colproduto]),
                Sequencial = Convert.ToInt32(row[SQLObj.CampoCodigoTabela]),
                UltimaVersaoDownload = row[tbMonitoramentoDownload.colultimaVersaoDownload].ToString(),
                TipoMonitoramento = (int?)Metodos.DBNullAsNull(row[tbMonitoramentoDownload.coltipoMonitoramento]),
                StatusMonitoramento = (int?)Metodos.DBNullAsNull(row[tbMonitoramentoDownload.colstatusMonitoramento]),
                DataSolicitacaoMonitoramento = Metodos.DBNullAsDateTimeNullable(row[tbMonitoramentoDownload.coldataSolicitacaoMonitoramento]),
                DadosDMP = Metodos.DBNullAsString(row[tbMonitoramentoDownload.coldadosDMP]),
                Assinatura = (int?)Metodos.DBNullAsNull(row[tbMonitoramentoDownload.colassinatura]),
                Loja = (int?)Metodos.DBNullAsNull(row[tbMonitoramentoDownload.colloja]),
                VersaoVerificadaPelaCloud = Metodos.DBNullAsString(row[tbMonitoramentoDownload.colversaoVerificadaPelaCloud]) ,
                EnderecoBalancaLoja = (int?)Metodos.DBNullAsNull(row[tbMonitoramentoDownload.colenderecoBalancaLoja]),
                RequisicaoMsg = Metodos.DBNullAsString(row[tbMonitoramentoDownload.colrequisicaoMsg]),
                StatusCloud = (int?)Metodos.DBNullAsNull(row[tbMonitoramentoDownload.colstatusCloud]),
                DMPrelevante = Metodos.DBNullAsString(row[tbMonitoramentoDownload.coldmpRelevante])

    };

            return entidade;
        }

        /// <summary>
        /// Retorna a entidade de transferência.
        /// </summary>
        protected override EBase ObtemEntidade()
        {
            // Returns the current Entidade instance itself, so changes the base makes through this
            // reference are seen in Entidade.
            return this.Entidade;
        }

        /// <summary>
        /// Operações de Inclusão/Alteração/Exclusão dos campos filhos ficam neste método.
        /// </summary>
        protected override Boolean SalvaEntidadesFilhas()
        {
            // No child entities exist for this table; the method always reports success.
            return true;
        }

        /// <summary>
        /// Campos com valores únicos no nível do banco de dados ficam neste método.
        /// </summary>
        protected override string ValidaCamposExclusivos()
        {
            // Always returns an empty message; no column is checked for duplicates here.
            string msgRepetido = string.Empty;

            return msgRepetido;
        }

        /// <summary>
        /// The row is always mapped, but Entidade is replaced only when preencherEntidadeNVS is
        /// true; in that case the returned object and Entidade are the same instance.
        /// </summary>
        public override EBase CarregaEntidade(DataRow linha, bool preencherEntidadeNVS)
        {
            MonitoramentoDownloadTO entidadeTransitaria = MapEntity(linha);
            if (preencherEntidadeNVS)
            {
                this.Entidade = entidadeTransitaria;
            }
            return entidadeTransitaria;
        }

        /// <summary>
        /// Mirrors CarregaEntidade with a new empty TO: Entidade is reset only when the flag is
        /// true.
        /// </summary>
        protected override EBase LimpaEntidade(bool preencherEntidadeNVS)
        {
            MonitoramentoDownloadTO entidadeTransitaria = new MonitoramentoDownloadTO();
            if (preencherEntidadeNVS)
            {
                this.Entidade = entidadeTransitaria;
            }
            return entidadeTransitaria;
        }

        /// <summary>
        /// Keeps three copies of the generated key in step. For example, 42 sets
        /// Entidade.Sequencial to 42 and both Entidade.Codigo and the base Codigo to "42".
        /// </summary>
        protected override void AtualizaCampoSequencial(int valorCampoSequencial)
        {
            this.Entidade.Sequencial = valorCampoSequencial;
            this.Entidade.Codigo = valorCampoSequencial.ToString();
            this.Codigo = valorCampoSequencial.ToString();
        }
        #region Variáveis Estáticas
        /// <summary>
        /// Variável estática para garantir que o procedimento de CreateTable seja chamado apenas 1 vez.
        /// A variável e o objeto lock são estáticos porque todas as instâncias compartilham estes dados
        /// gerando melhorias de desempenho(a cada instanciação de uma nova Negócio, estes comandos não precisarão ser rodados novamente).
        /// </summary>
        private static Boolean _ScriptsGeradosUmaUnicaVez = false;
        /// <summary>
        /// The lock object and the flag above are static, so one table setup is shared by every
        /// instance in the process, whatever its constructor or connection.
        /// </summary>
        private static Object _syncLockCriaScripts = new Object();
        #endregion

        #region Métodos para rodar os scripts de criação do banco de dados.
        /// <summary>
        /// Inicializa a entidade e os dados da tabela e, apenas na primeira instanciação, roda os scripts
        /// de criação e de alteração da tabela.
        /// </summary>
        private void IniciarValoresAuxiliares()
        {
            // Entidade is created before the table settings, so it is never null once any
            // constructor returns.
            this.Entidade = new MonitoramentoDownloadTO();
            this.Chave = tbMonitoramentoDownload.colCodigo;
            this.SQLObj = new tbMonitoramentoDownload();
            // The table name is taken from the SQL object assigned just before, so that assignment
            // must come first.
            this.Tabela = this.SQLObj.Nome;
            this.UtilizaConexaoMatriz = false;
                        
            // The lock keeps two threads from running the scripts at once. The flag is set only
            // after both calls return, so if CreateTable throws, the flag stays false and the next
            // instance tries again.
            lock (_syncLockCriaScripts)
            {
                if (!_ScriptsGeradosUmaUnicaVez)
                {
                    CreateTable();
                    CreateConstraints();
                    _ScriptsGeradosUmaUnicaVez = true;
                }
            }
        }

        /// <summary>
        /// Método para rodar os comandos SQL referentes a scripts de criação.
        /// </summary>
        internal void CreateTable()
        {
           
            // Runs the script text held in tbMonitoramentoDownload.AddGuid through the same
            // ExecutaComando used for deletes.
            this.ExecutaComando(tbMonitoramentoDownload.AddGuid);            
        }

        /// <summary>
        /// Método para rodar os comandos SQL referentes a scripts de alteração.
        /// </summary>
        internal void CreateConstraints()
        {
            
        }

        /// <summary>
        /// Deletes rows with statusMonitoramento 2 whose last check is on or before the cutoff,
        /// which is quantidadeDedias days before dataAtual. With 30 days the cutoff is thirty days
        /// back, and a negative count moves it forward.
        /// </summary>
        public void DeletarRegistrosAntigos(DateTime dataAtual, int quantidadeDedias)
        {
            DateTime dataAntiga = dataAtual.AddDays(-quantidadeDedias);

            // Builds a zero-padded year-month-day string, so month 3 and day 7 become "03" and
            // "07". The time of day is dropped, so SQL Server compares against midnight of the
            // cutoff day, and later rows from that same day are kept.
            String strDataAntiga = String.Concat(dataAntiga.Year.ToString("0000") , "-" , dataAntiga.Month.ToString("00") , "-" , dataAntiga.Day.ToString("00")); // este formato deve permanacer pois o Sql Server so aceita desta forma para trabalhar com datas

            // The status value 2 is written into the command as text, so only rows with that exact
            // status are removed.
            this.ExecutaComando(string.Format("DELETE FROM tbMonitoramentoDownload WHERE dataUltimaVerificacao <= '{0}' and statusMonitoramento = {1}", strDataAntiga, 2.ToString()));
        }

    }
        #endregion
}
