using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using Alnolor.Componentes.Logger;
using Alnolor.MGV7.Comuns;
using Alnolor.MGV7.Comuns.Dal;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.InterfaceDal;
using Alnolor.MGV7.Comuns.InterfaceNegocio;
using Alnolor.MGV7.Comuns.Parametros;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Negocio.Lmp;
using cloud.zalvivik.LMP.Shared.Message.Requests;
using System.Device.Location;
using talnevan.lmp.comuns.TOs;
using Alnolor.Componentes;
using Alnolor.Componentes.Comuns;
using Alnolor.Componentes.Comunicacao.Mensagem;
using Alnolor.MGV.Comunicacao.Enumerados.BalancaPlatina;
using Alnolor.MGV.Negocio.Utils;
using WsComsPRIRALIX.BDCloud;
using Alnolor.MGV7.Negocio.DocExportado;
using talnevan.lmp.comuns.Interface.Dal;
using priralix.iot.cloud.prix.core.Enums;

namespace Alnolor.MGV7.Negocio.Persistencia
{
    public partial class BalancaNegocio : AbstractNegocio, IBalancaNegocio
    {
        #region Metodos Privados

        /// <summary>
        /// Unlinks from this scale the images whose position (item, footer or header) is not
        /// printed by any of its up to three labels. CodEtiqueta must have a value here; .Value
        /// throws when it is null, even though labels 2 and 3 are optional.
        /// </summary>
        private void VerificaRemocaoImagensAssociadas()
        {
            TransactionFacade transacaoDb = TransactionFacade.ObtemInstancia(this);
            var negocioBalancaImagem = transacaoDb.Fabrica<BalancaImagemNegocio>(NumeroUnidadeNegocio);

            var negocioImagem = transacaoDb.Fabrica<ImagemNegocio>(NumeroUnidadeNegocio);

            var listaCodigosEntidade = new List<int>();
            listaCodigosEntidade.Add(Convert.ToInt32(this.Codigo));

            // ############## VERIFICA SE FEZ A ASSOCIAÇÃO DA IMAGEM COM A BALANÇA
            if (negocioBalancaImagem.ExisteImagemAssociada(Convert.ToInt32(this.Codigo)))
            {
                List<int> listaCodigosImagem = new List<int>();
                List<ImagemTO> listaImagens = new List<ImagemTO>();
                // Every image link returned by SelecionaTOs is collected, together with its
                // ImagemTO, so that ImagensParaManter can look up each image's position by code.
                foreach (BalancaImagemTO balancaImagemTO in negocioBalancaImagem.SelecionaTOs())
                {
                    listaCodigosImagem.Add(balancaImagemTO.CodEntidade);
                    var imagemTO = negocioImagem.SelecionaPorCodigo(balancaImagemTO.CodEntidade, false);
                    listaImagens.Add(imagemTO);
                }

                var listaEtiquetas = new List<EtiquetaTO>();
                using (var negocioEtiqueta = new EtiquetaNegocio(InformacoesMGV.LojaLogada.CodigoInt))
                using (var negocioEtiquetaLoja = transacaoDb.Fabrica<EtiquetaLojaNegocio>(NumeroUnidadeNegocio))
                {
                    var etiquetaLojaTO = negocioEtiquetaLoja.SelecionaEtiquetaLojaPorCodigo(this.CodEtiqueta.Value);

                    listaEtiquetas.Add(negocioEtiqueta.SelecionaPorCodigo(etiquetaLojaTO.CodigoEtiqueta, true));

                    if (this.CodEtiqueta2.HasValue)
                    {
                        etiquetaLojaTO = negocioEtiquetaLoja.SelecionaEtiquetaLojaPorCodigo(this.CodEtiqueta2.Value);

                        listaEtiquetas.Add(negocioEtiqueta.SelecionaPorCodigo(etiquetaLojaTO.CodigoEtiqueta, true));
                    }
                    if (this.CodEtiqueta3.HasValue)
                    {
                        etiquetaLojaTO = negocioEtiquetaLoja.SelecionaEtiquetaLojaPorCodigo(this.CodEtiqueta3.Value);

                        listaEtiquetas.Add(negocioEtiqueta.SelecionaPorCodigo(etiquetaLojaTO.CodigoEtiqueta, true));
                    }
                }

                // Must run before DesassociaDadosBalancas: it prunes listaCodigosImagem in place
                // down to the images that no label of this scale prints any more. If the call
                // moves below the unlink, images still in use would be unlinked too.
                this.ImagensParaManter(listaCodigosImagem, listaEtiquetas, listaImagens);

                // ############## VERIFICA SE NÃO EXISTE NENHUMA ETIQUETA ASSOCIADA COM A IMAGEM
                var tipoGrupo = TipoDadoEnum.ImagemBalanca;
                var listaTipo = new List<FamiliaBalancaMGV3Enum>();

                // listaCodigosEntidade always holds this scale's code, so in practice only an
                // empty image list (every image kept) skips the unlink.
                if (listaCodigosEntidade.Count > 0 && listaCodigosImagem.Count > 0)
                {
                    DesassociaDadosBalancas(false, AssociacaoAutomaticaEnum.SIM, listaCodigosImagem, tipoGrupo, listaCodigosEntidade, listaTipo);
                }
            }
        }

