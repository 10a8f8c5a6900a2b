/*******************************************************************************

        @DESCRICAO          Implementacao da classe de negocio para consultas das informações das Balanças

********************************************************************************

*******************************************************************************/

using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Comuns.TOs;
using System.Linq;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.Componentes.Atributos;
using Alnolor.MGV7.Comuns.InterfaceNegocio;

namespace Alnolor.MGV7.Negocio.Persistencia
{
    /// <summary>
    /// Builds balança communication requests as ConfiguracaoComunicacaoTO objects and hands each
    /// one to ConfiguracaoComunicacaoNegocio.ProcessaPedidoComunicacao. The requests cover balança
    /// state, balança details, network manager details and backup reception. Most request methods
    /// return the generated communication code through an out parameter. The caller later passes
    /// that code to RecuperaEstadoBalanca or to one of the RetornaEstadoDaComunicacaoComABalanca
    /// overloads, which read the stored per-balança records or the queue row. Every business object
    /// is created through the TransactionFacade obtained for this instance, using
    /// NumeroUnidadeNegocio. ConsultaEstadoBalanca and the List&lt;int&gt; ConsultaDetalhesBalanca
    /// first drop any balança that already has a request of the same type in the queue.
    /// </summary>
    public class ConsultaEstadoBalancaNegocio : AbstractNegocio, IConsultaEstadoBalancaNegocio
    {
        /// <summary>
        /// RecuperaEstadoBalanca is the only method that assigns this translator field, and it does
        /// so on each loop pass.
        /// </summary>
        private TraducaoAlnolor FTradutor;



        #region Construtores

        /// <summary>
        /// Construtor da classe ConsultaEstadoBalancaNegocio
        /// </summary>
        public ConsultaEstadoBalancaNegocio()
            : base()
        {
        }

        /// <summary>
        /// The unit number is passed on to the base class, and the methods below pass
        /// NumeroUnidadeNegocio to every factory call they make.
        /// </summary>
        public ConsultaEstadoBalancaNegocio(int unidadeNegocio)
            : base(unidadeNegocio)
        {
        }

        #endregion

        #region Métodos

        /// <summary>
        /// Atualiza os dados a partir de um DataSet.
        /// </summary>
        /// <param name="dados">O DataSet com os dados</param>
        public override void AtualizaDados(DataSet dados)
        {

        }
        /// <summary>
        /// Método que limpa os campos do Cadastro de ConfComBalanca.
        /// </summary>
        public override void LimpaCampos()
        {
        }

        /// <summary>
        /// Obtém um array de parâmetros de chaves de pesquisa.
        /// </summary>
        /// <returns>O array criado com os parâmetros</returns>
        protected override SqlParameter[] ObtemParametros()
        {
            // No key parameters exist for this class, so callers of this override receive null
            // rather than an empty array.
            return null;
        }

