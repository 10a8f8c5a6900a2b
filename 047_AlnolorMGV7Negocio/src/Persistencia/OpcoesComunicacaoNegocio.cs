/*
 * Stores and loads, for one communication configuration code, which send option applies to each
 * data type, and builds default option sets for scale loads. SalvaOpcoes replaces a
 * configuration's rows by deleting them all and then saving one row per dictionary entry through
 * the inherited Salva, which reads the current property values via ObtemParametros.
 * CarregaOpcoesComunicacaoAtual reads rows from the database or from a supplied table and returns
 * a type-to-option dictionary. It then drops types whose system registry is disabled.
 * CarregaOpcoesComunicacaoConfiguracao and CarregaOpcoesComunicacaoCargaAutomatica build
 * dictionaries from the application configuration instead, starting from the types that
 * ObtemTipodeDadosParaTransmissao marks as transmittable.
 */
#region [ Diretivas ]
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using Alnolor.MGV7.Comuns;
using Alnolor.MGV7.Comuns.Atributos;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.InterfaceNegocio;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;
#endregion

namespace Alnolor.MGV7.Negocio.Persistencia
{
    /// <summary>
    /// One instance holds a single row's values in its properties, and the same instance is reused
    /// for every row written by SalvaOpcoes.
    /// </summary>
    public class OpcoesComunicacaoNegocio : AbstractNegocio, IOpcoesComunicacaoNegocio
    {
        #region Variáveis Locais
        /// <summary>
        /// Backing fields for the three row columns other than Codigo; ObtemParametros and
        /// CarregaValoresDataRow read and write them through the properties.
        /// </summary>
        private TipoDadoEnum FTipoDado;
        private OpcoesComunicacaoEnum FValor;
        private Int32 FCodConfComunicacao;
        #endregion

        #region Propriedades
        public TipoDadoEnum TipoDado
        {
            get { return FTipoDado; }
            set { FTipoDado = value; }
        }

        public OpcoesComunicacaoEnum Valor
        {
            get { return FValor; }
            set { FValor = value; }
        }

        public Int32 CodConfComunicacao
        {
            get { return FCodConfComunicacao; }
            set { FCodConfComunicacao = value; }
        }

        #endregion

        #region Metodos

        private void ConstroiClasse()
        {
            // Tabela also names the table that ExportaCfgAgendamento adds to the caller's DataSet.
            Tabela = "tbOpcoesComunicacao";
            Chave = "OPC_CODIGO";
        } 
        #endregion

        #region Construtores
        public OpcoesComunicacaoNegocio()
            : base()
        {
            // Both constructors end here, so Tabela and Chave are set whichever base constructor
            // runs.
            ConstroiClasse();
        }

        public OpcoesComunicacaoNegocio(int unidadeNegocio) : base(unidadeNegocio)
        {
            ConstroiClasse();
        }
        #endregion

        #region Métodos Principais

        public override void AtualizaDados(DataSet dados)
        {
            // Only the first row of the first table is loaded and any further rows are ignored;
            // the DataSet must contain at least one table, or Tables[0] throws.
            if (dados.Tables[0].Rows.Count > 0)
            {
                DataRow drAtual = dados.Tables[0].Rows[0];
                CarregaValoresDataRow(drAtual);
            }
            else
                LimpaCampos();

            // Raised on both paths, after either loading a row or clearing the fields.
            ChamaEventoDadoAtualizado();
        }
        