        /// <summary>
        /// The first parameter is the list of image codes to unlink and is mutated. An image code
        /// is dropped when any image with that code has a position that some label still prints.
        /// Example: codes [5, 8], where image 5 is RODAPE and a label prints the footer; the list
        /// becomes [8].
        /// </summary>
        private void ImagensParaManter(List<int> listaCodigosEntidade, List<EtiquetaTO> listaEtiquetas, List<ImagemTO> listaImagens )
        {
            bool utilizaImgRodape = false;
            bool utilizaImgCabecalho = false;
            bool utilizaImgItem = false;
            this.DeterminaTipoImagensUtilizadas(listaEtiquetas, ref utilizaImgRodape, ref utilizaImgCabecalho, ref utilizaImgItem);

            // ############# REMOVE O CÓDIGO DAS IMAGENS QUE NÃO DEVEM SER REMOVIDAS
            if (utilizaImgItem)
            {
                // Removes from the unlink list every image code whose image sits in the
                // INFERIOR_FECHAMENTO_IMPRESSAO position, because at least one of the scale's
                // labels prints the item image. The list is changed in place, so the caller's
                // listaCodigosImagem shrinks and only the images that remain get unlinked.
                listaCodigosEntidade.RemoveAll(codigo => listaImagens.Any(i => i.Posicionamento == PosicionamentoImagemEnum.INFERIOR_FECHAMENTO_IMPRESSAO && Convert.ToInt32(i.Codigo) == codigo));
            }

            if (utilizaImgRodape)
            {
                listaCodigosEntidade.RemoveAll(codigo => listaImagens.Any(i => i.Posicionamento == PosicionamentoImagemEnum.RODAPE && Convert.ToInt32(i.Codigo) == codigo));
            }

            if (utilizaImgCabecalho)
            {
                listaCodigosEntidade.RemoveAll(codigo => listaImagens.Any(i => i.Posicionamento == PosicionamentoImagemEnum.CABECALHO && Convert.ToInt32(i.Codigo) == codigo));
            }
        }