        /// <summary>
        /// Método que realiza as pesquisas por codigos informados
        /// </summary>
        public ConfiguracaoComunicacaoTO ConsultaEstadoBalanca(out int codigoConfiguracaoComunicacao, bool simultaneo, List<int> listaBalancas = null)
        {
            // Business objects are obtained from the facade for this instance instead of being
            // constructed directly, so they share whatever context the facade provides.
            TransactionFacade facade = TransactionFacade.ObtemInstancia(this);
            ConfiguracaoComunicacaoNegocio bllConfiguracaoComunicacao = facade.Fabrica<ConfiguracaoComunicacaoNegocio>(NumeroUnidadeNegocio);
            BalancaNegocio bllBalanca = facade.Fabrica<BalancaNegocio>(NumeroUnidadeNegocio);

            ConfiguracaoComunicacaoTO parametrosComunicacao = new ConfiguracaoComunicacaoTO();
            parametrosComunicacao.Tipo = TipoConfiguracaoComunicacaoEnum.RECUPERA_ESTADO_BALANCA;
            parametrosComunicacao.Agendamento = false;
            // When no list is given, every code returned by ConsultaCodigosBalancas(true) is
            // targeted and the send type becomes TODAS; a supplied list is sent as INDIVIDUAL.
            if (listaBalancas == null)
            {
                listaBalancas = bllBalanca.ConsultaCodigosBalancas(true);
                parametrosComunicacao.TipoEnvio = TipoEnvioEnum.TODAS;
            }
            else
                parametrosComunicacao.TipoEnvio = TipoEnvioEnum.INDIVIDUAL;
            // The TO holds the same list reference, not a copy, so the removals made below also
            // change ListaCodigosBalancas and, when a list was supplied, the caller's own list.
            parametrosComunicacao.ListaCodigosBalancas = listaBalancas;
            // Queued codes are collected first and removed afterwards because removing from
            // listaBalancas while the foreach is enumerating it would throw
            // InvalidOperationException.
            List<int> compara = new List<int>();
            foreach (int cod in listaBalancas)
            {
                if (bllConfiguracaoComunicacao.VerificaSeBalancaJaEstaNaFila(cod, TipoConfiguracaoComunicacaoEnum.RECUPERA_ESTADO_BALANCA))
                    compara.Add(cod);
            }
            // Example: for codes [1, 2, 3] where 2 already has a RECUPERA_ESTADO_BALANCA request
            // queued, the list becomes [1, 3] before the request is processed.
            foreach (int valor in compara)
            {
                listaBalancas.Remove(valor);
            }
            parametrosComunicacao.ListaOpcoesComunicacao = new Dictionary<TipoDadoEnum, OpcoesComunicacaoEnum>();
            parametrosComunicacao.Simultaneidade = simultaneo;

            // The TO returned by ProcessaPedidoComunicacao replaces the local one, and the code is
            // then read from that returned instance.
            parametrosComunicacao = bllConfiguracaoComunicacao.ProcessaPedidoComunicacao(parametrosComunicacao);
            // This code is the key the caller later passes to RecuperaEstadoBalanca or
            // RetornaEstadoDaComunicacaoComABalanca to read the result.
            codigoConfiguracaoComunicacao = Convert.ToInt32(parametrosComunicacao.Codigo);

            return parametrosComunicacao;
        }

        /// <summary>
        /// Colocar informações quando cria requisicao para recupeacao detalhes
        /// </summary>
        public ConfiguracaoComunicacaoTO ConsultaDetalhesBalanca(BalancaTO balancaTO, out int codigoConfiguracaoComunicacao)
        {
            TransactionFacade facade = TransactionFacade.ObtemInstancia(this);
            ConfiguracaoComunicacaoNegocio bllConfiguracaoComunicacao = facade.Fabrica<ConfiguracaoComunicacaoNegocio>(NumeroUnidadeNegocio);
            BalancaNegocio bllBalanca = facade.Fabrica<BalancaNegocio>(NumeroUnidadeNegocio);

            ConfiguracaoComunicacaoTO parametrosComunicacao = new ConfiguracaoComunicacaoTO();
            List<AbstractTO> listaCodigos = new List<AbstractTO>();

            parametrosComunicacao.Tipo = TipoConfiguracaoComunicacaoEnum.RECUPERA_DETALHES_BALANCA;
            parametrosComunicacao.TipoEnvio = TipoEnvioEnum.INDIVIDUAL;
            parametrosComunicacao.Agendamento = false;

            parametrosComunicacao.ListaCodigosBalancas = new List<int>();
            // Only the one balança in balancaTO is targeted, and its Codigo is converted to int.
            parametrosComunicacao.ListaCodigosBalancas.Add(Convert.ToInt32(balancaTO.Codigo));

            parametrosComunicacao.ListaOpcoesComunicacao = new Dictionary<TipoDadoEnum, OpcoesComunicacaoEnum>();

            parametrosComunicacao = bllConfiguracaoComunicacao.ProcessaPedidoComunicacao(parametrosComunicacao);
            codigoConfiguracaoComunicacao = Convert.ToInt32(parametrosComunicacao.Codigo);

            return parametrosComunicacao;
        }

