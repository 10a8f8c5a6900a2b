/*
 * Produces an export file of accumulated data after waiting on a communication request. Exporta
 * builds the target path from the application configuration and queues a "CARGA REMOTA" reception
 * request. It then polls the queue entry every two seconds until it leaves the pending or
 * in-progress states, or about sixty seconds pass. Last, it hands the export to AcumuladosNegocio.
 * The persistence overrides and Exibe throw NotSupportedException, so the class is used through
 * Exporta alone.
 */
using System.Data;
using System.Data.SqlClient;
using System.Threading;
using static Alnolor.MGV6.Comuns.BD_SQL.Tabela;
using Alnolor.MGV6.Comuns.Enums;
using Alnolor.MGV6.Comuns.TOs;
using Alnolor.MGV6.Comuns.Utils;

namespace Alnolor.MGV6.Negocio.Persistencia
{
    public class ReqAcumuladosNegocio : AbstractNegocio, IInformacoesEntidade
    {
        public ReqAcumuladosNegocio(int NumeroUnidadeNegocio) : base(NumeroUnidadeNegocio)
        {
        }

        public void Exporta()
        {
            var arquivoTO = new ExportaArquivoTO();

            using (var confNegocio = new ConfiguracaoAplicacaoNegocio(NumeroUnidadeNegocio))
            {
                confNegocio.Primeiro(null);
                // The path is the import folder from the first configuration row plus the
                // description of the ExportaAcumulado enum value.
                arquivoTO.CaminhoArquivo = string.Format("{0}\\{1}", confNegocio.FConfiguracaoAplicacaoTO.PastaImportacaoArquivos,Enumerador.RecuperaDescricao(EntidadeExportacaoEnum.ExportaAcumulado));
            }

            arquivoTO.EntidadeExportacao = EntidadeExportacaoEnum.ExportaAcumulado;

            using (var confNegocio = new ConfiguracaoComunicacaoNegocio(NumeroUnidadeNegocio))
            {
                var idReqAcumulado = confNegocio.SalvaPedidoRecepcao("CARGA REMOTA");
                var estaExecutando = true;
                var inicioTimeOut = System.DateTime.Now;
                // Re-reads the queue entry on each pass, using a new FilaComunicacaoNegocio each
                // time. The 60-second limit is checked before the two-second sleep, so the wait
                // can run slightly past a minute.
                do
                {
                    using (var filaNegocio = new FilaComunicacaoNegocio(NumeroUnidadeNegocio))
                    {
                        var filaTO = filaNegocio.SelecionaPorCodigoComunicacao(idReqAcumulado);
                        estaExecutando = (filaTO.EstadoComunicacao == EstadoComunicacaoEnum.Pendente ||
                                          filaTO.EstadoComunicacao == EstadoComunicacaoEnum.EmAndamento)
                                         &&
                                         System.DateTime.Now.Subtract(inicioTimeOut).TotalSeconds <= 60;
                    }
                    Thread.Sleep(2000);
                } while (estaExecutando);

                // The export runs once polling ends, whether the request finished or the time
                // limit was hit.
                var dados = new ExportarAcumuladosTO
                {
                    ExportarBalancaDados = ExportarBalancaDadosEnum.DadosBalancaENaoEnviados,
                    TipoAcumulado = TipoAcumuladoEnum.ENaoEnviados,
                    SeparadorPontoVirgula = true
                };
                arquivoTO.Acumulados = dados;

                using(var acNegocio = new AcumuladosNegocio(NumeroUnidadeNegocio))
                {
                    acNegocio.ExportaAcumulado(arquivoTO);
                }
            }
            
        }

        #region Implementação IAbstractNegocio

        /// <summary>
        /// Every persistence override here throws, so no base save or load path can be used on this
        /// class.
        /// </summary>
        protected override SqlParameter[] ObtemParametros()
        {
            throw new System.NotSupportedException();
        }

        public override void AtualizaDados(DataSet dados)
        {
            throw new System.NotSupportedException();
        }

        public override void LimpaCampos()
        {
            throw new System.NotSupportedException();
        }

        public string Exibe(string codigo)
        {
            throw new System.NotSupportedException();
        }
        #endregion
    }
}