        /// <summary>
        /// ORs the three usage flags across all labels, so one label that prints a part is enough
        /// to keep that image type. Once a flag is true it is not re-evaluated, because the !flag
        /// guards skip the check.
        /// </summary>
        private void DeterminaTipoImagensUtilizadas(List<EtiquetaTO> listaEtiquetas, ref bool utilizaImgRodape, ref bool utilizaImgCabecalho, ref bool utilizaImgItem)
        {
            foreach (var etiquetaTO in listaEtiquetas)
            {
                // ############# VERIFICA SE IMPRIME A IMAGEM DO ITEM
                if (!utilizaImgItem)
                {
                    utilizaImgItem = VerificaSeImagemEUtilizada(etiquetaTO.OpcImpImgItem, etiquetaTO.AlturaImgItem, etiquetaTO.LarguraImgItem);
                }

                // ############# VERIFICA SE IMPRIME A IMAGEM DE RODAPÉ
                if (!utilizaImgRodape)
                {
                    utilizaImgRodape = VerificaSeImagemEUtilizada(etiquetaTO.OpcImpImgRodape, etiquetaTO.AlturaImgRodape, etiquetaTO.LarguraImgRodape);
                }

                // ############# VERIFICA SE IMPRIME A IMAGEM DE CABEÇALHO
                if (!utilizaImgCabecalho)
                {
                    utilizaImgCabecalho = VerificaSeImagemEUtilizada(etiquetaTO.OpcImpImgCabecalho, etiquetaTO.AlturaImgCabecalho, etiquetaTO.LarguraImgCabecalho);
                }
            }
        }

        /// <summary>
        /// Logs the label change as label numbers rather than store-label codes. A missing previous
        /// or current label is shown as 0. Any failure is logged and swallowed, so saving the scale
        /// is never stopped by the log. Returns the previous value translated to the label code, or
        /// the value passed in if the failure happened before that translation.
        /// </summary>
        private int? VerificaAlteracaoEtiqueta(TransactionFacade transactionFacade, int? etiquetaAnterior)
        {
            // ############# GERA LOG DE ALTERAÇÃO DE ETIQUETA 
            try
            {
                var negocioEtiquetaLoja = transactionFacade.Fabrica<EtiquetaLojaNegocio>(this.NumeroUnidadeNegocio);
                var negocioEtiqueta = transactionFacade.Fabrica<EtiquetaNegocio>(this.NumeroUnidadeNegocio);

                int? numEtiquetaAlterar = null;
                if (etiquetaAnterior != null)
                {
                    // Overwrites the parameter with the underlying label code. That translated
                    // value is what gets returned to the caller.
                    etiquetaAnterior = negocioEtiquetaLoja.SelecionaEtiquetaLojaPorCodigo(etiquetaAnterior.Value).CodigoEtiqueta;
                    numEtiquetaAlterar = negocioEtiqueta.SelecionaPorCodigo(etiquetaAnterior.Value, false).Numero;
                }

                int? numEtiquetaAtual = null;
                if (CodEtiqueta!= null)
                {
                    var codEtiquetaNume = negocioEtiquetaLoja.SelecionaEtiquetaLojaPorCodigo(CodEtiqueta.Value).CodigoEtiqueta;
                    var numEtiqueta = negocioEtiqueta.SelecionaPorCodigo(codEtiquetaNume, false).Numero;
                    numEtiquetaAtual = numEtiqueta;
                }

                // adiciona nome de usuario logado no app
                var usuarioLogado = string.Empty;
                if (!string.IsNullOrEmpty(InformacoesMGV.UsuarioLogado))
                {
                    usuarioLogado = string.Format("Usuário: {0}", InformacoesMGV.UsuarioLogado);
                }

                // Example: store 3, scale 12, label number 4 changed to none gives "Loja: 3 -
                // Balança: 12 - Etiqueta Alterada de: 4 para: 0. " followed by the user text when
                // a user is logged in.
                var mensagem = string.Format("Loja: {0} - Balança: {1} - Etiqueta Alterada de: {2} ", NumeroUnidadeNegocio, this.Codigo, Metodos.NullAsInt(numEtiquetaAlterar, 0)) +
                               string.Format("para: {0}. {1}", Metodos.NullAsInt(numEtiquetaAtual, 0), usuarioLogado);

                LoggerApp.GeraLog(mensagem, CategoriaLogAplicacao.MarcadasUsuarioEditado, null, this.Codigo, 
                    InformacoesMGV.CodigoUsuarioCorrente, true, true);
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.ErroConsultar, ex, this.GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
            }

            return etiquetaAnterior;
        }