        public ConfiguracaoComunicacaoTO ConsultaDetalhesBalanca(List<BalancaTO> balancas, out int codigoConfiguracaoComunicacao, int numeroTentativas = 5)
        {
            TransactionFacade facade = TransactionFacade.ObtemInstancia(this);
            ConfiguracaoComunicacaoNegocio bllConfiguracaoComunicacao = facade.Fabrica<ConfiguracaoComunicacaoNegocio>(NumeroUnidadeNegocio);
            BalancaNegocio bllBalanca = facade.Fabrica<BalancaNegocio>(NumeroUnidadeNegocio);

            ConfiguracaoComunicacaoTO parametrosComunicacao = new ConfiguracaoComunicacaoTO();

            parametrosComunicacao.Tipo = TipoConfiguracaoComunicacaoEnum.RECUPERA_DETALHES_BALANCA;
            parametrosComunicacao.TipoEnvio = TipoEnvioEnum.INDIVIDUAL;
            parametrosComunicacao.Agendamento = false;

            parametrosComunicacao.ListaCodigosBalancas = new List<int>();
          
            // One code is added per BalancaTO, in input order; a null list makes Select throw
            // ArgumentNullException.
            parametrosComunicacao.ListaCodigosBalancas.AddRange(balancas.Select(b => Convert.ToInt32(b.Codigo)).ToList());

            parametrosComunicacao.ListaOpcoesComunicacao = new Dictionary<TipoDadoEnum, OpcoesComunicacaoEnum>();
            // The retry count defaults to 5 unless the caller passes another value.
            parametrosComunicacao.NumeroTentativas = numeroTentativas;
            parametrosComunicacao.Simultaneidade = true; //Recupera os detalhes no modo simultaneo

            parametrosComunicacao = bllConfiguracaoComunicacao.ProcessaPedidoComunicacao(parametrosComunicacao);
            codigoConfiguracaoComunicacao = Convert.ToInt32(parametrosComunicacao.Codigo);

            return parametrosComunicacao;
        }

        /// <summary>
        /// No balança codes are sent for this request type; the network manager is identified only
        /// by the serial port number set below.
        /// </summary>
        public ConfiguracaoComunicacaoTO ConsultaDetalhesGerenciadorDeRede(int portaSerialGerencRede, out int codigoConfiguracaoComunicacao)
        {
            TransactionFacade facade = TransactionFacade.ObtemInstancia(this);
            ConfiguracaoComunicacaoNegocio bllConfiguracaoComunicacao = facade.Fabrica<ConfiguracaoComunicacaoNegocio>(NumeroUnidadeNegocio);
            BalancaNegocio bllBalanca = facade.Fabrica<BalancaNegocio>(NumeroUnidadeNegocio);

            ConfiguracaoComunicacaoTO parametrosComunicacao = new ConfiguracaoComunicacaoTO();
            List<AbstractTO> listaCodigos = new List<AbstractTO>();

            parametrosComunicacao.Tipo = TipoConfiguracaoComunicacaoEnum.RECUPERA_DETALHES_GERENCIADOR_REDE;
            parametrosComunicacao.TipoEnvio = TipoEnvioEnum.INDIVIDUAL;
            parametrosComunicacao.Agendamento = false;

            // The lists are still created empty, so ProcessaPedidoComunicacao receives empty
            // collections instead of null ones.
            parametrosComunicacao.ListaCodigosBalancas = new List<int>();
            parametrosComunicacao.ListaOpcoesComunicacao = new Dictionary<TipoDadoEnum, OpcoesComunicacaoEnum>();
            parametrosComunicacao.PortaSerialGerencRede = portaSerialGerencRede;

            parametrosComunicacao = bllConfiguracaoComunicacao.ProcessaPedidoComunicacao(parametrosComunicacao);
            codigoConfiguracaoComunicacao = Convert.ToInt32(parametrosComunicacao.Codigo);

            return parametrosComunicacao;
        }

