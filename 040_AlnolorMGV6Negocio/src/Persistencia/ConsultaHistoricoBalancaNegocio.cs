/*
 * Builds history views of the scale communication queue for screens and for the import/export
 * return entities. ConsultaHistorico picks one of three queue queries, caps the result at a
 * maximum count and joins each queue entry with its communication configuration. ObtemComunicacoes
 * reuses it with a list of states and a cap of 10, then attaches per-scale details to each entry.
 * The remaining public methods map enum values or state codes to translated text and return an
 * empty string for unmapped values.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Alnolor.MGV6.Comuns.EntidadesImportacao;
using Alnolor.MGV6.Comuns.Enums;
using Alnolor.MGV6.Comuns.TOs;
using Alnolor.MGV6.Comuns.Utils;
using Alnolor.Componentes.Atributos;

namespace Alnolor.MGV6.Negocio.Persistencia
{
    public class ConsultaHistoricoBalancaNegocio : AbstractNegocio
    {
        /// <summary>
        /// Translator instance taken at construction and used by the two enum-to-text methods.
        /// </summary>
        private TraducaoAlnolor FTradutor;

        private void ConstroiClasse()
        {
            FTradutor = TraducaoAlnolor.ObtemInstancia();
        }

        public ConsultaHistoricoBalancaNegocio(int numeroUnidade)
            : base(numeroUnidade)
        {
            ConstroiClasse();
        }

        public ConsultaHistoricoBalancaNegocio() : base()
        {
            ConstroiClasse();
        }

        /// <summary>
        /// The class only runs queries, so the record-loading, clearing and parameter overrides
        /// from the base class do nothing here.
        /// </summary>
        public override void AtualizaDados(DataSet dados)
        {
        }

        public override void LimpaCampos()
        {
        }

        protected override System.Data.SqlClient.SqlParameter[] ObtemParametros()
        {
            return null;
        }

        /// <summary>
        /// The source query is chosen in order of priority: a non-null status list wins over the
        /// scale code, and with neither the queue is read by quantity. Only the by-scale query
        /// receives no maximum, so the loop enforces the cap for every path. For example, 25 queue
        /// entries with qtdeMaxRegistros 10 give the first 10, and a maximum of 0 or less gives an
        /// empty list.
        /// </summary>
        public List<HistoricoComunicacaoTO> ConsultaHistorico(int? codBalannca, string listaStatusTransmissao, int qtdeMaxRegistros)
        {

            // Both helper business objects are disposed when the method returns, including on an
            // exception.
            using (ConfiguracaoComunicacaoNegocio negocioConfComunicacao = new ConfiguracaoComunicacaoNegocio(this.NumeroUnidadeNegocio))
            using (FilaComunicacaoNegocio negocioFilaCominicacao = new FilaComunicacaoNegocio(this.NumeroUnidadeNegocio))
            {
                ConfiguracaoComunicacaoTO confTO = new ConfiguracaoComunicacaoTO();
                HistoricoComunicacaoTO histTO;
                List<HistoricoComunicacaoTO> listaHist = new List<HistoricoComunicacaoTO>();
                List<AbstractTO> listaTOCodSStatusCom = new List<AbstractTO>();

                if (listaStatusTransmissao != null)
                {
                    listaTOCodSStatusCom = negocioFilaCominicacao.SelecionaPorStatus(listaStatusTransmissao, qtdeMaxRegistros);
                }
                else if (!codBalannca.HasValue)
                {
                    listaTOCodSStatusCom = negocioFilaCominicacao.SelecionaTOsPorQtde(qtdeMaxRegistros);
                }
                else
                {
                    listaTOCodSStatusCom = negocioFilaCominicacao.SelecionaPorBalanca(codBalannca);
                }

                int i = 0;
                foreach (AbstractTO status in listaTOCodSStatusCom)
                {
                    if (!(i < qtdeMaxRegistros))
                        break;

                    FilaComunicacaoTO filaComunicacaoTO = new FilaComunicacaoTO();
                    histTO = new HistoricoComunicacaoTO();
                    // Every element is expected to be a FilaComunicacaoTO; any other AbstractTO
                    // makes this cast throw InvalidCastException.
                    filaComunicacaoTO = (FilaComunicacaoTO)status;
                    // One configuration lookup per queue entry: the request code, send type,
                    // communication type and request date come from the configuration, while the
                    // processing date and state come from the queue entry.
                    confTO = negocioConfComunicacao.SelecionaPorCodigo(filaComunicacaoTO.CodigoConfComunicacao, null);
                    histTO.CodigoSolicitacao = Convert.ToInt32(confTO.Codigo);
                    histTO.ConfiguracaoComunicacao = Convert.ToInt32(confTO.TipoEnvio);
                    histTO.TipoComunicacao = Convert.ToInt32(confTO.Tipo);
                    histTO.DataSolicitacao = confTO.Data;
                    histTO.DataProcessamento = filaComunicacaoTO.Data;
                    histTO.EstadoSolicitacao = Convert.ToInt32(filaComunicacaoTO.EstadoComunicacao);
                    listaHist.Add(histTO);
                    i++;
                }
                return listaHist;
            }
        }

        /// <summary>
        /// Produces one detail row per scale configuration row of the request. Each row needs one
        /// scale lookup, for the department, and a state translation read from the tag attribute of
        /// EstadoComunicacaoBalancaEnum.
        /// </summary>
        public List<DetalhesHistoricoComunicacaoTO> ConsultaDetalhesHistorico(HistoricoComunicacaoTO historicoComunicacaoTO)
        {
            // The three business objects come from the transaction facade tied to this instance
            // instead of being created and disposed here.
            TransactionFacade fabricaNegocios = TransactionFacade.ObtemInstancia(this);

            ConfComunicacaoBalancaNegocio negocioConfBal = fabricaNegocios.Fabrica<ConfComunicacaoBalancaNegocio>(this.NumeroUnidadeNegocio);
            BalancaNegocio negocioBalanca = fabricaNegocios.Fabrica<BalancaNegocio>(this.NumeroUnidadeNegocio);
            EstadoComunicacaoBalancaNegocio negocioEstadoBal = fabricaNegocios.Fabrica<EstadoComunicacaoBalancaNegocio>(this.NumeroUnidadeNegocio);

            List<ConfComunicacaoBalancaTO> listaConfBalTO = negocioConfBal.selecionaConfComunicacaoBalPorCodigoComunicacao(historicoComunicacaoTO.CodigoSolicitacao);
            List<DetalhesHistoricoComunicacaoTO> lista = new List<DetalhesHistoricoComunicacaoTO>();
            ConfiguracaoComunicacaoTO confTo = new ConfiguracaoComunicacaoTO();

            foreach (ConfComunicacaoBalancaTO confBal in listaConfBalTO)
            {
                DetalhesHistoricoComunicacaoTO detalhesTO = new DetalhesHistoricoComunicacaoTO();

                BalancaTO balancaTO = negocioBalanca.SelecionaPorCodigo(confBal.CodigoBalanca, true);
                int codEstado = Convert.ToInt32(confBal.CodigoEstadoBalanca);
                // The state code is cast back to EstadoComunicacaoBalancaEnum so that its tag
                // attribute can be read; the resulting tag number is translated through the cache
                // with an empty default text.
                detalhesTO.ResultadoComunicacao = Alnolor.MGV6.Comuns.Utils.TraducaoAlnolor.TraduzTagCache(Convert.ToInt32(LeitorAtributo.RecuperaTraducaoTagAttribute((EstadoComunicacaoBalancaEnum)(codEstado))), "");
                detalhesTO.CodigoBalanca = confBal.CodigoBalanca.ToString();
                detalhesTO.Departamento = balancaTO.CodDepartamento;
                lista.Add(detalhesTO);
            }
            return lista;
        }

        /// <summary>
        /// Only local, FTP and HTTP sending have labels; any other TipoEnvioEnum value returns an
        /// empty string.
        /// </summary>
        public string RecuperaConfiguracaoComunicacao(TipoEnvioEnum tipoEnvioEnum)
        {
            string caminho = string.Empty;
            switch (tipoEnvioEnum)
            {
                case TipoEnvioEnum.EnvioLocal:
                    caminho = FTradutor.TraduzTag("43008");
                    break;
                case TipoEnvioEnum.EnvioFtp:
                    caminho = FTradutor.TraduzTag("43010");
                    break;
                case TipoEnvioEnum.EnvioHttp:
                    caminho = FTradutor.TraduzTag("43009");
                    break;

            }
            return caminho;
        }

        /// <summary>
        /// A code other than 6 triggers two lookups: the queue entry for the request number, then a
        /// cancel record keyed by that entry's code. If a cancel record exists, the code becomes 5.
        /// For example, input 3 with a cancel record is described as 5, while input 6 is described
        /// as 6 without any lookup.
        /// </summary>
        public string RecuperaEstadoSolicitacao(int codigoEstadoSolicitacao, int numeroSolicitacao)
        {
            if (codigoEstadoSolicitacao != 6)
            {
                FilaComunicacaoTO filaTo;
                using (FilaComunicacaoNegocio negocio = new FilaComunicacaoNegocio(this.NumeroUnidadeNegocio))
                    filaTo = negocio.SelecionaPorCodigoComunicacao(numeroSolicitacao);
                
                CancelaCargaTO retorno;
                using (CancelaCargaNegocio neg = new CancelaCargaNegocio(this.NumeroUnidadeNegocio))
                    retorno = neg.SelecionaPorCodigo(Convert.ToInt32(filaTo.Codigo));

                if (retorno != null)
                    codigoEstadoSolicitacao = 5;
            }
            string descricao = string.Empty;
            object descricaoEstado;
            // The state record's Codigo is parsed back into EstadoComunicacaoEnum so that the
            // enum's tag attribute can supply the text to translate; a non-numeric Codigo makes
            // int.Parse throw FormatException.
            using (EstadoComunicacaoNegocio estCom = new EstadoComunicacaoNegocio(this.NumeroUnidadeNegocio))
                descricaoEstado = LeitorAtributo.RecuperaTraducaoTagAttribute((EstadoComunicacaoEnum)(int.Parse(estCom.SelecionaPorCodigo(codigoEstadoSolicitacao).Codigo)));
            return TraducaoAlnolor.ObtemInstancia().TraduzTag(descricaoEstado.ToString());
        }


        /// <summary>
        /// The states are joined as their integer values into the comma list ConsultaHistorico
        /// expects, so states with values 2 and 3 become "2,3", and at most 10 communications are
        /// read. When nothing matches, the result is null rather than an empty sequence.
        /// </summary>
        public IEnumerable<ERetornoComunicacao> ObtemComunicacoes(
            params EstadoComunicacaoEnum[] estados)
        {
            List<ERetornoComunicacao> lista = null;
            using (ConsultaHistoricoBalancaNegocio negocio = new ConsultaHistoricoBalancaNegocio(this.NumeroUnidadeNegocio))
            {
                string estadosDaConsulta = string.Join(",", estados.Cast<int>());
                List<HistoricoComunicacaoTO> resultado = this.ConsultaHistorico(null, estadosDaConsulta, 10);
                if (resultado != null && resultado.Any())
                {
                    lista = new List<ERetornoComunicacao>();
                    foreach (HistoricoComunicacaoTO emExecucao in resultado)
                    {
                        // Each communication costs one extra detail query, by request code, for
                        // its scale list.
                        ERetornoComunicacao retorno = PreencheRetornoDaComunicacao(emExecucao);
                        retorno.ListaBalancas = ObtemDetalheDaComunicacao(emExecucao.CodigoSolicitacao);
                        lista.Add(retorno);
                    }
                }
                return lista;
            }
        }

        /// <summary>
        /// The detail query is delegated to a business object that is disposed once its result has
        /// been returned.
        /// </summary>
        private IEnumerable<EDetalheComunicacao> ObtemDetalheDaComunicacao(int codigoDaComunicacao)
        {
            using (ConfComunicacaoBalancaNegocio negocio = new ConfComunicacaoBalancaNegocio(NumeroUnidadeNegocio))
            {
                return negocio.ObtemDetalheDaComunicacao(codigoDaComunicacao);
            }
        }

        /// <summary>
        /// Copies only the request code as text, the communication type and the request date; the
        /// caller fills ListaBalancas.
        /// </summary>
        private static ERetornoComunicacao PreencheRetornoDaComunicacao(HistoricoComunicacaoTO emExecucao)
        {
            ERetornoComunicacao retorno = new ERetornoComunicacao();
            retorno.Codigo = emExecucao.CodigoSolicitacao.ToString();
            retorno.TipoDeTransmissao = emExecucao.TipoComunicacao;
            retorno.Data = emExecucao.DataSolicitacao;
            return retorno;
        }


        /// <summary>
        /// Maps eight communication types to translated labels; any other
        /// TipoConfiguracaoComunicacaoEnum value returns an empty string.
        /// </summary>
        public string RecuperaTipoComunicacao(TipoConfiguracaoComunicacaoEnum tipoComunicacaoEnum)
        {
            string tipoComunicacao = string.Empty;
            switch (tipoComunicacaoEnum)
            {
                case TipoConfiguracaoComunicacaoEnum.EmissaoEtiqueta:
                    tipoComunicacao = FTradutor.TraduzTag("43011");
                    break;
                case TipoConfiguracaoComunicacaoEnum.EmissaoReceita:
                    tipoComunicacao = FTradutor.TraduzTag("43012");
                    break;
                case TipoConfiguracaoComunicacaoEnum.EnvioCodigosPlu:
                    tipoComunicacao = FTradutor.TraduzTag("43013");
                    break;
                case TipoConfiguracaoComunicacaoEnum.Apagar:
                    tipoComunicacao = FTradutor.TraduzTag("43014");
                    break;
                case TipoConfiguracaoComunicacaoEnum.GetSet:
                    tipoComunicacao = FTradutor.TraduzTag("43025");
                    break;
                case TipoConfiguracaoComunicacaoEnum.CodigoBarras:
                    tipoComunicacao = FTradutor.TraduzTag("43026");
                    break;
                case TipoConfiguracaoComunicacaoEnum.EnvioFoto:
                    tipoComunicacao = FTradutor.TraduzTag("43027");
                    break;
                case TipoConfiguracaoComunicacaoEnum.AtualizacaoFirmware:
                    tipoComunicacao = FTradutor.TraduzTag("43028");
                    break;
            }
            return tipoComunicacao;
        }

    }
}