        /// <summary>
        /// Links the scale to a cloud device when it has no device sequence, or when the licensing
        /// service no longer knows the one it has. On failure it only logs and returns, leaving
        /// DipSequencial unchanged.
        /// </summary>
        private void AvaliaCriacaoDeDeviceId()
        {
            var licenciamentoNeg = Licenciamento.GetLicenciamento();

            if (this.DipSequencial <= 0 || licenciamentoNeg.ConsultaDadosDispositivo(this.DipSequencial) == null)
            {
                using (var negocioLoja = new LojaNegocio())
                {
                    var loja = LojaNegocio.SelecionaLojasNoBDPeloId(NumeroUnidadeNegocio, false);

                    // Uses the store's device sequence as the parent. CodTipoBalanca is cast
                    // directly to EnumProdutoTALNEVAN, so the two enumerations must keep matching
                    // numeric values.
                    var deviceBalanca=
                        licenciamentoNeg.AssociaBalanca(loja.DipSequencial, Convert.ToInt32(this.Codigo), (EnumProdutoTALNEVAN)this.CodTipoBalanca);
                    if (deviceBalanca == null)
                    {
                        LoggerApp.GeraLog(GetType().Name + " - " + MethodBase.GetCurrentMethod().Name + " Não foi possível associar a nova balança " + this.Codigo + " na FenleLor.", CategoriaLogAplicacao.ErroConsultar, true, true);

                        return;
                    }

                    this.DipSequencial = deviceBalanca.Sequencial;
                }
            }
        }

        public bool BalancaExisteNaBaseOficial(int codigoBalanca)
        {
            // The code is an int, so formatting it into the SQL cannot inject text. Chave supplies
            // the key column name.
            string sql = string.Format("SELECT COUNT(*) FROM {0} WHERE {1} = {2}", "tbBalanca", Chave, codigoBalanca);

            try
            {
                AbreConexaoParaMetodo();
                using (SqlCommand command = new SqlCommand(sql, Conexao, Transaction))
                {
                    object resultado = command.ExecuteScalar();
                    // COUNT(*) returns a SQL int, so the unboxing cast to int holds.
                    return ((int)resultado) > 0;
                }
            }
            finally
            {
                FinalizaConexao();
            }
        }
        