        /// <summary>
        /// Salva a configuração de uma comunicação
        /// </summary>
        /// <param name="listaOpcoesComunicacao">Opções de comunicação para a configuração</param>
        /// <param name="codConfComunicacao">Código da configuração da comunicação</param>
        /// <returns>Verdade se salvar corretamente, falso se der erro</returns>
        public bool SalvaOpcoes(Dictionary<TipoDadoEnum, OpcoesComunicacaoEnum> listaOpcoesComunicacao,
                                Int32 codConfComunicacao)
        {

            // Assigned before the delete so that ObtemParametros, called inside
            // ExcluirPorCodigoConfComunicacao, carries this configuration code.
            CodConfComunicacao = codConfComunicacao;
            // Deleting first makes the save a full replacement: any data type left out of the
            // dictionary has no row afterwards. With an empty dictionary, all rows for the code
            // are removed and the method returns true.
            ExcluirPorCodigoConfComunicacao(codConfComunicacao);

            foreach (KeyValuePair<TipoDadoEnum,OpcoesComunicacaoEnum> item in listaOpcoesComunicacao)
            {
                // Set again on every pass, so each entry goes through Salva with the flag raised,
                // whatever state the previous save left behind.
                NovoRegistro = true;

                TipoDado = item.Key;
                Valor = item.Value;
                CodConfComunicacao = codConfComunicacao;
                
                // The method stops at the first entry that fails to save and returns false;
                // entries after it are not written, and the earlier delete and inserts stay as
                // they are.
                if (!Salva())
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Carrega a lista de itens do banco de dados para o sistema
        /// </summary>
        /// <param name="drAtual">Linha atual do Banco de dados</param>
        public void CarregaValoresDataRow(DataRow drAtual)
        {
            // Each column must hold a non-null value. Convert.ToInt32 throws on DBNull, and the
            // casts accept any integer, even one without a named enum member.
            Codigo = drAtual["OPC_CODIGO"].ToString();
            TipoDado = (TipoDadoEnum)Convert.ToInt32(drAtual["TPD_CODIGO"]);
            Valor = (OpcoesComunicacaoEnum)Convert.ToInt32(drAtual["OPC_VALOR"]);
            CodConfComunicacao = Convert.ToInt32(drAtual["CCO_CODIGO"]);
        }

        /// <summary>
        /// Limpa os Campos
        /// </summary>
        public override void LimpaCampos()
        {
            Codigo = string.Empty;
            // Clearing sets Valor to NaoEnviar, so an empty record reads as "do not send".
            Valor = OpcoesComunicacaoEnum.NaoEnviar;
            CodConfComunicacao = 0;

            ChamaEventoCadastroVazio();
        }
        #endregion

        /// <summary>
        /// Obtem os parametros para ser utilizado na base de dados
        /// </summary>
        /// <returns>Parametros de acordo com as propriedades da classe</returns>
        protected override SqlParameter[] ObtemParametros()
        {
            // These parameters reflect the properties at call time. The same four-parameter set is
            // used for inserts through the base class and for the delete by configuration code.
            return new[] {
                            new SqlParameter("@OPC_CODIGO", Codigo),
                            new SqlParameter("@TPD_CODIGO", TipoDado),
                            new SqlParameter("@OPC_VALOR", Valor),
                            new SqlParameter("@CCO_CODIGO", CodConfComunicacao),
                        };
        }

        /// <summary>
        /// Carrega as configurações de opcoes de comunicação correspondente com a configuração atual da comunicação
        /// </summary>
        /// <param name="codigoConfComunicacao">Codigo da configuração da comunicação atual</param>
        /// <param name="tabela">Tabela DataTable que possui a lista de registros do cadastro de OpcaoDaComunicacao para não precisar ir no banco</param>
        /// <returns>Dicionário de opcoes de comunicação</returns>
        public Dictionary<TipoDadoEnum, OpcoesComunicacaoEnum> CarregaOpcoesComunicacaoAtual(Int32 codigoConfComunicacao, DataTable tabela = null)
        {
            DataSet ds;
            // A supplied table avoids the database query, but its rows are still filtered by
            // CCO_CODIGO below. A table holding several configurations therefore yields only the
            // requested one.
            if (tabela == null)
            {
                var parametros = new[] { new SqlParameter("@CCO_CODIGO", codigoConfComunicacao) };
                ds = Seleciona("carregaOpcoesComunicacaoAtual", parametros);
            }
            else
            {
                ds = new DataSet();
                // Merge copies the table into a fresh DataSet, so the rest of the method reads
                // ds.Tables[0] the same way on both paths.
                ds.Merge(tabela);
            }

            var listaOpcoesComunicacoao = new Dictionary<TipoDadoEnum, OpcoesComunicacaoEnum>();
            // With no table or no rows, the dictionary stays empty but still goes through the
            // feature filtering below, which only removes keys.
            if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    //Filtra por CodigoConfiguração
                    if (Convert.ToInt32(dr["CCO_CODIGO"]) == codigoConfComunicacao)
                    {
                        var valido = true;
                        
                        var tipoDado = (TipoDadoEnum)Convert.ToInt32(dr["TPD_CODIGO"]);

                        //na configurado o GW_AcumuladosViaRecepcaoTransacao não pode deixar mandar o tipo 28 ("Dados cumulativos - Transação")
                        if (tipoDado == TipoDadoEnum.DadosCumulativoTransacao && MgvIni.GW_AcumuladosViaRecepcaoTransacao)
                            valido = false;

                        if (valido)
                        {
                            // carrega
                            var opcao = new OpcoesComunicacaoTO
                            {
                                TipoDado = tipoDado,
                                Valor = (OpcoesComunicacaoEnum)Convert.ToInt32(dr["OPC_VALOR"])
                            };

                            // When a data type appears in more than one matching row, the first
                            // row wins and later ones are skipped instead of throwing on a
                            // duplicate key.
                            if (!listaOpcoesComunicacoao.ContainsKey(opcao.TipoDado))
                                listaOpcoesComunicacoao.Add(opcao.TipoDado, opcao.Valor);
                        }
                    }
                }
            }

            // Verificando se existe cadastro de produto no sistema. Se não existir, produto não pode ser carregado nem transmitido para as balanças.
            using (FuncionalidadesSistemaNegocio cadastrosSistemaNegocio = new FuncionalidadesSistemaNegocio(InformacoesMGV.CodigoLojaTabelasGerenciamento()))
            {
                // The indexer lookups below need every listed CadastrosSistemaEnum key to be
                // present in this dictionary, or they throw KeyNotFoundException.
                // Dictionary.Remove on an absent data type does nothing.
                var dicFuncionalidadesSistema = cadastrosSistemaNegocio.DicionarioDeCadastrosDoSistema();

                if (!dicFuncionalidadesSistema[CadastrosSistemaEnum.Produto])
                {
                    listaOpcoesComunicacoao.Remove(TipoDadoEnum.Produto);
                }

                if (!dicFuncionalidadesSistema[CadastrosSistemaEnum.InformacoesCargaKilo])
                {
                    listaOpcoesComunicacoao.Remove(TipoDadoEnum.InformacoesCargaKilo);
                }
                
                if (!dicFuncionalidadesSistema[CadastrosSistemaEnum.InformacoesCargaEstoque])
                {
                    listaOpcoesComunicacoao.Remove(TipoDadoEnum.InformacoesCargaEstoque);
                }
        
                if (!dicFuncionalidadesSistema[CadastrosSistemaEnum.Merchandising])
                {
                    listaOpcoesComunicacoao.Remove(TipoDadoEnum.Merchandising);
                }

                if (!dicFuncionalidadesSistema[CadastrosSistemaEnum.Setor])
                {
                    listaOpcoesComunicacoao.Remove(TipoDadoEnum.Setor);
                }

                if (!dicFuncionalidadesSistema[CadastrosSistemaEnum.Manuseio])
                {
                    listaOpcoesComunicacoao.Remove(TipoDadoEnum.Manuseio);
                }

                if (!dicFuncionalidadesSistema[CadastrosSistemaEnum.RegistroCFOP])
                {
                    listaOpcoesComunicacoao.Remove(TipoDadoEnum.RegistroCFOP);
                }
                
                if (!dicFuncionalidadesSistema[CadastrosSistemaEnum.MerchDisplay])
                {
                    listaOpcoesComunicacoao.Remove(TipoDadoEnum.MerchDisplay);
                }

                // Some feature keys guard data types with different names, such as ProdutoPortaria
                // guarding ImagemProduto; keep these pairs matched when adding cases.
                if (!dicFuncionalidadesSistema[CadastrosSistemaEnum.ProdutoPortaria])
                {
                    listaOpcoesComunicacoao.Remove(TipoDadoEnum.ImagemProduto);
                }

                if (!dicFuncionalidadesSistema[CadastrosSistemaEnum.ProdutoCupom])
                {
                    listaOpcoesComunicacoao.Remove(TipoDadoEnum.TipoDadoProdutoCupom);
                }

                if (!dicFuncionalidadesSistema[CadastrosSistemaEnum.ProdutoCoresEtiqueta])
                {
                    listaOpcoesComunicacoao.Remove(TipoDadoEnum.CorProdutoEtiqueta);
                }

                if (!dicFuncionalidadesSistema[CadastrosSistemaEnum.IntensidadesMedicao])
                {
                    listaOpcoesComunicacoao.Remove(TipoDadoEnum.IntensidadeMedicao);
                }

                if (!dicFuncionalidadesSistema[CadastrosSistemaEnum.Coberturas])
                {
                    listaOpcoesComunicacoao.Remove(TipoDadoEnum.Coberturas);
                }

                if (!dicFuncionalidadesSistema[CadastrosSistemaEnum.MerchCondicional])
                {
                    listaOpcoesComunicacoao.Remove(TipoDadoEnum.MerchCondicional);
                }

                if (!dicFuncionalidadesSistema[CadastrosSistemaEnum.TabelasMemoria])
                {
                    listaOpcoesComunicacoao.Remove(TipoDadoEnum.TabelasMemoria);
                }

                if (!dicFuncionalidadesSistema[CadastrosSistemaEnum.Balcao])
                {
                    listaOpcoesComunicacoao.Remove(TipoDadoEnum.Balcao);
                }
            }

            return listaOpcoesComunicacoao;
        }

