/*
 * Exports status data after waiting on a queued status request. ExportaStatus builds the target
 * path from the application configuration and queues the request through
 * ConsultaEstadoBalancaNegocio, which hands back a request id. It polls the communication queue
 * every two seconds until the entry leaves the pending or in-progress states, or about sixty
 * seconds pass. It then reads the results for that id and writes them with ExportacaoStatus and
 * LayoutArquivoStatus. The persistence overrides and Exibe throw NotSupportedException, and
 * Importa does nothing.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using static Alnolor.MGV6.Comuns.BD_SQL.Tabela;
using Alnolor.MGV6.Comuns.Enums;
using Alnolor.MGV6.Comuns.TOs;
using Alnolor.MGV6.Negocio.Exportacao;
using Alnolor.MGV6.Negocio.Importacao;
using Alnolor.MGV6.Comuns.Utils;
using System.Threading;

namespace Alnolor.MGV6.Negocio.Persistencia
{
    public class ReqStatusNegocio: AbstractNegocio, IInformacoesEntidade
    {
        /// <summary>
        /// Has an empty body; both constructors still call it.
        /// </summary>
        private void ConstroiClasse()
        {

        }

        public ReqStatusNegocio()
        {
            this.ConstroiClasse();
        }

        public ReqStatusNegocio(int unidadeNegocio)
            : base(unidadeNegocio)
        {
            this.ConstroiClasse();
        }

        #region Implementação IAbstractNegocio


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

        /// <summary>
        /// Accepts the stream and counts but performs no work.
        /// </summary>
        public void Importa(StreamReader stream, int qtdeLinhas, EstadoImportacaoNegocio estadoImportacaoNegocio)
        {
        }
        #endregion

        public void ExportaStatus()
        {
            ExportaArquivoTO exportaArquivoTO = new ExportaArquivoTO();

            using (ConfiguracaoAplicacaoNegocio confNegocio = new ConfiguracaoAplicacaoNegocio(NumeroUnidadeNegocio))
            {
                confNegocio.Primeiro(null);
                // The path is the import folder from the first configuration row plus the
                // description of the ExportaStatus enum value.
                exportaArquivoTO.CaminhoArquivo = string.Format("{0}\\{1}", confNegocio.FConfiguracaoAplicacaoTO.PastaImportacaoArquivos,Enumerador.RecuperaDescricao(EntidadeExportacaoEnum.ExportaStatus));
            }
            exportaArquivoTO.EntidadeExportacao = EntidadeExportacaoEnum.ExportaStatus;

            using (ConsultaEstadoBalancaNegocio consultaBalancaNegocio = new ConsultaEstadoBalancaNegocio(NumeroUnidadeNegocio))
            {
                int idReqStatus;
                // The queued request's id comes back through the out parameter and is used for
                // both polling and reading results.
                consultaBalancaNegocio.ConsultaEstadoBalanca(out idReqStatus,true);

                bool estaExecutando = true;
                DateTime inicioTimeOut = DateTime.Now;
                // Stops once the entry is neither pending nor in progress, or once more than 60
                // seconds have elapsed. The sleep still follows the final check.
                do
                {
                    using (FilaComunicacaoNegocio filaNegocio = new FilaComunicacaoNegocio(NumeroUnidadeNegocio))
                    {
                        FilaComunicacaoTO filaTO = filaNegocio.SelecionaPorCodigoComunicacao(idReqStatus);
                        estaExecutando = (filaTO.EstadoComunicacao == EstadoComunicacaoEnum.Pendente
                                          || filaTO.EstadoComunicacao == EstadoComunicacaoEnum.EmAndamento)
                                         && DateTime.Now.Subtract(inicioTimeOut).TotalSeconds <= 60;

                    }
                    Thread.Sleep(2000);
                } while (estaExecutando);

                // Reads whatever is stored for the id at this point, even when the loop ended on
                // the time limit.
                List<EstadoBalancaComunicacaoTO> valores = consultaBalancaNegocio.RecuperaEstadoBalanca(idReqStatus);
                // Widens the list to AbstractTO because Exporta takes that element type.
                List<AbstractTO> registros = valores.ConvertAll<AbstractTO>(x => (AbstractTO)x);
                ExportacaoStatus exportacaoStatus = new ExportacaoStatus(exportaArquivoTO, new LayoutArquivoStatus(), NumeroUnidadeNegocio);

                exportacaoStatus.Exporta(registros);
            }
        }

        public string Exibe(string codigo)
        {
            throw new NotSupportedException();
        }
    }
}
