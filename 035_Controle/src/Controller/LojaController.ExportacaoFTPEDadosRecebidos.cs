/*
 * Handles a store's side of scale traffic: it builds export files and stores the data the network
 * layer reports back from the scales. For export, the entity and export type choose a file path,
 * and a business class created by reflection writes the data. Event handlers log debug text and
 * save zero captures, printed-label counts, transactions and per-item totals. Each handler opens
 * its business objects with the store code inside a using block, so each record is read, changed
 * and saved within one call. On an image request, images are edited for each label and added to
 * the sender's ImagensBalanca list through PassaInformacoesEtiqueta. Handlers that touch the
 * database catch and log their errors; the image handler instead sets the list to null.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using Alnolor.MGV7.Comuns;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Negocio.Persistencia;
using Alnolor.MGV7.Comunicacao.RedeFast;
using Alnolor.MGV7.Comunicacao;
using Alnolor.MGV7.Comunicacao.Handlers;
using static Alnolor.MGV7.Comunicacao.Handlers.DadosExportacao;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.Componentes;
using Alnolor.Componentes.Logger;

namespace Controle.Controller
{
    internal partial class LojaController
    {
        /// <summary>
        /// Prepara e Exporta os dados da Loja para o FTP
        /// </summary>
        /// <typeparam name="T">Classe da Negócio para encapsular a chamada da função para a Exportação</typeparam>
        /// <param name="exportaArquivo">Dados da configuração da exportação</param>
        /// <param name="listaVO">Lista com as informações para ser preenchida no arquivo</param>
        private void ExportaNegocioParaFTP<T>(ExportaArquivoTO exportaArquivo, List<AbstractTO> listaVO) where T : AbstractNegocio
        {
            // Any failure is only logged, so the caller gets no sign that the export did not run.
            // That includes T lacking a public parameterless constructor, a non-numeric store
            // code, or T not implementing the export interface.
            try
            {
                Type negocio = typeof(T);

                // The business class is built from T's own assembly and full name, so T needs a
                // public parameterless constructor.
                object objNegocio = negocio.Assembly.CreateInstance(negocio.FullName);
                 (objNegocio as AbstractNegocio).NumeroUnidadeNegocio = int.Parse(this._CodigoLoja);
                (objNegocio as Alnolor.MGV7.Comuns.InterfaceNegocio.IExportaDadosBalancaFTP).ExportaParaBalancaFTP(exportaArquivo, listaVO);
            }
            catch (Exception _ex)
            {
                // The exception is logged and swallowed here, so the export of one entity failing
                // does not stop the caller's later steps.
                LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, _ex, base.GetType().ToString(), System.Reflection.MethodInfo.GetCurrentMethod().Name, true, true);
            }
        }

        /// <summary>
        /// Recupera o Nome do Arquivo Enviado pela Balança
        /// </summary>
        /// <param name="pastaParaExportar"></param>
        /// <param name="tipo"></param>
        /// <param name="entidadeExportacao"></param>
        /// <returns></returns>
        private string RecuperaArquivoExportarFTP(string pastaParaExportar, TipoExportacaoEnum tipo, EntidadeExportacaoEnum entidadeExportacao)
        {
            // Stays empty when the entity is known but has no file for the given type, for example
            // Tara with Alterados; callers get an empty string, not an exception.
            string ArqParaExportar = string.Empty;

            // Each entity maps to three files, one each for Completa, Alterados and Excluidos. For
            // example, RequisicaoItem with Alterados gives CompositeFullPath(pastaParaExportar,
            // ArquivoImportacaoAltItens).
            switch (entidadeExportacao)
            {
                #region Itens
                case EntidadeExportacaoEnum.RequisicaoItem:

                    if (tipo == TipoExportacaoEnum.Completa)
                    {
                        ArqParaExportar = Metodos.CompositeFullPath(pastaParaExportar, ConstantesComuns.ArquivoImportacaoItens);
                    }
                    else if (tipo == TipoExportacaoEnum.Alterados)
                    {
                        ArqParaExportar = Metodos.CompositeFullPath(pastaParaExportar, ConstantesComuns.ArquivoImportacaoAltItens);
                    }
                    else if (tipo == TipoExportacaoEnum.Excluidos)
                    {
                        ArqParaExportar = Metodos.CompositeFullPath(pastaParaExportar, ConstantesComuns.ArquivoImportacaoExcItens);
                    }
                    break;
                #endregion

                #region Exclusões
                // Batch exclusions use the IE file set, not the Itens one, even though the items
                // are the same.
                case EntidadeExportacaoEnum.RequisicaoItemExclusaoLote:

                    if (tipo == TipoExportacaoEnum.Completa)
                    {
                        ArqParaExportar = Metodos.CompositeFullPath(pastaParaExportar, ConstantesComuns.ArquivoImportacaoIE);
                    }
                    else if (tipo == TipoExportacaoEnum.Alterados)
                    {
                        ArqParaExportar = Metodos.CompositeFullPath(pastaParaExportar, ConstantesComuns.ArquivoImportacaoAltIE);
                    }
                    else if (tipo == TipoExportacaoEnum.Excluidos)
                    {
                        ArqParaExportar = Metodos.CompositeFullPath(pastaParaExportar, ConstantesComuns.ArquivoImportacaoExcIE);
                    }
                    break;
                #endregion

                #region Exportações

                case EntidadeExportacaoEnum.CE1:

                    if (tipo == TipoExportacaoEnum.Completa)
                    {
                        ArqParaExportar = Metodos.CompositeFullPath(pastaParaExportar, ConstantesComuns.ArquivoImportacaoCE1);
                    }
                    else if (tipo == TipoExportacaoEnum.Alterados)
                    {
                        ArqParaExportar = Metodos.CompositeFullPath(pastaParaExportar, ConstantesComuns.ArquivoImportacaoAltCE1);
                    }
                    else if (tipo == TipoExportacaoEnum.Excluidos)
                    {
                        ArqParaExportar = Metodos.CompositeFullPath(pastaParaExportar, ConstantesComuns.ArquivoImportacaoExcCE1);
                    }
                    break;

                case EntidadeExportacaoEnum.CE2:
                    if (tipo == TipoExportacaoEnum.Completa)
                    {
                        ArqParaExportar = Metodos.CompositeFullPath(pastaParaExportar, ConstantesComuns.ArquivoImportacaoCE2);
                    }
                    else if (tipo == TipoExportacaoEnum.Alterados)
                    {
                        ArqParaExportar = Metodos.CompositeFullPath(pastaParaExportar, ConstantesComuns.ArquivoImportacaoAltCE2);
                    }
                    else if (tipo == TipoExportacaoEnum.Excluidos)
                    {
                        ArqParaExportar = Metodos.CompositeFullPath(pastaParaExportar, ConstantesComuns.ArquivoImportacaoExcCE2);
                    }
                    break;

                case EntidadeExportacaoEnum.CE3:
                    if (tipo == TipoExportacaoEnum.Completa)
                    {
                        ArqParaExportar = Metodos.CompositeFullPath(pastaParaExportar, ConstantesComuns.ArquivoImportacaoCE3);
                    }
                    else if (tipo == TipoExportacaoEnum.Alterados)
                    {
                        ArqParaExportar = Metodos.CompositeFullPath(pastaParaExportar, ConstantesComuns.ArquivoImportacaoAltCE3);
                    }
                    else if (tipo == TipoExportacaoEnum.Excluidos)
                    {
                        ArqParaExportar = Metodos.CompositeFullPath(pastaParaExportar, ConstantesComuns.ArquivoImportacaoExcCE3);
                    }
                    break;

                case EntidadeExportacaoEnum.CE4:
                    if (tipo == TipoExportacaoEnum.Completa)
                    {
                        ArqParaExportar = Metodos.CompositeFullPath(pastaParaExportar, ConstantesComuns.ArquivoImportacaoCE4);
                    }
                    else if (tipo == TipoExportacaoEnum.Alterados)
                    {
                        ArqParaExportar = Metodos.CompositeFullPath(pastaParaExportar, ConstantesComuns.ArquivoImportacaoAltCE4);
                    }
                    else if (tipo == TipoExportacaoEnum.Excluidos)
                    {
                        ArqParaExportar = Metodos.CompositeFullPath(pastaParaExportar, ConstantesComuns.ArquivoImportacaoExcCE4);
                    }
                    break;

                case EntidadeExportacaoEnum.FRN:
                    if (tipo == TipoExportacaoEnum.Completa)
                    {
                        ArqParaExportar = Metodos.CompositeFullPath(pastaParaExportar, ConstantesComuns.ArquivoImportacaoFRN);
                    }
                    else if (tipo == TipoExportacaoEnum.Alterados)
                    {
                        ArqParaExportar = Metodos.CompositeFullPath(pastaParaExportar, ConstantesComuns.ArquivoImportacaoAltFRN);
                    }
                    else if (tipo == TipoExportacaoEnum.Excluidos)
                    {
                        ArqParaExportar = Metodos.CompositeFullPath(pastaParaExportar, ConstantesComuns.ArquivoImportacaoExcFRN);
                    }
                    break;

                case EntidadeExportacaoEnum.Frac:
                    if (tipo == TipoExportacaoEnum.Completa)
                    {
                        ArqParaExportar = Metodos.CompositeFullPath(pastaParaExportar, ConstantesComuns.ArquivoImportacaoFrac);
                    }
                    else if (tipo == TipoExportacaoEnum.Alterados)
                    {
                        ArqParaExportar = Metodos.CompositeFullPath(pastaParaExportar, ConstantesComuns.ArquivoImportacaoAltFrac);
                    }
                    else if (tipo == TipoExportacaoEnum.Excluidos)
                    {
                        ArqParaExportar = Metodos.CompositeFullPath(pastaParaExportar, ConstantesComuns.ArquivoImportacaoExcFrac);
                    }
                    break;

                case EntidadeExportacaoEnum.Entrada:
                // Both entry entities share the IN file set, so their exports write to the same
                // paths.
                case EntidadeExportacaoEnum.Entrada_Fornecedor:
                    if (tipo == TipoExportacaoEnum.Completa)
                    {
                        ArqParaExportar = Metodos.CompositeFullPath(pastaParaExportar, ConstantesComuns.ArquivoImportacaoIN);
                    }
                    else if (tipo == TipoExportacaoEnum.Alterados)
                    {
                        ArqParaExportar = Metodos.CompositeFullPath(pastaParaExportar, ConstantesComuns.ArquivoImportacaoAltIN);
                    }
                    else if (tipo == TipoExportacaoEnum.Excluidos)
                    {
                        ArqParaExportar = Metodos.CompositeFullPath(pastaParaExportar, ConstantesComuns.ArquivoImportacaoExcIN);
                    }
                    break;

                case EntidadeExportacaoEnum.Cons:
                    if (tipo == TipoExportacaoEnum.Completa)
                    {
                        ArqParaExportar = Metodos.CompositeFullPath(pastaParaExportar, ConstantesComuns.ArquivoImportacaoCons);
                    }
                    else if (tipo == TipoExportacaoEnum.Alterados)
                    {
                        ArqParaExportar = Metodos.CompositeFullPath(pastaParaExportar, ConstantesComuns.ArquivoImportacaoAltCons);
                    }
                    else if (tipo == TipoExportacaoEnum.Excluidos)
                    {
                        ArqParaExportar = Metodos.CompositeFullPath(pastaParaExportar, ConstantesComuns.ArquivoImportacaoExcCons);
                    }
                    break;

                // Tara, Teclado and ImagemTransferenciaArquivo only have a complete file; any
                // other type leaves the result empty.
                case EntidadeExportacaoEnum.Tara:

                    if (tipo == TipoExportacaoEnum.Completa)
                    {
                        ArqParaExportar = Metodos.CompositeFullPath(pastaParaExportar, ConstantesComuns.ArquivoImportacaoTara);
                    }
                    break;

                case EntidadeExportacaoEnum.Teclado:
                    if (tipo == TipoExportacaoEnum.Completa)
                    {
                        ArqParaExportar = Metodos.CompositeFullPath(pastaParaExportar, ConstantesComuns.ArquivoImportacaoTeclado);
                    }
                    break;

                case EntidadeExportacaoEnum.Midias:
                    if (tipo == TipoExportacaoEnum.Completa)
                    {
                        ArqParaExportar = Metodos.CompositeFullPath(pastaParaExportar, ConstantesComuns.ArquivoImportacaoMidias);
                    }
                    else if (tipo == TipoExportacaoEnum.Alterados)
                    {
                        ArqParaExportar = Metodos.CompositeFullPath(pastaParaExportar, ConstantesComuns.ArquivoImportacaoAltMidias);
                    }
                    else if (tipo == TipoExportacaoEnum.Excluidos)
                    {
                        ArqParaExportar = Metodos.CompositeFullPath(pastaParaExportar, ConstantesComuns.ArquivoImportacaoExcMidias);
                    }
                    break;

                case EntidadeExportacaoEnum.ImagemTransferenciaArquivo:
                    if (tipo == TipoExportacaoEnum.Completa)
                    {
                        ArqParaExportar = Metodos.CompositeFullPath(pastaParaExportar, ConstantesComuns.ArquivoTransferenciaImagem);
                    }
                    break;
                #endregion

                // Any entity not listed throws instead of returning empty, so a new enum value
                // must be added here before it can be exported.
                default:
                    throw new Exception("Arquivo não informado para o tipo: " + entidadeExportacao.ToString());
            }
            return ArqParaExportar;
        }

        /// <summary>
        /// Loga as mensagens de DEBUG recebidas da Rede
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnDebugMsg(object sender, DebugMessage e)
        {
            // Debug messages are written only when the INI flag is on; otherwise they are dropped
            // without a trace.
            if (MgvIni.Controle_GeraLogDebug)
            {
                // Only the time of day goes into the text, padded to two and three digits. For
                // example, 9:05:03.007 becomes "Data 09:05:03:007; Mensagem - ...".
                LoggerApp.GeraLog(string.Format("Data {0:00}:{1:00}:{2:00}:{3:000}; Mensagem - {4}",
                    e.DataMensagem.Hour, e.DataMensagem.Minute, e.DataMensagem.Second, e.DataMensagem.Millisecond,
                    e.Mensagem),
                    CategoriaLogAplicacao.Debug, false, false);
            }
        }

        /// <summary>
        /// Recebe os Dados da Captura do Zero da Balanca e Salva na base de dados caso esteja fora da tolerancia
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void LojaController_OnCapturaZeroBalanca(object sender, CapturaZeroBalanca e)
        {
            try
            {
                // The business object is scoped to the store and disposed when the handler ends,
                // so each capture is handled on its own.
                using (ToleranciaNegocio toleranciaNegocio = new ToleranciaNegocio(this.CodigoLojaInt))
                {
                    // The filter limits the records to this scale, and Ultimo moves to the last of
                    // them, which is then compared with the new capture.
                    toleranciaNegocio.Filtro = string.Format("{0} = {1}", "BAL_CODIGO", e.Balanca);
                    toleranciaNegocio.Ultimo();

                    // If the scale matches, the record is reused unless its date is not today or
                    // its value rounded to two places differs. For example, a stored 0.12 and a
                    // capture of 0.123 match, so that row only gets a new time. A capture of 0.126
                    // rounds to 0.13, so a new row is made.
                    if (toleranciaNegocio.CodBalanca == e.Balanca)
                    {
                        if (((toleranciaNegocio.Data.Date != DateTime.Now.Date) || (decimal.Round(toleranciaNegocio.Valor, 2) != decimal.Round(e.ValorCaptura, 2))))
                        {
                            toleranciaNegocio.Novo();
                        }
                    }
                    else
                    {
                        // A different scale code means no record was found for this scale, so a
                        // first record is created.
                        toleranciaNegocio.Novo();
                    }
                    toleranciaNegocio.CodBalanca = e.Balanca;
                    toleranciaNegocio.Data = DateTime.Now;
                    // The value is stored already rounded, so the next comparison above matches it
                    // without drift from extra decimals.
                    toleranciaNegocio.Valor = decimal.Round(e.ValorCaptura, 2);
                    // Salva must run before the email check, which reads the scale code and value
                    // just saved.
                    toleranciaNegocio.Salva();

                    //Funcao Chamada para verificar se o email deve ser enviado
                    VerificaSeEnviaEMailTolerancia(toleranciaNegocio.CodBalanca, toleranciaNegocio.Valor);
                }
            }
            catch (Exception _ex)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, _ex, base.GetType().ToString(), System.Reflection.MethodInfo.GetCurrentMethod().Name, true, true);
            }
        }

        /// <summary>
        /// Stores the label count a scale reports for a date. There is one row per scale within
        /// that date's filter, and a zero count writes nothing.
        /// </summary>
        private void LojaController_OnEtiquetasBalanca(object sender, EtiquetaBalanca e)
        {
            try
            {
                using (EtqsImpressasNegocio etqsImpNeg = new EtqsImpressasNegocio(CodigoLojaInt))
                {
                    // The date filter must be set before Localiza, so the search by scale code
                    // finds only that date's row.
                    etqsImpNeg.DefineFiltroData(e.Data);
                    if (e.EtiquetasImpressas != 0)
                    {
                        if (!etqsImpNeg.Localiza("BAL_CODIGO", e.Balanca.ToString()))
                        {
                            etqsImpNeg.Novo();
                        }
                        etqsImpNeg.CodBalanca = e.Balanca;
                        etqsImpNeg.Data = e.Data;
                        // The count replaces the stored value and is not added to it, so the
                        // scale's figure is taken as the day's total.
                        etqsImpNeg.Valor = e.EtiquetasImpressas;
                        etqsImpNeg.Salva();
                    }
                }
            }
            catch (Exception _ex)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, _ex, base.GetType().ToString(), System.Reflection.MethodInfo.GetCurrentMethod().Name, true, true);
            }
        }

        /// <summary>
        /// Same flow as the label counts, but the row is found by date, hour and scale. A zero
        /// transaction count is ignored.
        /// </summary>
        private void LojaController_OnTransacaoBalanca(object sender, TransacaoBalanca e)
        {
            try
            {
                using (TransacoesNegocio transacoesNeg = new TransacoesNegocio(CodigoLojaInt))
                {
                    // The filter covers date and hour together, so each hour of each scale gets
                    // its own row.
                    transacoesNeg.DefineFiltroDataHora(e.Data, e.Hora);
                    if (e.Transacao != 0)
                    {
                        if (!transacoesNeg.Localiza("BAL_CODIGO", e.Balanca.ToString()))
                        {
                            transacoesNeg.Novo();
                        }
                        transacoesNeg.CodBalanca = e.Balanca;
                        transacoesNeg.Data = e.Data;
                        // Like the label count, the reported number overwrites the stored one and
                        // is not summed.
                        transacoesNeg.Transacoes = e.Transacao;
                        transacoesNeg.Hora = e.Hora;
                        transacoesNeg.Salva();
                    }
                }
            }
            catch (Exception _ex)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, _ex, base.GetType().ToString(), System.Reflection.MethodInfo.GetCurrentMethod().Name, true, true);
            }
        }

        /// <summary>
        /// Adds a scale's sales of one item to today's total for that scale. Items not in the item
        /// table are skipped without error.
        /// </summary>
        private void LojaController_OnItemAcumuladoBalanca(object sender, ItemAcumuladoBalanca e)
        {
            try
            {
                using (ItemNegocio itemNegocio = new ItemNegocio(CodigoLojaInt))
                {
                    // The item code is converted to int first, so a code with leading zeros still
                    // matches the stored number.
                    if (itemNegocio.Localiza("ITN_CODIGO", Convert.ToInt32(e.Acumulado.Item.Codigo).ToString()))
                    {
                        using (AcumuladosNegocio acumuladosNeg = new AcumuladosNegocio(CodigoLojaInt))
                        {
                        // Both dates are formatted with SQL style 103 (day/month/year) to compare
                        // only the day. The server's current date picks today's rows, and the
                        // scale code narrows them further.
                        acumuladosNeg.Filtro = string.Format("convert (varchar(20),GETDATE(),103) = convert (varchar(20),ACM_DATA,103) AND BAL_CODIGO = {0}",
                            e.Balanca);

                        // When the item has no row today for this scale, a new one is created;
                        // otherwise the existing totals are added to.
                        if (!acumuladosNeg.Localiza("ITN_CODIGO", Convert.ToInt32(e.Acumulado.Item.Codigo).ToString()))
                        {
                            acumuladosNeg.Novo();
                        }

                        acumuladosNeg.CodBalanca = e.Balanca;
                        acumuladosNeg.CodItem = Convert.ToInt32(e.Acumulado.Item.Codigo);
                        // Price, amount and transactions are added to the stored values, so
                        // repeated events grow the day's total. For example, 1.5 stored plus 0.75
                        // received gives 2.25.
                        acumuladosNeg.Preco += e.Acumulado.Preco;

                        TipoVendaEnum _tipoVenda = itemNegocio.TipoVenda;

                        // The item's sale type decides the field: quantity-based types add to
                        // Quantidade, and all other types add to Peso.
                        if (_tipoVenda == TipoVendaEnum.Quantidade ||
                            _tipoVenda == TipoVendaEnum.Popup_Quantidade ||
                            _tipoVenda == TipoVendaEnum.Descricao_Quantidade)
                        {
                            acumuladosNeg.Quantidade += e.Acumulado.Quantidade;
                        }
                        else
                        {
                            acumuladosNeg.Peso += e.Acumulado.Peso;
                        }
                        acumuladosNeg.Transacoes += e.Acumulado.Transacoes;
                        acumuladosNeg.Salva();
                        }
                    }
                }
            }
            catch (Exception _ex)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, _ex, base.GetType().ToString(), System.Reflection.MethodInfo.GetCurrentMethod().Name, true, true);
            }
        }


        /// <summary>
        /// Picks a label whose item image option is in use and whose image height and width are
        /// both positive, so the left image is sized from a real area. If none qualifies it falls
        /// back to the first label, and an empty list throws there.
        /// </summary>
        private EtiquetaTO DescobreEtiquetaComImagemItem(List<AbstractTO> etiquetas)
        {
            foreach (EtiquetaTO etq in etiquetas)
            {
                if (etq.OpcImpImgItem != OpcaoImpressaoImagemEnum.nao_utilizar &&
                    etq.AlturaImgItem > 0 && etq.LarguraImgItem > 0)
                {
                    return etq;
                }
            }

            return (EtiquetaTO)etiquetas[0];
        }

        /// <summary>
        /// Recebe a solicitação de imagem da balança para verificar se a loja exporta as imagens
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DadosFast_OnPedidoImagem(object sender, PedidoMessage e)
        {
            // Sender must be a DadosRedeFast; it is cast directly, so another sender type ends up
            // in the catch below.
            try
            {
                
                using (BalancaNegocio balancaNegocio = new BalancaNegocio(CodigoLojaInt))
                {
                    // If the scale code is not found, nothing is set and ImagensBalanca keeps
                    // whatever it held.
                    BalancaTO balanca = balancaNegocio.SelecionaPorCodigo(e.Balanca, true);
                    if (balanca != null)
                    {
                        using (ImagemNegocio imagemNegocio = new ImagemNegocio(CodigoLojaInt))
                        {
                            
                            // Images are prepared only for the driver's image request (COM_MGV_IMG).
                            // Any other option leaves ImagensBalanca as it was.
                            if (e.OpcaoComunicacao == OpcoesComunicacaoEnum.COM_MGV_IMG)
                            {
                                List<AbstractTO> listaImg = imagemNegocio.ConsultaImagensAssociadasBalanca(e.Balanca, "selecionarImagensAssociadasTX");
                                // The flag is true when the store's label selection option is not
                                // Todas, letting SelecionaEtiquetas narrow the labels for this
                                // scale.
                                List<AbstractTO> listaEtiquetas = SelecionaEtiquetas(balanca, configuracaoDaLoja.OpcaoSelecaoEtiqueta != OpcaoSelecaoEtiquetaEnum.Todas);
                                ((DadosRedeFast)sender).ImagensBalanca = new List<AbstractTO>();

                                using (ImagemEtiquetaNegocio editaImagemNeg = new ImagemEtiquetaNegocio(CodigoLojaInt))
                                {
                                    // Width and height are passed by ref and rewritten by each
                                    // edit call, so each entry gets the size from its own edit.
                                    int larguraImagem = 0;
                                    int alturaImagem = 0;

                                    foreach (ImagemTO img in listaImg)
                                    {
                                        if (img.Posicionamento == PosicionamentoImagemEnum.ItemEsquerda)
                                        {
                                            //por ser a imagem da esquerda a altura e largura são padronizados e por isso
                                            //não é necessário gerar uma imagem para cada etq, ou seja se todas as 
                                            //esqUerda são de tamanho por exemplo 297x84 eu só preciso gerar um unica
                                            //imagem transmití-la e ela serve de base para todas as ets, mesmo
                                            //que seja em tamanhos diferentes 
                                            List<byte[]> imagemEditada = editaImagemNeg.EditaImagemParaTransmissao(img, DescobreEtiquetaComImagemItem(listaEtiquetas), ref larguraImagem, ref alturaImagem);
                                            
                                            // The edited left image is sent once, attached to the
                                            // first label for its position, even though its size
                                            // came from the label chosen above.
                                            PassaInformacoesEtiqueta(((DadosRedeFast)sender),
                                                img, (EtiquetaTO)listaEtiquetas[0], imagemEditada, larguraImagem, alturaImagem);

                                        }
                                        else
                                        {
                                            // Header and footer images depend on each label's
                                            // layout, so one edit is made per label; labels whose
                                            // edit returns no data are skipped.
                                            foreach (EtiquetaTO etqTO in listaEtiquetas)
                                            {
                                                List<byte[]> imagemEditada = editaImagemNeg.EditaImagemParaTransmissao(img, etqTO, ref larguraImagem, ref alturaImagem);
                                                if (imagemEditada != null && imagemEditada.Count > 0)
                                                {
                                                    PassaInformacoesEtiqueta(((DadosRedeFast)sender), img, etqTO, imagemEditada, larguraImagem, alturaImagem);
                                                }
                                            }
                                        }
                                    }
                                }
                                

                            }
                        }

                    }
                }
            }
            catch
            {
                ((DadosRedeFast)sender).ImagensBalanca = null;
            }
        }

        /// <summary>
        /// Wraps one edited image with its size, position and codes, and appends it to the sender's
        /// list. Errors are logged, so a bad image drops only its own entry.
        /// </summary>
        private void PassaInformacoesEtiqueta(DadosRedeFast dadosRedeFast, ImagemTO img, EtiquetaTO etqTO, List<byte[]> imagemEditada, int larguraImagem, int alturaImagem)
        {
            try
            {
                ImagemEtiquetaTO imagemEtiqueta = new ImagemEtiquetaTO();
                imagemEtiqueta.Largura = larguraImagem;
                imagemEtiqueta.Altura = alturaImagem;
                imagemEtiqueta.TipoImagem = img.Posicionamento;
                imagemEtiqueta.CodigoDaImagemNaTabelaImagem = Convert.ToInt32(img.Codigo);

                // Position on the label comes from the label's fields for the image's placement; a
                // placement not listed leaves position and image code at their defaults.
                switch (img.Posicionamento)
                {
                    case PosicionamentoImagemEnum.Cabecalho: //cabeçalho tem uma ordem inversa depois será alterada na balança
                        imagemEtiqueta.PosX = etqTO.XImgCabecalho;
                        imagemEtiqueta.PosY = etqTO.YImgCabecalho;
                        // The header code is 243 plus the label number; label number 2 gives 245.
                        imagemEtiqueta.ImagemCodigo = 243 + etqTO.NumeroEtiqueta;
                        break;
                    case PosicionamentoImagemEnum.ItemEsquerda:
                        imagemEtiqueta.PosX = etqTO.XImgItem;
                        imagemEtiqueta.PosY = etqTO.YImgItem;
                        // Left item images keep their own table code, since one image is shared by
                        // all labels.
                        imagemEtiqueta.ImagemCodigo = Convert.ToInt32(img.Codigo);
                        break;
                    case PosicionamentoImagemEnum.Rodape:
                        imagemEtiqueta.PosX = etqTO.XImgRodape;
                        imagemEtiqueta.PosY = etqTO.YImgRodape;
                        // The footer code is 240 plus the label number; label number 2 gives 242.
                        imagemEtiqueta.ImagemCodigo = 240 + etqTO.NumeroEtiqueta;
                        break;
                }

                imagemEtiqueta.EtiquetaCodigo = Convert.ToInt32(etqTO.Codigo);
                imagemEtiqueta.DadosTransmissao.AddRange(imagemEditada);
                // Adds to the list created fresh in the image request handler; this method relies
                // on that list already existing.
                dadosRedeFast.ImagensBalanca.Add(imagemEtiqueta);
            }
            catch (Exception _ex)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, _ex, base.GetType().ToString(), System.Reflection.MethodInfo.GetCurrentMethod().Name, true, true);
            }
        }

        /// <summary>
        /// Writes a process 11 log entry only when getEvento maps the option and data type to an
        /// event; otherwise nothing is logged.
        /// </summary>
        private void GeraLogProcesso11(OpcoesComunicacaoEnum opcoesComunicacao, TipoDadoEnum tipoDado,
           RetornoMsgLogEnum retornoMsgLogEnum, LogAlnolorMessageSituacaoEnum logAlnolorMessageNegocio, int codBalanca)
        {
            using (Alnolor.MGV7.Negocio.Persistencia.LogAlnolorMessageNegocio logNegocio = Alnolor.MGV7.Negocio.Persistencia.LogAlnolorMessageNegocio.ObtemInstancia(CodigoLojaInt))
            {
                // The starting value is only there before the out call fills it; when getEvento
                // returns false it is never used.
                EventosLogEnumP11 eventosLogEnumP11 = EventosLogEnumP11.EventosListados; //adiciona dummy value que será substituido

                if (getEvento(opcoesComunicacao, tipoDado, out eventosLogEnumP11))
                {
                    logNegocio.GeraLogProcesso11(eventosLogEnumP11, retornoMsgLogEnum, logAlnolorMessageNegocio, codBalanca);
                }
            }
        }
    }
}