        /// <summary>
        /// Derives one option for every transmittable type from CargaRemotaBalanca. For example,
        /// Bloqueada gives CargaCompleta, SoAlterados gives SoAlterados, and any other value gives
        /// NaoEnviar.
        /// </summary>
        public Dictionary<TipoDadoEnum, OpcoesComunicacaoEnum> CarregaOpcoesComunicacaoConfiguracao()
        {
            var configuracaoAplicacaoNegocio = new ConfiguracaoAplicacaoNegocio(NumeroUnidadeNegocio);
            configuracaoAplicacaoNegocio.Link(this);
            configuracaoAplicacaoNegocio.CarregaConfiguracaoAtual();

            var opcao = OpcoesComunicacaoEnum.NaoEnviar;
             
            if (configuracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.CargaRemotaBalanca == TipoCargaRemotaEnum.Bloqueada)
            {
                opcao = OpcoesComunicacaoEnum.CargaCompleta;
            }
            else if (configuracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.CargaRemotaBalanca == TipoCargaRemotaEnum.SoAlterados)
            {
                opcao = OpcoesComunicacaoEnum.SoAlterados;
            }
            // Disposed once CargaRemotaBalanca has been read, since only the computed option is
            // used from here on.
            configuracaoAplicacaoNegocio.Dispose();

            var opcoes = new Dictionary<TipoDadoEnum, OpcoesComunicacaoEnum>();
            foreach (var tipos in ObtemTipodeDadosParaTransmissao())
            {
                var valor = (int)tipos;
                opcoes.Add((TipoDadoEnum)valor, opcao);
            }

            // Covers both SoAlterados and NaoEnviar. Example: with SoAlterados, every
            // transmittable type is SoAlterados, Configuracao is CargaCompleta or NaoEnviar
            // according to the ini flag, and the six types below become NaoEnviar. The indexer
            // assignment adds these keys even when they are not transmittable.
            if (opcao != OpcoesComunicacaoEnum.CargaCompleta)
            {
                if (MgvIni.Controle_EnviaConfiguracaoNaCargaDeAlterados)
                {
                    opcoes[TipoDadoEnum.Configuracao] = OpcoesComunicacaoEnum.CargaCompleta;
                }
                else
                {
                    opcoes[TipoDadoEnum.Configuracao] = OpcoesComunicacaoEnum.NaoEnviar;
                }

                opcoes[TipoDadoEnum.Balcao] = OpcoesComunicacaoEnum.NaoEnviar;
                opcoes[TipoDadoEnum.Coberturas] = OpcoesComunicacaoEnum.NaoEnviar;
                opcoes[TipoDadoEnum.TabelasMemoria] = OpcoesComunicacaoEnum.NaoEnviar;
                opcoes[TipoDadoEnum.MerchCondicional] = OpcoesComunicacaoEnum.NaoEnviar;
                opcoes[TipoDadoEnum.MerchConcessao] = OpcoesComunicacaoEnum.NaoEnviar;
                opcoes[TipoDadoEnum.MerchDisplay] = OpcoesComunicacaoEnum.NaoEnviar;
            }

            return opcoes;
        }

