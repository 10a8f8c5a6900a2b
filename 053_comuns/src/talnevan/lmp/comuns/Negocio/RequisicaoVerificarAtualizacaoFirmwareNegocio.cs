using System;
using System.Data;
using Alnolor.Componentes;
using static talnevan.lmp.comuns.BD_SQL.Tabela;
using System.Data.SqlClient;
using static cloud.zalvivik.comuns.portable.Static.MetodosShared;
using talnevan.lmp.comuns;
using talnevan.lmp.comuns.TOs;

namespace talnevan.lmp.comuns.Negocio
{
    /// <summary>
    /// Camada de Negócio responsável por tratar os dados da Entidade <see cref="RequisicaoVerificacaoSoftwareTO"/>.<br/><br/>
    /// 
    /// Observacao:De uma forma bem geral, esta Camada de Negócio possui para cada coluna da Entidade de entidade em questão uma Propriedade que é possui um Set e Get 
    /// para
    /// preencher a propriedade da dll BD_SQL.Tabela.tbRequisicaoVerificarAtualizacaoFirmware.
    /// </summary>
    public class RequisicaoVerificarAtualizacaoFirmwareNegocio : CadastroBase
    {
        /// <summary>
        /// Entidade de Requisição de Verificação de Atualização de Firmware
        /// </summary>
        public RequisicaoVerificacaoSoftwareTO Entidade;

        /// <summary>
        /// Unlike the other business class, this constructor is public and runs no table scripts.
        /// Only the entity and table metadata are set up.
        /// </summary>
        public RequisicaoVerificarAtualizacaoFirmwareNegocio()
        {
            IniciarValoresAuxiliares();
        }            

        /// <summary>
        /// Construtor responsável por inicializar as propriedades principais. 
        /// </summary>
        public RequisicaoVerificarAtualizacaoFirmwareNegocio(int unidadeNegocio) : base(unidadeNegocio)
        {
            IniciarValoresAuxiliares();
        }
        

        /// <summary>
        /// Metodo sobrescrito que a partir de um dataSet segue a rigor que deve ser implementado na entidade que se deseja preencher com esse dataset
        /// </summary>
        public override void AtualizaDados(DataSet dados)
        { 
            // Guarda a primeira linha do dataset
            DataRow row = dados.Tables[0].Rows[0];

            // Converte o registro no objeto de transferência
            this.Entidade = MapEntity(row,false);


        }

        public override void LimpaCampos()
        {

            this.Entidade = new RequisicaoVerificacaoSoftwareTO();
        }

        

        /// <summary>
        /// Obtem os parametros para a operação no banco de dados (INSERT | UPDATE)
        /// </summary>
        /// <returns></returns>
        protected override SqlParameter[] ObtemParametros()
        {
            // The key is passed as-is, without NullAsDBNull. The other three columns go through
            // NullAsDBNull, which turns an unset value into DBNull.
            return new SqlParameter[]
                    {
                         Funcoes.CriaParametro(SQLObj.CampoCodigoTabela, Entidade.Codigo)
                        ,Funcoes.CriaParametro( tbRequisicaoVerificarAtualizacaoFirmware.coldata                      , NullAsDBNull(Entidade.Data                      ))
                        ,Funcoes.CriaParametro( tbRequisicaoVerificarAtualizacaoFirmware.colsolicitacaoAtendidada     , NullAsDBNull(Entidade.SolicitacaoAtendidada     ))
                        ,Funcoes.CriaParametro( tbRequisicaoVerificarAtualizacaoFirmware.colloja                      , NullAsDBNull(Entidade.Loja                      ))

                    };
        }

        /// <summary>
        /// Método que retorna a entidade (de transferência) a partir de um registro específico.
        /// </summary>
        internal RequisicaoVerificacaoSoftwareTO MapEntity(DataRow row, Boolean preencherEntidadeNVS)
            {
                      // The preencherEntidadeNVS parameter is ignored here, and all callers pass
                      // false. Each of data, solicitacaoAtendidada and loja is converted directly,
                      // so a NULL in any of them throws.
                      RequisicaoVerificacaoSoftwareTO entidade = new RequisicaoVerificacaoSoftwareTO()
                      {
                           Codigo=row[SQLObj.CampoCodigoTabela].ToString()
                          ,Data                             = Convert.ToDateTime(row[tbRequisicaoVerificarAtualizacaoFirmware.coldata                      ])
                          ,SolicitacaoAtendidada            = Convert.ToBoolean(row[tbRequisicaoVerificarAtualizacaoFirmware.colsolicitacaoAtendidada     ])
                          ,Loja                             = Convert.ToInt32(row[tbRequisicaoVerificarAtualizacaoFirmware.colloja                      ])
            
                      };

                return entidade;
            }

