/*
 * Manages image records kept in table tbImagem with key IMG_CODIGO, where each instance holds one
 * current record in its fields. Data enters those fields from a DataSet row or an ImagemTO, passes
 * ValidaSalvar, and is written by Salva inside a transaction that also links newly created images
 * to labels. Exclui first removes the image's relationships and item links, then deletes the row
 * in the same transaction. ObtemParametros builds its SQL parameters from the current fields, so
 * Codigo must be set before any save, delete or relationship call. The query methods return
 * ImagemTO lists or dictionaries, and ExportaParaBalancaFTP writes a text index plus picture files
 * for the scales.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Alnolor.MGV6.Comuns.Enums;
using System.Data.SqlClient;
using System.Data;
using System.Collections;
using System.Drawing;
using Alnolor.MGV6.Comuns.TOs;
using System.IO;
using Alnolor.Componentes;
using Alnolor.MGV6.Comuns;
using Alnolor.MGV6.Comuns.Exceptions;
using Alnolor.MGV6.Comuns.Utils;

namespace Alnolor.MGV6.Negocio.Persistencia
{
    public class ImagemNegocio : AbstractNegocio, IInformacoesEntidade, IExportaDadosBalancaFTP
    {
        #region campos
        private string FObservacao = string.Empty;
        private string FNome = string.Empty;
        private PosicionamentoImagemEnum FPosicionamento = PosicionamentoImagemEnum.NaoUsado;
        private DateTime FData = DateTime.Now;
        /// <summary>
        /// Holds a single zero byte until real content is loaded; VerificaImagem rejects it, so an
        /// image must be assigned before a save can pass validation.
        /// </summary>
        private byte[] FImagem = new byte[1];
        /// <summary>
        /// Cache for Exibe, keyed by the image code as text. Only successful lookups are stored, so
        /// a missing code is queried again on every call.
        /// </summary>
        private Dictionary<string, string> FImagemInfDetalhada = new Dictionary<string, string>();
        #endregion
        #region propriedades
        #region propriedades mapeadas
        public string Observacao
        {
            get { return FObservacao; }
            set
            {
                FObservacao = value;
            }
        }

        public string Nome
        {
            get { return FNome; }
            set
            {
                FNome = value;
            }
        }

        public PosicionamentoImagemEnum Posicionamento
        {
            get { return FPosicionamento; }
            set
            {
                FPosicionamento = value;
            }
        }

        public DateTime Data
        {
            get { return FData; }
            set
            {
                FData = value;
            }
        }

        public byte[] Imagem
        {
            get { return FImagem; }
            set
            {
                FImagem = value;
            }
        }
        #endregion

        #endregion
        #region construtor
        public ImagemNegocio(int unidadeNegocio)
            : base(unidadeNegocio)
        {
            // Both constructors only bind the table name and key column; the unit number is passed
            // to the base only here.
            ConstroiClasse();
        }

        public ImagemNegocio()
        {
            ConstroiClasse();
        }


        /// <summary>
        /// Returns the translated summary (code, name, positioning description) for an image code,
        /// using the cache first. The code must be numeric text, since Convert.ToInt32 throws
        /// otherwise; an unknown code returns an empty string.
        /// </summary>
        public string Exibe(string codigo)
        {
            if (FImagemInfDetalhada.ContainsKey(codigo))
                return FImagemInfDetalhada[codigo];
            else
            {
                // Reads without the image bytes because the summary needs only code, name and
                // positioning.
                ImagemTO imagemTO = SelecionaPorCodigo(Convert.ToInt32(codigo), false);
                string strRetorno = string.Empty;
                if (imagemTO != null)
                {
                    strRetorno = string.Format(TraducaoAlnolor.TraduzTagCache(86503), imagemTO.Codigo,
                                                                                  imagemTO.Nome,
                                                                                  imagemTO.Posicionamento.RecuperaDescricao());
                    FImagemInfDetalhada.Add(codigo, strRetorno);
                }
                return strRetorno;
            }
        }

        #endregion
        #region metodos

        private void ConstroiClasse()
        {
            Tabela = "tbImagem";
            Chave = "IMG_CODIGO";
        }


        /// <summary>
        /// Loads only the first row of the first table. With no rows the fields are reset instead,
        /// and the data-updated event is raised in both cases.
        /// </summary>
        public override void AtualizaDados(DataSet dados)
        {
            if (dados.Tables[0].Rows.Count > 0)
            {
                DataRow row = dados.Tables[0].Rows[0];
                Codigo = row["IMG_CODIGO"].ToString();

                Observacao = Convert.ToString(row["IMG_OBSERVACAO"]);
                Nome = Convert.ToString(row["IMG_NOME"]);
                Posicionamento = (PosicionamentoImagemEnum)Convert.ToInt32(row["IMG_POSICIONAMENTO"]);
                Data = Convert.ToDateTime(row["IMG_DATA"]);
                Imagem = (byte[])row["IMG_ARQUIVO"];
            }
            else
            {
                LimpaCampos();
            }
            ChamaEventoDadoAtualizado();
        }

        /// <summary>
        /// A null TO leaves every field unchanged and raises no event, unlike the DataSet overload.
        /// </summary>
        public void AtualizaDados(ImagemTO imagemTO)
        {
            if (imagemTO != null)
            {
                Codigo = imagemTO.Codigo;
                Observacao = imagemTO.Observacao;
                Nome = imagemTO.Nome;
                Posicionamento = imagemTO.Posicionamento;
                Data = imagemTO.Data;
                Imagem = imagemTO.Imagem;
            }
        }

        /// <summary>
        /// Restores the same defaults as the field initializers and then raises the empty-record
        /// event.
        /// </summary>
        public override void LimpaCampos()
        {
            Codigo = string.Empty;
            Observacao = string.Empty;
            Nome = string.Empty;
            Posicionamento = PosicionamentoImagemEnum.NaoUsado;
            Data = DateTime.Now;
            Imagem = new byte[1];
            ChamaEventoCadastroVazio();
        }
      
        /// <summary>
        /// The same six parameters serve saving and the three relationship-removal procedures, so
        /// those procedures receive the full current record even if they use only the code.
        /// </summary>
        protected override SqlParameter[] ObtemParametros()
        {
            SqlParameter[] parametros = new SqlParameter[6];
            parametros[0] = new SqlParameter("@IMG_CODIGO", Codigo);
            parametros[1] = new SqlParameter("@IMG_OBSERVACAO", Observacao);
            parametros[2] = new SqlParameter("@IMG_NOME", Nome);
            parametros[3] = new SqlParameter("@IMG_POSICIONAMENTO", Posicionamento);
            parametros[4] = new SqlParameter("@IMG_DATA", Data);
            parametros[5] = new SqlParameter("@IMG_ARQUIVO", Imagem);
            return parametros;
        }


        /// <summary>
        /// Override para atualizar estado da imagem.
        /// </summary>
        internal override void Atualiza()
        {
            // The scale-image helper comes from the same TransactionFacade so its state change
            // joins the transaction of the image update.
            TransactionFacade tf = TransactionFacade.ObtemInstancia(this);
            //instancia balanca imagem negocio
            BalancaImagemNegocio balancaImagemNegocio = tf.Fabrica<BalancaImagemNegocio>(NumeroUnidadeNegocio);
            //atualiza a imagem
            base.Atualiza();
            //atualiza o estado da imagem na associacao
            balancaImagemNegocio.AtualizaEstadoBalanca(Convert.ToInt32(Codigo), EstadoBalancaEnum.Alterado);
        }

        /// <summary>
        /// Checks run in a fixed order and the first failure throws. For example, code "240" passes
        /// the 1 to 9999 range but is then refused by the 235 to 260 block; a valid code with an
        /// unreadable file fails only at the image check.
        /// </summary>
        public override void ValidaSalvar()
        {
            if (!CamposObrigatoriosPreenchidos())
                throw new CampoObrigatorioException(TraducaoMensagens._998);

            // Codigo is known to be numeric from here on, so the Convert.ToInt32 calls below
            // cannot fail on format.
            if (!ValidaCodigo(1, 9999))
                throw new DadosInvalidosException(TraducaoMensagens._6996);

            if (Convert.ToInt32(Codigo) >= 235 && Convert.ToInt32(Codigo) <= 260)
            {
                throw new DadosInvalidosException(TraducaoMensagens._106527, 21, 190, 260);
            }

            if (!VerificaImagem(Imagem))
                throw new DadosInvalidosException(TraducaoMensagens._6997);

            //atualiza a data de cadastro/modificao da imagem
            Data = DateTime.Now;
            // The timestamp is set only after all local checks pass, so a refused save leaves Data
            // untouched.
            base.ValidaSalvar();
        }

        /// <summary>
        /// Accepts the bytes only if GDI+ can decode them and yields a raster Bitmap, which covers
        /// formats such as BMP and JPEG; a vector metafile or any decoding exception gives false.
        /// </summary>
        private bool VerificaImagem(byte[] imagemBytes)
        {
            try
            {
                //pega a imagem em Image a partir do array de bytes
                using (Image imagem = Image.FromStream(new MemoryStream(imagemBytes)))
                {
                    //verifica se realmente ́e uma imagem do tipo Bitmap
                    return imagem is Bitmap;
                }
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Codigo and Nome must be non-blank after trimming.
        /// </summary>
        private bool CamposObrigatoriosPreenchidos()
        {
            return (!Codigo.Trim().Equals(string.Empty) &&
                    !Nome.Trim().Equals(string.Empty) &&
                    !Posicionamento.ToString().Trim().Equals(string.Empty));
        }

        /// <summary>
        /// Returns every image with its file bytes; an empty list comes back when the query yields
        /// no table.
        /// </summary>
        public override List<AbstractTO> SelecionaTOs()
        {
            List<AbstractTO> dados = new List<AbstractTO>();
            DataSet ds = Seleciona("selecionarTodos");

            if (ds.Tables.Count > 0)
            {
                ImagemTO imagemTO;
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    imagemTO = new ImagemTO();
                    imagemTO.Codigo = dr["IMG_CODIGO"].ToString();
                    imagemTO.Observacao = Convert.ToString(dr["IMG_OBSERVACAO"]);
                    imagemTO.Nome = Convert.ToString(dr["IMG_NOME"]);
                    imagemTO.Posicionamento = (PosicionamentoImagemEnum)Convert.ToInt32(dr["IMG_POSICIONAMENTO"]);
                    imagemTO.Imagem = (byte[])dr["IMG_ARQUIVO"];
                    imagemTO.Data = Convert.ToDateTime(dr["IMG_DATA"]);

                    dados.Add(imagemTO);
                }
            }
            return dados;
        }

        /// <summary>
        /// Limits the result to images positioned as Item and leaves the bytes out, keeping the
        /// list light.
        /// </summary>
        public List<AbstractTO> SelecionaTOsItem()
        {
            List<AbstractTO> dados = new List<AbstractTO>();
            SqlParameter[] parametro = new SqlParameter[1];
            parametro[0] = new SqlParameter("@IMG_POSICIONAMENTO", PosicionamentoImagemEnum.Item);
            DataSet ds = Seleciona("selecionarImagemPorPosicionamento", parametro);

            if (ds.Tables.Count > 0)
            {
                ImagemTO imagemTO;
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    imagemTO = new ImagemTO();
                    imagemTO.Codigo = dr["IMG_CODIGO"].ToString();
                    imagemTO.Observacao = Convert.ToString(dr["IMG_OBSERVACAO"]);
                    imagemTO.Nome = Convert.ToString(dr["IMG_NOME"]);
                    imagemTO.Posicionamento = (PosicionamentoImagemEnum)Convert.ToInt32(dr["IMG_POSICIONAMENTO"]);
                    imagemTO.Data = Convert.ToDateTime(dr["IMG_DATA"]);
                    
                    dados.Add(imagemTO);
                }
            }
            return dados;
        }

        /// <summary>
        /// Returns images not present in the given list of codes, or null when the query yields no
        /// table.
        /// </summary>
        public List<ImagemTO> ConsultaImagensNaoAssociadasBalanca(List<string> listaAssociacaoEntidade)
        {
            List<ImagemTO> dados = null;
            DataSet ds = Seleciona("selecionarImagensNaoAssociadas");

            if (ds.Tables.Count > 0)
            {
                dados = new List<ImagemTO>();
                ImagemTO imagemTO;
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    //incrementa o progresso
                    BarraProgresso.IncrementaProgresso();

                    // Codes are compared as text, so the list must hold them in the same format
                    // that IMG_CODIGO.ToString produces.
                    if (!listaAssociacaoEntidade.Contains(dr["IMG_CODIGO"].ToString()))
                    {
                        imagemTO = new ImagemTO();
                        imagemTO.Codigo = dr["IMG_CODIGO"].ToString();
                        imagemTO.Observacao = Convert.ToString(dr["IMG_OBSERVACAO"]);
                        imagemTO.Nome = Convert.ToString(dr["IMG_NOME"]);
                        imagemTO.Posicionamento = (PosicionamentoImagemEnum)Convert.ToInt32(dr["IMG_POSICIONAMENTO"]);
                        imagemTO.Data = Convert.ToDateTime(dr["IMG_DATA"]);

                        dados.Add(imagemTO);
                    }
                }
            }
            return dados;
        }

        /// <summary>
        /// Override para não deixar excluir imagens pré-cadastradas e avisar o usuário que não deve ser excluída.
        /// </summary>
        internal override void ValidaExcluir()
        {
            // Codes 1 to 21 are the pre-registered images and are refused before the base checks
            // run.
            if (Validador.ValidaIntervalo(Convert.ToInt32(Codigo), 1, 21))
            {
                throw new DadosInvalidosException(TraducaoMensagens._6998);
            }
            base.ValidaExcluir();
        }

        /// <summary>
        /// Override para
        /// Associar imagem a todas as etiquetas de todos os tamanhos ao cadastrar nova imagem
        /// </summary>
        /// <returns>True, salvou</returns>
        public override bool Salva()
        {
            // The label helper is built from the same TransactionFacade so the association is
            // committed or rolled back together with the image row.
            TransactionFacade tf = TransactionFacade.ObtemInstancia(this);
            ImagemNegocio imagemNegocio = tf.Fabrica<ImagemNegocio>(NumeroUnidadeNegocio);
            ImagemEtiquetaNegocio imagemEtiquetaNegocio = tf.Fabrica<ImagemEtiquetaNegocio>(NumeroUnidadeNegocio);
            ImagemTO imagemTO = new ImagemTO();
            // Whether the record is new is captured at entry so the association decision reflects
            // the state before base.Salva runs.
            bool isNovoRegistro = NovoRegistro;

            try
            {
                AbreConexao();
                // The connection is opened before the transaction begins; FinalizaConexao in the
                // finally block closes it on every path.
                tf.BeginTransaction();

                // verifica se houve erro no salvar
                if (!base.Salva())
                {
                    tf.RollBackTransaction();
                    return false;
                }

                // The TO carries only code, bytes and positioning, the data handed to the label
                // association.
                imagemTO.Codigo = Codigo;
                imagemTO.Imagem = Imagem;
                imagemTO.Posicionamento = Posicionamento;
                // Only a newly created image is linked to the labels; editing an existing one
                // leaves its associations as they are.
                if (isNovoRegistro)
                    imagemEtiquetaNegocio.AssociaImagemEtiqueta(imagemTO, null);
                tf.CommitTransaction();
            }
            catch (SqlException ex)
            {
                // Database errors are rolled back, logged and passed to TrataErro, and the method
                // returns false without rethrowing.
                tf.RollBackTransaction();
                LoggerApp.GeraLog(Alnolor.Componentes.Logger.CategoriaLogAplicacao.ErroProcessamento,
                                  ex,
                                  GetType().ToString(),
                                  System.Reflection.MethodInfo.GetCurrentMethod().Name,
                                  InformacoesMGV.CodigoUsuarioCorrente);
                TrataErro(ex);
                return false;
            }
            catch (Exception ex)
            {
                tf.RollBackTransaction();
                LoggerApp.GeraLog(Alnolor.Componentes.Logger.CategoriaLogAplicacao.ErroProcessamento,
                                  ex,
                                  GetType().ToString(),
                                  System.Reflection.MethodInfo.GetCurrentMethod().Name,
                                  InformacoesMGV.CodigoUsuarioCorrente);
                MensagemErroCadastro = ex.Message;
                // For other errors the message is stored and the error event decides the outcome:
                // when it reports false, the exception is rethrown to the caller.
                if (!ChamaErroEvento())
                    throw ex;
                else
                    return false;
            }
            finally
            {
                FinalizaConexao();
            }
            return true;
        }

        /// <summary>
        /// Uses the current Codigo through ObtemParametros, so it must be set before calling.
        /// </summary>
        public void ExcluiRelacionamentoBalanca()
        {
            SqlParameter[] parametros = ObtemParametros();
            Executa("excluirRelacionamentoBalanca", parametros);
        }

        private void ExcluiRelacionamentoOrgaoInspecaoEstadual()
        {
            SqlParameter[] parametros = ObtemParametros();
            Executa("excluirRelacionamentoOrgaoInspecaoEstadual", parametros);
        }

        private void ExcluiRelacionamentoCfgInfNutricional()
        {
            SqlParameter[] parametros = ObtemParametros();
            Executa("excluirRelacionamentoCFGInfNutri", parametros);
        }

        /// <summary>
        /// Override para excluir associação com as balançaas, e deletar as imagens das etiquetas.
        /// </summary>
        /// <returns>true, conseguiu excluir</returns>
        public override bool Exclui()
        {
            // The item helper shares the transaction so detaching items is undone if the later
            // delete fails.
            TransactionFacade tf = TransactionFacade.ObtemInstancia(this);
            ItemNegocio itemNegocio = tf.Fabrica<ItemNegocio>(NumeroUnidadeNegocio);

            try
            {
                AbreConexao();
                tf.BeginTransaction();
                // Relationships with scales, the state inspection body and nutritional
                // configuration are removed, and items are detached, before the image row itself
                // is deleted, so nothing still points to it when base.Exclui runs.
                ExcluiRelacionamentoBalanca();
                ExcluiRelacionamentoOrgaoInspecaoEstadual();
                ExcluiRelacionamentoCfgInfNutricional();

                // The image code must be numeric text here; a format error lands in the general
                // catch below.
                itemNegocio.CodImagem = Convert.ToInt32(Codigo);
                itemNegocio.DesassociaImagem();

                //Monta parametros para chamar a operação de Delete na classe base, que irá acionar o Delete no DAO
                if (!base.Exclui())
                {
                    tf.RollBackTransaction();
                    return false;
                }
                tf.CommitTransaction();
            }
            catch (SqlException ex)
            {
                tf.RollBackTransaction();
                LoggerApp.GeraLog(Alnolor.Componentes.Logger.CategoriaLogAplicacao.ErroProcessamento,
                                  ex,
                                  GetType().ToString(),
                                  System.Reflection.MethodInfo.GetCurrentMethod().Name,
                                  InformacoesMGV.CodigoUsuarioCorrente);
                TrataErro(ex);
                return false;
            }
            catch (Exception ex)
            {
                tf.RollBackTransaction();
                LoggerApp.GeraLog(Alnolor.Componentes.Logger.CategoriaLogAplicacao.ErroProcessamento,
                                  ex,
                                  GetType().ToString(),
                                  System.Reflection.MethodInfo.GetCurrentMethod().Name,
                                  InformacoesMGV.CodigoUsuarioCorrente);
                MensagemErroCadastro = ex.Message;
                ChamaErroEvento();
                return false;
            }
            finally
            {
                FinalizaConexao();
            }
            return true;
        }

        public List<AbstractTO> ConsultaImagensAssociadasBalanca(int codigoBalanca, string query)
        {
            List<AbstractTO> dados = null;
            SqlParameter[] parametros = new SqlParameter[1];
            parametros[0] = new SqlParameter("@BAL_CODIGO", codigoBalanca);

            ImagemTO imagemTO;
            DataSet ds = Seleciona(query, parametros);

            if (ds.Tables.Count > 0) dados = new List<AbstractTO>();

            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                imagemTO = new ImagemTO();
                imagemTO.Codigo = dr["IMG_CODIGO"].ToString();
                imagemTO.Observacao = Convert.ToString(dr["IMG_OBSERVACAO"]);
                imagemTO.Nome = Convert.ToString(dr["IMG_NOME"]);
                imagemTO.Posicionamento = (PosicionamentoImagemEnum)Convert.ToInt32(dr["IMG_POSICIONAMENTO"]);
                imagemTO.Data = Convert.ToDateTime(dr["IMG_DATA"]);
                imagemTO.Imagem = (byte[])dr["IMG_ARQUIVO"];

                dados.Add(imagemTO);
            }
            return dados;
        }

        public ImagemTO SelecionaPorCodigo(int codImagem, bool lerImagem)
        {
            return ConsultaPorCodigo(codImagem, lerImagem);
        }

        /// <summary>
        /// Returns the first matching TO, or null when no row matches; lerImagem decides whether
        /// the bytes are loaded.
        /// </summary>
        internal ImagemTO ConsultaPorCodigo(int codigoImagem, bool lerImagem)
        {
            List<AbstractTO> retorno;
            SqlParameter[] parametros = new SqlParameter[1];
            parametros[0] = new SqlParameter("@IMG_CODIGO", codigoImagem);
            retorno = SelecionaTOs("selecionarPorCodigo", parametros, lerImagem);
            if (retorno.Count > 0)
                return (ImagemTO)retorno[0];
            else
                return null;
        }

        /// <summary>
        /// Runs any named query and maps each row through MontaTO; an empty list comes back when no
        /// table is returned.
        /// </summary>
        public List<AbstractTO> SelecionaTOs(string queryAlias, SqlParameter[] parametros, bool lerImagem)
        {
            List<AbstractTO> retorno = new List<AbstractTO>();
            DataSet ds = Seleciona(queryAlias, parametros);
            if (ds.Tables.Count > 0)
            {
                foreach (DataRow row in ds.Tables[0].Rows)
                {
                    retorno.Add(MontaTO(row, lerImagem));
                }
            }
            return retorno;
        }

        /// <summary>
        /// Expects all five IMG_ columns in the row and reads IMG_ARQUIVO only when lerImagem is
        /// true; otherwise Imagem keeps the TO's own default.
        /// </summary>
        internal AbstractTO MontaTO(DataRow drAtual, bool lerImagem)
        {
            ImagemTO imagemTO = new ImagemTO();
            imagemTO.Codigo = drAtual["IMG_CODIGO"].ToString();
            imagemTO.Observacao = Convert.ToString(drAtual["IMG_OBSERVACAO"]);
            imagemTO.Nome = Convert.ToString(drAtual["IMG_NOME"]);
            imagemTO.Posicionamento = (PosicionamentoImagemEnum)Convert.ToInt32(drAtual["IMG_POSICIONAMENTO"]);
            imagemTO.Data = Convert.ToDateTime(drAtual["IMG_DATA"]);
            if (lerImagem)
                imagemTO.Imagem = (byte[])(drAtual["IMG_ARQUIVO"]);
            return imagemTO;
        }

        /// <summary>
        /// Maps every image by its code without the bytes; Dictionary.Add throws ArgumentException
        /// if two rows share a code.
        /// </summary>
        public IDictionary<string, AbstractTO> SelecionaDicionarioTOs()
        {
            AbstractTO imagemTO;
            IDictionary<string, AbstractTO> retorno = new Dictionary<string, AbstractTO>();
            DataSet ds = Seleciona("selecionarTodos");

            if (ds.Tables.Count > 0)
            {
            foreach (DataRow row in ds.Tables[0].Rows)
            {
                    imagemTO = MontaTO(row, false);
                    retorno.Add(imagemTO.Codigo, imagemTO);
            }
            }

            return retorno;

        }

        /// <summary>
        /// Same mapping as SelecionaDicionarioTOs but with the file bytes loaded, so memory use
        /// grows with the stored images.
        /// </summary>
        public IDictionary<string, AbstractTO> SelecionaDicionarioComBytesDaImagemTOs()
        {
            ImagemTO imagemTO;
            IDictionary<string, AbstractTO> retorno = new Dictionary<string, AbstractTO>();
            DataSet ds = Seleciona("selecionarTodos");

            if (ds.Tables.Count > 0)
            {
                foreach (DataRow row in ds.Tables[0].Rows)
                {
                    imagemTO = (ImagemTO)MontaTO(row, true);
                    retorno.Add(imagemTO.Codigo, imagemTO);
                }
            }

            return retorno;
        }

        /// <summary>
        /// Removes user images while keeping the pre-registered ranges. For example, codes 5 and
        /// 200 remain, while 22 and 235 are deleted.
        /// </summary>
        public void ApagaImagensBanco()
        {
            //instrução sql que deleta as imagens cadastradas pelo usuário
            string instrucao = "delete tbImagem where IMG_CODIGO > 21 and IMG_CODIGO not between 190 and 234";
            Executa(instrucao);
        }

        /// <summary>
        /// Writes one index line per label image and copies each picture into the media folder.
        /// Every entry in lista must be an ImagemEtiquetaTO, since the foreach casts it, and its
        /// image must exist because Nome and the bytes are read from the lookup.
        /// </summary>
        public void ExportaParaBalancaFTP(ExportaArquivoTO exportaArquivoTO,List<AbstractTO> lista)
        {
            //pasta raiz dos arquivos de configuração
            string folder = Metodos.IncluiBarra(Path.GetDirectoryName(exportaArquivoTO.CaminhoArquivo));
            //pasta onde os arquivos de midia e de sugestão de máscara serão gravados
            folder = folder + ConstantesComuns.PastaMidias;
            // The folder is built from the index file's directory plus the media folder name, and
            // a trailing separator is ensured before file names are appended to it.
            folder = Metodos.IncluiBarra(folder);

            if (!Directory.Exists(folder))
                Directory.CreateDirectory(folder);

            // Encoding.Default is only a fallback; the configured encoding read from the settings
            // replaces it before any line is written.
            Encoding encoding = Encoding.Default;

            using (ConfiguracaoAplicacaoNegocio configuracaoAplicacaoNegocio = new ConfiguracaoAplicacaoNegocio(NumeroUnidadeNegocio))
            {
                encoding = configuracaoAplicacaoNegocio.CarregaDadosEncoding().EncodingAlnolor;
            }

            // The index file is deleted first because lines are appended below; otherwise a new
            // export would add to the previous one.
            if (File.Exists(exportaArquivoTO.CaminhoArquivo))
                File.Delete(exportaArquivoTO.CaminhoArquivo);

            string linha = string.Empty;
            foreach (ImagemEtiquetaTO item in lista)
            {
                // Loads the full record with bytes, since the list items carry only the code and
                // type.
                ImagemTO imagemTO = ConsultaPorCodigo(item.CodigoDaImagemNaTabelaImagem, true);

                // Codes are padded to six digits, so code 42 becomes "000042".
                string codImagem = item.CodigoDaImagemNaTabelaImagem.ToString("000000");
                string tipoImagem;
                // Item exports as the item type and Identificao as the identification type;
                // every other positioning exports as the PLU type.
                if (item.TipoImagem == PosicionamentoImagemEnum.Item)
                    tipoImagem = ((int)ImagemSubTipos_ArquivosFTP.ITEM_JPG_BMP).ToString("00");
                else if (item.TipoImagem == PosicionamentoImagemEnum.Identificao)
                    tipoImagem = ((int)ImagemSubTipos_ArquivosFTP.IDENTIFICACAO_JPG_BMP).ToString("00");
                else
                    tipoImagem = ((int)ImagemSubTipos_ArquivosFTP.PLU_JPG_BMP).ToString("00");

                // The name is padded or cut to exactly MAX_DESCRICAO (100) characters: a
                // 3-character name gets 97 trailing spaces, and a 120-character name keeps its
                // first 100.
                string descricao = imagemTO.Nome.PadRight(CONSTANTES.MAX_DESCRICAO, ' ').Substring(0, CONSTANTES.MAX_DESCRICAO);

                // The picture file takes its extension from the image name. For code 42 with type
                // value T and name "logo.bmp", the file is "000042_TT.bmp", where TT is T as two
                // digits.
                string pictureFileName = codImagem + "_" + tipoImagem + Path.GetExtension(imagemTO.Nome);
                // Each line is fixed-width: 6 digits of code, 2 of type, 100 of description, then
                // the picture file name.
                linha = codImagem + tipoImagem + descricao + pictureFileName;

                // The file is reopened and appended for each image, using the configured encoding.
                File.AppendAllText(exportaArquivoTO.CaminhoArquivo, linha + Environment.NewLine, encoding);

                //salva a imagem no diretorio de imagens no arquivo de configuracao
                //(so salva os arquivos caso eles nao existam ja)
                if (!File.Exists(folder+pictureFileName))
                    Funcoes.SalvaImagem(imagemTO.Imagem, folder+pictureFileName);
            }
        }

        /// <summary>
        /// Seleciona todas as imagens com posicionamento diferente individual
        /// </summary>
        /// <returns></returns>
        public List<AbstractTO> SelecionaTOsExportacao()
        {
            // Unlike SelecionaTOsItem, this list includes the image bytes for every row returned
            // by the export query.
            List<AbstractTO> dados = new List<AbstractTO>();
            DataSet ds = Seleciona("selecionarimagemexportacao");

            if (ds.Tables.Count > 0)
            {
                foreach (DataRow row in ds.Tables[0].Rows)
                {
                    dados.Add(MontaTO(row, true));
                }
            }
            return dados;
        }

        /// <summary>
        /// classe com as constantes comuns à ImagemNegocio
        /// </summary>
        public class CONSTANTES
        {
            //tamanho maximo da descrição da imagem
            public static int MAX_DESCRICAO = 100;

        }
        #endregion
    }
}