        /// <summary>
        /// Obtem as configurações default de opcoes de comunicação para ser utilizado na carga automatica
        /// </summary>
        /// <returns>Dicionario de configurações de comunicação</returns>
        public Dictionary<TipoDadoEnum, OpcoesComunicacaoEnum> CarregaOpcoesComunicacaoCargaAutomatica(bool forcarCargaCompleta, bool cargaAnteriorMesmoNCarga)
        {
            // A repeated load with Controle_TipoCargaAutomaticaRepetida equal to 1 is always
            // promoted to a full load; the non-manual branch below makes the same check again.
            if (cargaAnteriorMesmoNCarga && MgvIni.Controle_TipoCargaAutomaticaRepetida == 1)
                forcarCargaCompleta = true;

            using (var configuracaoAplicacaoNegocio = new ConfiguracaoAplicacaoNegocio(NumeroUnidadeNegocio))
            {
                configuracaoAplicacaoNegocio.Link(this);
                configuracaoAplicacaoNegocio.CarregaConfiguracaoAtual();

                var dicRetorno = new Dictionary<TipoDadoEnum, OpcoesComunicacaoEnum>();

                // In manual mode, the result starts from the per-type list stored in the
                // configuration, and forcarCargaCompleta is not read at all.
                if (configuracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.TipoTxCargaAutomatica == TipoCargaAutomaticaEnum.Manual)
                {
                    dicRetorno = configuracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.ListaCargaAutomaticaManual;

                    if (cargaAnteriorMesmoNCarga)
                    {
                        // Setting 1 on a repeated load turns every transmittable type into a full
                        // load, overwriting or adding entries in the manual list.
                        if (MgvIni.Controle_TipoCargaAutomaticaRepetida == 1)
                        {
                            foreach (TipoDadoEnum tipo in ObtemTipodeDadosParaTransmissao())
                            {
                                var valor = (int)tipo;
                                dicRetorno[(TipoDadoEnum)valor] = OpcoesComunicacaoEnum.CargaCompleta;
                            }

                        }
                        else if (MgvIni.Controle_TipoCargaAutomaticaRepetida == 2)
                        {
                            // Setting 2 on a repeated load changes only Eventos, adding it to the
                            // manual list if it was absent.
                            if (dicRetorno.ContainsKey(TipoDadoEnum.Eventos))
                            {
                                dicRetorno[TipoDadoEnum.Eventos] = OpcoesComunicacaoEnum.CargaCompleta;
                            }
                            else
                            {
                                dicRetorno.Add(TipoDadoEnum.Eventos, OpcoesComunicacaoEnum.CargaCompleta);
                            }
                        }
                    }
                }
                else
                {
                    // Full load is the default for every non-manual mode. Only Dinamica without a
                    // forced full load drops to SoAlterados. For example, Dinamica with
                    // forcarCargaCompleta false and no repeated load gives SoAlterados.
                    var opcao = OpcoesComunicacaoEnum.CargaCompleta;
                    if (cargaAnteriorMesmoNCarga && MgvIni.Controle_TipoCargaAutomaticaRepetida == 1)
                        forcarCargaCompleta = true;

                    if (configuracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.TipoTxCargaAutomatica == TipoCargaAutomaticaEnum.Dinamica && !forcarCargaCompleta)
                    {
                        opcao = OpcoesComunicacaoEnum.SoAlterados;
                    }

                    foreach (var tipo in ObtemTipodeDadosParaTransmissao())
                    {
                        var valor = (int)tipo;
                        // Add works here because dicRetorno is new in this branch and each
                        // transmittable type is visited once.
                        dicRetorno.Add((TipoDadoEnum)valor, opcao);
                    }

                    // The same partial-load overrides as in CarregaOpcoesComunicacaoConfiguracao.
                    // Configuracao follows the ini flag, and the six listed types are never sent
                    // on an incremental load.
                    if (opcao != OpcoesComunicacaoEnum.CargaCompleta)
                    {
                        if (MgvIni.Controle_EnviaConfiguracaoNaCargaDeAlterados)
                        {
                            dicRetorno[TipoDadoEnum.Configuracao] = OpcoesComunicacaoEnum.CargaCompleta;
                        }
                        else
                        {
                            dicRetorno[TipoDadoEnum.Configuracao] = OpcoesComunicacaoEnum.NaoEnviar;
                        }

                        dicRetorno[TipoDadoEnum.Balcao] = OpcoesComunicacaoEnum.NaoEnviar;
                        dicRetorno[TipoDadoEnum.Coberturas] = OpcoesComunicacaoEnum.NaoEnviar;
                        dicRetorno[TipoDadoEnum.TabelasMemoria] = OpcoesComunicacaoEnum.NaoEnviar;
                        dicRetorno[TipoDadoEnum.MerchCondicional] = OpcoesComunicacaoEnum.NaoEnviar;
                        dicRetorno[TipoDadoEnum.MerchConcessao] = OpcoesComunicacaoEnum.NaoEnviar;
                        dicRetorno[TipoDadoEnum.MerchDisplay] = OpcoesComunicacaoEnum.NaoEnviar;

                        // Under setting 2, a repeated incremental load still sends Eventos in
                        // full, while every other type keeps its option.
                        if (MgvIni.Controle_TipoCargaAutomaticaRepetida == 2 && cargaAnteriorMesmoNCarga)
                        {
                            if (dicRetorno.ContainsKey(TipoDadoEnum.Eventos))
                            {
                                dicRetorno[TipoDadoEnum.Eventos] = OpcoesComunicacaoEnum.CargaCompleta;
                            }
                            else
                            {
                                dicRetorno.Add(TipoDadoEnum.Eventos, OpcoesComunicacaoEnum.CargaCompleta);
                            }
                        }
                    }
                }

                return dicRetorno;
            }
        }