        /// <summary>
        /// The cutoff subtracts hours, but only its date part is used. For example, 10:00 minus 30
        /// hours gives a cutoff of the previous day's date, with every row on or before that date's
        /// midnight deleted.
        /// </summary>
        public void DeletarRegistrosAntigosRequisicoesGlobaisAtt(DateTime dataAtual, int quantidadeHoras)
        {
            DateTime dataAntiga = dataAtual.AddHours(-quantidadeHoras);

            String strDataAntiga = dataAntiga.Year.ToString("0000") + "-" + dataAntiga.Month.ToString("00") + "-" + dataAntiga.Day.ToString("00"); // este formato deve permanacer pois o Sql Server so aceita desta forma para trabalhar com datas

            // The column name is written literally in the SQL text, not taken from the table's
            // column constant.
            this.ExecutaComando(string.Format("DELETE FROM tbRequisicaoVerificarAtualizacaoFirmware WHERE  coldata  <= '{0}'", strDataAntiga));
        }



        /// <summary>
        /// Retorna a entidade de transferência.
        /// </summary>
        protected override EBase ObtemEntidade()
        {
            return this.Entidade;
        }
        
        /// <summary>
        /// Operações de Inclusão/Alteração/Exclusão dos campos filhos ficam neste método.
        /// </summary>
        protected override Boolean SalvaEntidadesFilhas()
        {
            return true;
        }

        /// <summary>
        /// Campos com valores únicos no nível do banco de dados ficam neste método.
        /// </summary>
        protected override string ValidaCamposExclusivos()
        {
            string msgRepetido = string.Empty;

            return msgRepetido;
        }

        public override EBase CarregaEntidade(DataRow linha, Boolean preencherEntidadeNVS)
        {
            // The row is always mapped. this.Entidade is replaced only when preencherEntidadeNVS
            // is true.
            RequisicaoVerificacaoSoftwareTO entidadeTransitaria = MapEntity(linha, false);
            if (preencherEntidadeNVS)
            {
                this.Entidade = entidadeTransitaria;                
            }                                                
            return entidadeTransitaria;

        }

        protected override EBase LimpaEntidade(bool preencherEntidadeNVS)
        {
            RequisicaoVerificacaoSoftwareTO entidadeTransitaria = new RequisicaoVerificacaoSoftwareTO();
            if (preencherEntidadeNVS)
            {
                this.Entidade = entidadeTransitaria;
            }
            return entidadeTransitaria;
        }

        /// <summary>
        /// Returns the first unserved request from any store, or null when there is none.
        /// </summary>
        public RequisicaoVerificacaoSoftwareTO ConsultaSolicitacaoPendente()
        {            
            DataSet query = this.ListaRegistros(this.Tabela, "where " + tbRequisicaoVerificarAtualizacaoFirmware.colsolicitacaoAtendidada + @" = 0", false);

            if (query.Tables.Count > 0 && query.Tables[0].Rows.Count > 0)
            {
                return MapEntity(query.Tables[0].Rows[0], false);
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Returns at most one unserved request for the store, even if several exist.
        /// </summary>
        public RequisicaoVerificacaoSoftwareTO ConsultaSolicitacaoPendenteLoja(int loja)
        {
            DataSet query = this.ListaRegistros(this.Tabela, "where " + tbRequisicaoVerificarAtualizacaoFirmware.colsolicitacaoAtendidada + @" = 0" + string.Format(@" AND {0} = {1} ",tbRequisicaoVerificarAtualizacaoFirmware.colloja,loja), false);

            if (query.Tables.Count > 0 && query.Tables[0].Rows.Count > 0)
            {
                return MapEntity(query.Tables[0].Rows[0], false);
            }
            else
            {
                return null;
            }
        }

        protected override void AtualizaCampoSequencial(int valorCampoSequencial)
        {
            this.Entidade.Sequencial = valorCampoSequencial;
            this.Entidade.Codigo = valorCampoSequencial.ToString();
            this.Codigo = valorCampoSequencial.ToString();
        }


        /// <summary>
        /// Marks every request of the store as served, not just one. Calling it again with the same
        /// store changes nothing further.
        /// </summary>
        public void MarcaRequisicaoComoAtendida(int loja)
        {

            this.ExecutaComando(string.Format("UPDATE {0} SET {1} = 1 WHERE {2} = {3}", this.Tabela, 
                                                                                tbRequisicaoVerificarAtualizacaoFirmware.colsolicitacaoAtendidada,
                                                                                tbRequisicaoVerificarAtualizacaoFirmware.colloja,
                                                                                loja));
        }


        #region Métodos para rodar os scripts de criação do banco de dados.

        /// <summary>
        /// Inicializa a entidade e os dados da tabela.
        /// </summary>
        private void IniciarValoresAuxiliares()
            {
                // Setting the key and table here is what lets Tabela be used in the queries and
                // the UPDATE.
                this.Entidade = new RequisicaoVerificacaoSoftwareTO();

                this.Chave = tbRequisicaoVerificarAtualizacaoFirmware.colCodigo;
                this.SQLObj = new tbRequisicaoVerificarAtualizacaoFirmware();
                this.Tabela = this.SQLObj.Nome;                                        
                this.UtilizaConexaoMatriz = false;                    
            }

            /// <summary>
            /// Método para rodar os comandos SQL referentes a scripts de alteração.
            /// </summary>
            internal void CreateIndex()
            {
                ExecutaComando(tbRequisicaoVerificarAtualizacaoFirmware.AddColumnRequisicoesGlobais);
            }

            #endregion

        }
    }