        /// <summary>
        /// Método que solicita a recepção do backup da balança na montagem do backup do caso balança.    
        /// </summary>
        /// <param name="codigoBalanca"></param>
        public ConfiguracaoComunicacaoTO SolicitaRecepcaoBackupBalanca(int codigoBalanca, out int codigoConfiguracaoComunicacao)
        {
            // The business objects below are using declarations, so they are disposed when the
            // method exits, after ProcessaPedidoComunicacao has returned.
            TransactionFacade facade = TransactionFacade.ObtemInstancia(this);

            using ConfiguracaoComunicacaoNegocio bllConfiguracaoComunicacao = facade.Fabrica<ConfiguracaoComunicacaoNegocio>(NumeroUnidadeNegocio);
            using BalancaNegocio bllBalanca = facade.Fabrica<BalancaNegocio>(NumeroUnidadeNegocio);

            ConfiguracaoComunicacaoTO parametrosComunicacao = new ConfiguracaoComunicacaoTO();

            parametrosComunicacao.Tipo = TipoConfiguracaoComunicacaoEnum.SOLICITA_RECEPCAO_BACKUP_BALANCA;
            parametrosComunicacao.TipoEnvio = TipoEnvioEnum.INDIVIDUAL;
            parametrosComunicacao.Agendamento = false;
            // The request always targets exactly one balança, the one given by codigoBalanca.
            parametrosComunicacao.ListaCodigosBalancas = new List<int>() { codigoBalanca };
            parametrosComunicacao.ListaOpcoesComunicacao = new Dictionary<TipoDadoEnum, OpcoesComunicacaoEnum>();
            parametrosComunicacao = bllConfiguracaoComunicacao.ProcessaPedidoComunicacao(parametrosComunicacao);
            codigoConfiguracaoComunicacao = Convert.ToInt32(parametrosComunicacao.Codigo);

            return parametrosComunicacao;
        }

        /// <summary>
        /// This overload returns neither a TO nor a communication code, so the result cannot be
        /// polled through this call; it sends the request with Programa set, two tries and
        /// simultaneous mode.
        /// </summary>
        public void ConsultaDetalhesBalanca(List<int> balancas, string programa = "MGV7")
        {
            TransactionFacade facade = TransactionFacade.ObtemInstancia(this);

            using ConfiguracaoComunicacaoNegocio bllConfiguracaoComunicacao = facade.Fabrica<ConfiguracaoComunicacaoNegocio>(NumeroUnidadeNegocio);
            using BalancaNegocio bllBalanca = facade.Fabrica<BalancaNegocio>(NumeroUnidadeNegocio);

            ConfiguracaoComunicacaoTO parametrosComunicacao = new ConfiguracaoComunicacaoTO();

            parametrosComunicacao.Programa = programa;

            List<AbstractTO> listaCodigos = new List<AbstractTO>();

            List<int> comparaRemover = new List<int>();
            // The null-coalescing operator lets a null list pass through this loop without error;
            // the removal loop then has nothing to remove, and the check below sends nothing.
            foreach (int cod in balancas ?? new List<int>())
            {
                if (bllConfiguracaoComunicacao.VerificaSeBalancaJaEstaNaFila(cod, TipoConfiguracaoComunicacaoEnum.RECUPERA_DETALHES_BALANCA))
                    comparaRemover.Add(cod);
            }
            // The caller's list is modified in place, so after the call it no longer holds codes
            // that were already queued for RECUPERA_DETALHES_BALANCA.
            foreach (int valor in comparaRemover)
            {
                balancas.Remove(valor);
            }

            // If every code was already queued, or the list was null or empty, no request is
            // created.
            if (balancas != null && balancas.Count > 0)
            {
                parametrosComunicacao.Tipo = TipoConfiguracaoComunicacaoEnum.RECUPERA_DETALHES_BALANCA;
                parametrosComunicacao.TipoEnvio = TipoEnvioEnum.INDIVIDUAL;
                parametrosComunicacao.Agendamento = false;

                // Here the TO gets a copy, so later changes to the caller's list do not affect the
                // request.
                parametrosComunicacao.ListaCodigosBalancas = new List<int>(balancas);

                parametrosComunicacao.ListaOpcoesComunicacao = new Dictionary<TipoDadoEnum, OpcoesComunicacaoEnum>();
                parametrosComunicacao.Simultaneidade = true; //Recupera os detalhes no modo simultaneo
                parametrosComunicacao.NumeroTentativas = 2; 
                bllConfiguracaoComunicacao.ProcessaPedidoComunicacao(parametrosComunicacao);
            }
        }