        /// <summary>
        /// Walks every TipoDadoEnum value in the order Enum.GetValues returns them, sorted by
        /// underlying value. It keeps only those for which RecuperaOpcaoTransmissaoAttribute
        /// returns true, so a new type is included only after it gets that attribute.
        /// </summary>
        public List<TipoDadoEnum> ObtemTipodeDadosParaTransmissao()
        {
            var tiposDadosT = new List<TipoDadoEnum>();
            foreach (TipoDadoEnum tipoDado in Enum.GetValues(typeof(TipoDadoEnum)))
            {
                if (LeitorAtributoMGV.RecuperaOpcaoTransmissaoAttribute(tipoDado))
                    tiposDadosT.Add(tipoDado);
            }
            return tiposDadosT;
        }

        public void ExcluirPorCodigoConfComunicacao(Int32 codigoConfiguracao)
        {
            // Only the configuration code matters to the caller, but ObtemParametros sends all
            // four current properties along with it.
            CodConfComunicacao = codigoConfiguracao;
            Executa("excluirPorCodigoConfComunicacao", ObtemParametros(), false);
        }

        public void ExportaCfgAgendamento(DataSet ds)
        {
            var table = Seleciona("consultaDadosParaExportarNoWizard", null);

            // DataTableCollection.Add creates a table named after Tabela and then merges the
            // query's first result table into it. It throws if the caller's DataSet already has a
            // table with that name.
            ds.Tables.Add(Tabela).Merge(table.Tables[0]);
        }