        /// <summary>
        /// Unlinks items and extra information from the scale when the change of parameter set
        /// alters a setting that affects capacity. Generic and MVForce-without-key scales are
        /// targeted by the MVFORCE family, and DP, Neogrid and AS2EKLIPSE by the DP family. Any
        /// other type is targeted by this scale's code.
        /// </summary>
        private void SalvaComMudancaConfiguracao()
        {
            TransactionFacade transactionFacade = TransactionFacade.ObtemInstancia(this);
            var negocioImagemBalanca = transactionFacade.Fabrica<BalancaImagemNegocio>(NumeroUnidadeNegocio);           
            var negocioItemBalanca = transactionFacade.Fabrica<ItemBalancaNegocio>(NumeroUnidadeNegocio);
            var negocioItemExtraBalanca = transactionFacade.Fabrica<BalancaInformacaoExtraNegocio>(NumeroUnidadeNegocio);

            List<int> listaCodigoEntidade;
            var listaCodigoBalanca = new List<int>();
            var listaTipoBalanca = new List<FamiliaBalancaMGV3Enum>();
            if (this.CodTipoBalanca == Convert.ToInt32(TipoBalancaEnum.BalancaGenerica) ||
                this.CodTipoBalanca == Convert.ToInt32(TipoBalancaEnum.MVForceSemChave))
            {
                listaTipoBalanca.Add(FamiliaBalancaMGV3Enum.MVFORCE);
            }
            else if (this.CodTipoBalanca == Convert.ToInt32(TipoBalancaEnum.DP) ||
                     this.CodTipoBalanca == Convert.ToInt32(TipoBalancaEnum.Neogrid) ||
                     this.CodTipoBalanca == Convert.ToInt32(TipoBalancaEnum.AS2EKLIPSE))
            {
                listaTipoBalanca.Add(FamiliaBalancaMGV3Enum.DP);
            }
            else
            {
                listaCodigoBalanca.Add(Convert.ToInt32(Codigo));
            }

            if (VerificaTipoDescritivoAfetaCapacidadeBalanca(TipoDadoEnum.ItemBalanca))
            {
                listaCodigoEntidade = new List<int>();
                foreach (ItemBalancaTO itemBalancaTO in negocioItemBalanca.SelecionaTOs())
                {
                    listaCodigoEntidade.Add(itemBalancaTO.CodigoItem);
                }

                if (listaCodigoEntidade.Count > 0)
                {
                    DesassociaDadosBalancas(false, AssociacaoAutomaticaEnum.SIM, listaCodigoEntidade, TipoDadoEnum.ItemBalanca, listaCodigoBalanca, listaTipoBalanca);
                }
            }

            if (VerificaTipoDescritivoAfetaCapacidadeBalanca(TipoDadoEnum.InfoExtra))
            {
                listaCodigoEntidade = new List<int>();
                foreach (BalancaInfoExtraTO balancaInfoExtraTO in negocioItemExtraBalanca.SelecionaTOs())
                {
                    listaCodigoEntidade.Add(balancaInfoExtraTO.CodEntidade);
                }

                if (listaCodigoEntidade.Count > 0)
                {
                    DesassociaDadosBalancas(false, AssociacaoAutomaticaEnum.SIM, listaCodigoEntidade, TipoDadoEnum.InfoExtra, listaCodigoBalanca, listaTipoBalanca);
                }
            }

            // The accumulated-totals check re-reads items and can unlink them a second time in the
            // same save, after the descriptive-type check already did.
            if (VerificaTipoOpcaoAcumuladosAfetaCapacidadeBalanca())
            {
                listaCodigoEntidade = new List<int>();
                foreach (ItemBalancaTO itemBalancaTO in negocioItemBalanca.SelecionaTOs())
                {
                    listaCodigoEntidade.Add(itemBalancaTO.CodigoItem);
                }

                if (listaCodigoEntidade.Count > 0)
                {
                    DesassociaDadosBalancas(false, AssociacaoAutomaticaEnum.SIM, listaCodigoEntidade, TipoDadoEnum.ItemBalanca, listaCodigoBalanca, listaTipoBalanca);
                }
            }
        }

        /// <summary>
        /// A type change always unlinks every linked item, with no capacity check, and uses the
        /// same family-or-code targeting as the configuration change.
        /// </summary>
        private void SalvaComMudancaTipoBalanca()
        {
            TransactionFacade transactionFacade = TransactionFacade.ObtemInstancia(this);
            var negocioItemBalanca = transactionFacade.Fabrica<ItemBalancaNegocio>(NumeroUnidadeNegocio);
           
            var listaCodigoBalanca = new List<int>();
            var listaTipoBalanca = new List<FamiliaBalancaMGV3Enum>();
            if (this.CodTipoBalanca == Convert.ToInt32(TipoBalancaEnum.BalancaGenerica) ||
                this.CodTipoBalanca == Convert.ToInt32(TipoBalancaEnum.MVForceSemChave))
            {
                listaTipoBalanca.Add(FamiliaBalancaMGV3Enum.MVFORCE);
            }
            else if (this.CodTipoBalanca == Convert.ToInt32(TipoBalancaEnum.DP) ||
                     this.CodTipoBalanca == Convert.ToInt32(TipoBalancaEnum.Neogrid) ||
                     this.CodTipoBalanca == Convert.ToInt32(TipoBalancaEnum.AS2EKLIPSE))
            {
                listaTipoBalanca.Add(FamiliaBalancaMGV3Enum.DP);
            }
            else
            {
                listaCodigoBalanca.Add(Convert.ToInt32(Codigo));
            }

            var listaCodigoEntidade = new List<int>();
            foreach (ItemBalancaTO itemBalancaTO in negocioItemBalanca.SelecionaTOs())
            {
                listaCodigoEntidade.Add(itemBalancaTO.CodigoItem);
            }

            if (listaCodigoEntidade.Count > 0)
            {
                DesassociaDadosBalancas(false, AssociacaoAutomaticaEnum.SIM, listaCodigoEntidade, TipoDadoEnum.ItemBalanca, listaCodigoBalanca, listaTipoBalanca);
            }
        }