        /// <summary>
        /// Método que realiza a recuperação do estado da(s) balança(s) a partir da configuração de comunicação gerada.
        /// </summary>
        /// <param name="codigoConfiguracaoComunicacao">Código de configuração da comunicação.</param>
        /// <returns>Lista EstadoBalancaComunicacaoTO contendo os estados das balanças.</returns>
        public List<EstadoBalancaComunicacaoTO> RecuperaEstadoBalanca(int codigoConfiguracaoComunicacao)
        {
            TransactionFacade facade = TransactionFacade.ObtemInstancia(this);

            ConfComunicacaoBalancaNegocio bllConfComunicacaoBalanca = facade.Fabrica<ConfComunicacaoBalancaNegocio>(NumeroUnidadeNegocio); ;
            BalancaNegocio bllBalanca = facade.Fabrica<BalancaNegocio>(NumeroUnidadeNegocio); ;
            List<BalancaTO> ListaBalanca = new List<BalancaTO>();
            List<ConfComunicacaoBalancaTO> ComBanBanca = new List<ConfComunicacaoBalancaTO>();
            List<EstadoBalancaComunicacaoTO> ListaEstadoBalconfEstadobalancaTO = new List<EstadoBalancaComunicacaoTO>();

            facade.Fabrica<CartaoSomNegocio>(NumeroUnidadeNegocio);


            int cont = 0;
            // Loads the per-balança communication records stored for this communication code; each
            // record names a balança and its state for this request.
            ComBanBanca = bllConfComunicacaoBalanca.selecionaConfComunicacaoBalPorCodigoComunicacao(codigoConfiguracaoComunicacao);

            // ListaBalanca is filled in the same order as ComBanBanca, which is what allows the
            // cont index below to pair each balança with its record.
            foreach (ConfComunicacaoBalancaTO item in ComBanBanca)
            {
                BalancaTO balanca = new BalancaTO();
                balanca = bllBalanca.SelecionaPorCodigo(item.CodigoBalanca, true);
                ListaBalanca.Add(balanca);
            }

            foreach (BalancaTO item in ListaBalanca)
            {
                EstadoBalancaComunicacaoTO estadoBalancaTo = new EstadoBalancaComunicacaoTO();
                var estadoBalanca = item.EstadoUltimaCom;
                FTradutor = TraducaoAlnolor.ObtemInstancia();
                estadoBalancaTo.CodigoBalanca = item.Codigo;
                estadoBalancaTo.VersaoBalanca = item.VersaoBalanca;
                // The "0000" custom format pads a numeric value to four digits; for example, 7
                // becomes "0007" and 12345 stays "12345".
                estadoBalancaTo.NCargaBalanca = string.Format("{0:0000}", item.NumeroCargaBalanca);
                estadoBalancaTo.NCargaPrograma = string.Format("{0:0000}", item.NumeroCargaPrograma);
                // EstadoBalanca holds the balança's last-communication state as integer text,
                // while Status below comes from this request's record.
                estadoBalancaTo.EstadoBalanca = Convert.ToInt32(item.EstadoUltimaCom).ToString();
                // The state code from the communication record at the same position is mapped to a
                // translation tag ID, which TraduzTagCache turns into the displayed status text.
                var ID = (int)LeitorAtributo.RecuperaTraducaoTagAttribute(ComBanBanca[cont].CodigoEstadoBalanca);
                estadoBalancaTo.Status = TraducaoAlnolor.TraduzTagCache(ID);
                ListaEstadoBalconfEstadobalancaTO.Add(estadoBalancaTo);

                cont++;
            }

            return ListaEstadoBalconfEstadobalancaTO;
        }
        