        /// <summary>
        /// Seleciona uma lista de opcoesComunicacaoTO para uma configuração da comunicação
        /// </summary>
        /// <param name="valorDaOpcaoDeComunicacao">valor da opcao</param>
        /// <param name="numeroUnidadeDeNegocio">numero da unidade de negocio</param>
        /// <returns>IEnumerable de opcoesComuniacaoTO</returns>
        public static IEnumerable<OpcoesComunicacaoTO> SelecionaTosPorConfiguracaoDaComunicaco(int valorDaOpcaoDeComunicacao, int numeroUnidadeDeNegocio)
        {
            // The static overload creates and disposes its own instance for the given business
            // unit. The returned sequence stays usable afterwards because MontaTos builds a
            // complete List before returning.
            IEnumerable<OpcoesComunicacaoTO> retorno = null;
            using (var negocio = new OpcoesComunicacaoNegocio(numeroUnidadeDeNegocio))
            {
                retorno = negocio.SelecionaTosPorConfiguracaoDaComunicaco(valorDaOpcaoDeComunicacao);
            }
            return retorno;
        }

        /// <summary>
        /// Seleciona uma lista de opcoesComunicacaoTO para uma configuração da comunicação
        /// </summary>
        /// <param name="valorDaOpcaoDeComunicacao">O codigo da configuração de comunicação</param>
        /// <returns></returns>
        private IEnumerable<OpcoesComunicacaoTO> SelecionaTosPorConfiguracaoDaComunicaco(int valorDaOpcaoDeComunicacao)
        {
            var parametros = new[] { new SqlParameter("@CCO_CODIGO", valorDaOpcaoDeComunicacao) };
            // The parameter value is passed as @CCO_CODIGO, so callers must supply a configuration
            // code despite the parameter's name.
            var ds = SelecionaPorListaParametros("consultaOpcoesComunicacaoDetalhe", parametros);
            return MontaTos(ds);
        }