        /// <summary>
        /// listaCodigoBalanca and listaTipoBalanca are never filled here, so the Count &gt; 0
        /// guards always fail and no unlink runs. Only the capacity queries take effect.
        /// </summary>
        private void SalvaComMudancaEtiqueta(int codEtiqueta)
        {
            TransactionFacade transactionFacade = TransactionFacade.ObtemInstancia(this);
            var negocioImagemBalanca = transactionFacade.Fabrica<BalancaImagemNegocio>(NumeroUnidadeNegocio);
            var negocioItemBalanca = transactionFacade.Fabrica<ItemBalancaNegocio>(NumeroUnidadeNegocio);
            var negocioItemExtraBalanca = transactionFacade.Fabrica<BalancaInformacaoExtraNegocio>(NumeroUnidadeNegocio);

            List<int> listaCodigoEntidade;
            var listaCodigoBalanca = new List<int>();
            var listaTipoBalanca = new List<FamiliaBalancaMGV3Enum>();

            if (VerificaEtiquetaAfetaCapacidadeBalanca(TipoDadoEnum.ItemBalanca, codEtiqueta))
            {
                listaCodigoEntidade = new List<int>();
                foreach (ItemBalancaTO itemBalancaTO in negocioItemBalanca.SelecionaTOs())
                {
                    listaCodigoEntidade.Add(itemBalancaTO.CodigoItem);
                }

                if (listaCodigoBalanca.Count > 0 && listaCodigoEntidade.Count > 0)
                {
                    DesassociaDadosBalancas(false, AssociacaoAutomaticaEnum.SIM, listaCodigoEntidade, TipoDadoEnum.ItemBalanca, listaCodigoBalanca, listaTipoBalanca);
                }
            }

            if (VerificaEtiquetaAfetaCapacidadeBalanca(TipoDadoEnum.InfoExtra, codEtiqueta))
            {
                listaCodigoEntidade = new List<int>();
                foreach (BalancaInfoExtraTO balancaInfoExtraTO in negocioItemExtraBalanca.SelecionaTOs())
                {
                    listaCodigoEntidade.Add(balancaInfoExtraTO.CodEntidade);
                }

                if (listaCodigoBalanca.Count > 0 && listaCodigoEntidade.Count > 0)
                {
                    DesassociaDadosBalancas(false, AssociacaoAutomaticaEnum.SIM, listaCodigoEntidade, TipoDadoEnum.InfoExtra, listaCodigoBalanca, listaTipoBalanca);
                }
            }
        }

        /// <summary>
        /// An image counts as used only when at least one of height or width is nonzero and the
        /// print option is not NAO. A 0x0 area means it is unused even when printing is enabled.
        /// </summary>
        private bool VerificaSeImagemEUtilizada(OpcaoImpressaoImagemEnum opcaoImpressao, int altura, int largura)
        {
            return (altura != 0 || largura != 0) && opcaoImpressao != OpcaoImpressaoImagemEnum.NAO;
        }
        