        /// <summary>
        /// This overload reports the state of one balança within one request; the overload below
        /// reports the state of the whole queued request.
        /// </summary>
        public EstadoComunicacaoBalancaEnum RetornaEstadoDaComunicacaoComABalanca(int codigoConfiguracaoComunicacao, int codigoBalanca)
        {
            // WITH (NOLOCK) reads without taking shared locks, so the query can see rows that have
            // not yet been committed.
            string strSql = @"select  cco_codigo, tbCfgComunicacaoBal.ecb_codigo, ecb_descricao 
                                    from tbCfgComunicacaoBal with (nolock)
                                    inner join tbEstadoComunicacaoBal WITH (NOLOCK) on tbEstadoComunicacaoBal.ecb_codigo = tbCfgComunicacaoBal.ecb_codigo
                                    where cco_codigo = {0} and bal_codigo = {1}";

            // Both codes are integers formatted directly into the SQL text; for example, 10 and 3
            // produce "where cco_codigo = 10 and bal_codigo = 3".
            strSql = string.Format(strSql, codigoConfiguracaoComunicacao, codigoBalanca);

            DataSet dsEstado = Seleciona(strSql, null, true);

            // Only the first row is used. When no row is found, the method returns FALHA, so a
            // missing record cannot be told apart from a failed one.
            if (dsEstado.Tables.Count > 0 && dsEstado.Tables[0].Rows.Count > 0)
            {
                // The query returns the column as ecb_codigo, and the uppercase lookup still finds
                // it because DataTable column names are matched without regard to case when there
                // is no exact match.
                return (EstadoComunicacaoBalancaEnum)Convert.ToInt32(dsEstado.Tables[0].Rows[0]["ECB_CODIGO"]);
            }

            return EstadoComunicacaoBalancaEnum.FALHA;
        }
        
        /// <summary>
        /// Método usado para retornar o estado da comunicação que está na fila, com base em seu código de identificação (comuCodigo) 
        /// </summary>
        /// <param name="codigoConfiguracaoComunicacao"></param>
        public EstadoComunicacaoEnum RetornaEstadoDaComunicacaoComABalanca(int codigoConfiguracaoComunicacao)
        {
            // Reads the state of the queue entry for this communication code instead of any
            // per-balança state.
            string strSql = @"select ECO_CODIGO from tbFilaComunicacao with (nolock) where cco_codigo = {0}";

            strSql = string.Format(strSql, codigoConfiguracaoComunicacao);

            DataSet dsEstado = Seleciona(strSql, null, true);

            if (dsEstado.Tables.Count > 0 && dsEstado.Tables[0].Rows.Count > 0)
            {
                // As in the overload above, only the first row's ECO_CODIGO is used, cast to
                // EstadoComunicacaoEnum.
                return (EstadoComunicacaoEnum)Convert.ToInt32(dsEstado.Tables[0].Rows[0]["ECO_CODIGO"]);
            }

            // FALHA is also the result when the queue has no row for this code.
            return EstadoComunicacaoEnum.FALHA;
        }
        #endregion
    }
}