        /// <summary>
        /// Monta uma lista de opcoesComunicacaoTO para uma configuração da comunicação
        /// </summary>
        /// <param name="ds">O DataSet da consulta</param>
        /// <returns></returns>
        private IEnumerable<OpcoesComunicacaoTO> MontaTos(DataSet ds)
        {
            var lista = new List<OpcoesComunicacaoTO>();
            // Never returns null: with no tables or no rows, the result is an empty list.
            if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    lista.Add(MontaTo(dr));
                }
            }
            return lista;
        }

        /// <summary>
        /// Monta uma opcoesComunicacaoTO para um registro do datarow
        /// </summary>
        /// <param name="dr">O DataRow da consulta</param>
        /// <returns></returns>
        private OpcoesComunicacaoTO MontaTo(DataRow dr)
        {
            // Uses the same column mapping as CarregaValoresDataRow, but fills a new TO and leaves
            // this instance's properties unchanged.
            var to = new OpcoesComunicacaoTO
            {
                Codigo = dr["OPC_CODIGO"].ToString(),
                TipoDado = (TipoDadoEnum)Convert.ToInt32(dr["TPD_CODIGO"]),
                Valor = (OpcoesComunicacaoEnum)Convert.ToInt32(dr["OPC_VALOR"]),
                CodConfComunicacao = Convert.ToInt32(dr["CCO_CODIGO"])
            };
            return to;
        }

    }
}