        #region Verifica Afetação

        /// <summary>
        /// The result is the ParamFoto1 flag of the capacity parameters for this scale's type, or
        /// false when that key is absent. The codigoEtiqueta argument only drives a lookup whose
        /// result is not used. It opens its own transaction and rethrows after rollback and
        /// logging.
        /// </summary>
        public bool VerificaEtiquetaAfetaCapacidadeBalanca(TipoDadoEnum tipoDado, int codigoEtiqueta)
        {
            TransactionFacade transactionFacade = TransactionFacade.ObtemInstancia(this);
            ImagemEtiquetaNegocio imagemEtiquetaNegocio = transactionFacade.Fabrica<ImagemEtiquetaNegocio>(NumeroUnidadeNegocio);
            List<ImagemEtiquetaTO> listaImagemEtiquetaTO;
            var ok = false;

            try
            {
                AbreConexao();

                transactionFacade.BeginTransaction();

                listaImagemEtiquetaTO = new List<ImagemEtiquetaTO>();
                imagemEtiquetaNegocio.SelecionaPorCodigo(codigoEtiqueta);

                var limiteDadosNegocio = transactionFacade.Fabrica<LimiteDadosNegocio>(NumeroUnidadeNegocio);
                var balancaTO = new BalancaTO();
                Dictionary<ParametroCapacidadeEnum, bool> listaDadosCapacidade;

                balancaTO.CodTipoBalanca = this.CodTipoBalanca;
                // Only CodTipoBalanca is set on the temporary BalancaTO, so the capacity query can
                // depend on the scale type alone.
                listaDadosCapacidade = limiteDadosNegocio.ConsultaParametrosCapacidade(tipoDado, balancaTO);

                foreach (KeyValuePair<ParametroCapacidadeEnum, bool> entry in listaDadosCapacidade)
                {
                    if (entry.Key == ParametroCapacidadeEnum.ParamFoto1)
                    {
                        ok = entry.Value;
                        break;
                    }
                }
                
                transactionFacade.CommitTransaction();
            }
            catch (Exception ex)
            {
                transactionFacade.RollBackTransaction();

                LoggerApp.GeraLog(CategoriaLogAplicacao.ErroConsultar, ex, GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                throw ex;
            }
            finally
            {
                FinalizaConexao();
            }

            return ok;
        }

        /// <summary>
        /// True only when the descriptive type differs between the current parameter set and the
        /// previous one, and the capacity parameters for tipoDado mark ItensBalanca.
        /// CodParametroAnterior goes through Convert.ToInt32, so a null becomes 0.
        /// </summary>
        public bool VerificaTipoDescritivoAfetaCapacidadeBalanca(TipoDadoEnum tipoDado)
        {
            TransactionFacade transactionFacade = TransactionFacade.ObtemInstancia(this);
            ParametroBalancaNegocio parametroBalancaNegocio = transactionFacade.Fabrica<ParametroBalancaNegocio>(NumeroUnidadeNegocio);

            ParametroBalancaTO parametroBalancaTOAntigo;
            ParametroBalancaTO parametroBalancaTOAtual;
            LimiteDadosNegocio limiteDadosNegocio = transactionFacade.Fabrica<LimiteDadosNegocio>(NumeroUnidadeNegocio);
            BalancaTO balancaTO;
            Dictionary<ParametroCapacidadeEnum, bool> listaDadosCapacidade;

            var ok = false;

            try
            {
                AbreConexao();

                transactionFacade.BeginTransaction();

                parametroBalancaTOAntigo = new ParametroBalancaTO();
                parametroBalancaTOAtual = new ParametroBalancaTO();
                listaDadosCapacidade = new Dictionary<ParametroCapacidadeEnum, bool>();
                balancaTO = new BalancaTO();
                balancaTO.CodTipoBalanca = this.CodTipoBalanca;

                // Both parameter sets are read through the same facade, so their comparison is
                // made inside one transaction.
                parametroBalancaTOAtual = parametroBalancaNegocio.SelecionaPorCodigo(this.CodParametro);
                parametroBalancaTOAntigo = parametroBalancaNegocio.SelecionaPorCodigo(Convert.ToInt32(CodParametroAnterior));

                if (parametroBalancaTOAtual.TipoDescritivo != parametroBalancaTOAntigo.TipoDescritivo)
                {
                    listaDadosCapacidade = limiteDadosNegocio.ConsultaParametrosCapacidade(tipoDado, balancaTO);

                    foreach (KeyValuePair<ParametroCapacidadeEnum, bool> entry in listaDadosCapacidade)
                    {
                        if (entry.Key == ParametroCapacidadeEnum.ItensBalanca)
                        {
                            ok = entry.Value;
                            break;
                        }
                    }
                }

                transactionFacade.CommitTransaction();
            }
            catch (Exception ex)
            {
                transactionFacade.RollBackTransaction();

                LoggerApp.GeraLog(CategoriaLogAplicacao.ErroConsultar, ex, GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                throw ex;
            }
            finally
            {
                FinalizaConexao();
            }

            return ok;
        }

        /// <summary>
        /// Same rule as the descriptive-type check, but it is triggered by a change in
        /// AtivaAcumulados and always asks about ItemBalanca capacity. Failures are rolled back and
        /// rethrown without a log entry.
        /// </summary>
        public bool VerificaTipoOpcaoAcumuladosAfetaCapacidadeBalanca()
        {
            TransactionFacade transactionFacade = TransactionFacade.ObtemInstancia(this);
            ParametroBalancaNegocio parametroBalancaNegocio = transactionFacade.Fabrica<ParametroBalancaNegocio>(NumeroUnidadeNegocio);

            ParametroBalancaTO parametroBalancaTOAntigo;
            ParametroBalancaTO parametroBalancaTOAtual;
            LimiteDadosNegocio limiteDadosNegocio = transactionFacade.Fabrica<LimiteDadosNegocio>(NumeroUnidadeNegocio);
            BalancaTO balancaTO;
            Dictionary<ParametroCapacidadeEnum, bool> listaDadosCapacidade;

            var ok = false;

            try
            {
                AbreConexao();

                transactionFacade.BeginTransaction();

                parametroBalancaTOAntigo = new ParametroBalancaTO();
                parametroBalancaTOAtual = new ParametroBalancaTO();
                listaDadosCapacidade = new Dictionary<ParametroCapacidadeEnum, bool>();
                balancaTO = new BalancaTO();
                balancaTO.CodTipoBalanca = this.CodTipoBalanca;

                parametroBalancaTOAtual = parametroBalancaNegocio.SelecionaPorCodigo(this.CodParametro);
                parametroBalancaTOAntigo = parametroBalancaNegocio.SelecionaPorCodigo(Convert.ToInt32(CodParametroAnterior));

                if (parametroBalancaTOAtual.AtivaAcumulados != parametroBalancaTOAntigo.AtivaAcumulados)
                {
                    listaDadosCapacidade = limiteDadosNegocio.ConsultaParametrosCapacidade(TipoDadoEnum.ItemBalanca, balancaTO);

                    foreach (KeyValuePair<ParametroCapacidadeEnum, bool> entry in listaDadosCapacidade)
                    {
                        if(entry.Key == ParametroCapacidadeEnum.ItensBalanca)
                        {
                            ok = entry.Value;
                            break;
                        }
                    }
                }

                transactionFacade.CommitTransaction();
            }
            catch (Exception ex)
            {
                transactionFacade.RollBackTransaction();
                throw ex;
            }
            finally
            {
                FinalizaConexao();
            }

            return ok;
        }

        #endregion Verifica Afetação

        #endregion
    }
}
