using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Text;
using Alnolor.Componentes;
using Alnolor.Componentes.Logger;
using Alnolor.MGV.Negocio.Persistencia;
using Alnolor.MGV6.Comunicacao.Enum;
using Alnolor.MGV6.Comunicacao.Transaction;
using Alnolor.MGV6.Comuns;
using Alnolor.MGV6.Comuns.Enums;
using Alnolor.MGV6.Comuns.Exceptions;
using Alnolor.MGV6.Comuns.TOs;
using Alnolor.MGV6.Comuns.Utils;

namespace Alnolor.MGV6.Negocio.Persistencia
{
    public class ImagemNegocio : AbstractNegocio, IInformacoesEntidade, IExportaDadosBalancaFTP
    {
        #region Propriedades

        public string Observacao
        {
            get { return FObservacao; }
            set { FObservacao = value; }
        }

        public string Nome
        {
            get { return FNome; }
            set { FNome = value; }
        }

        public PosicionamentoImagemEnum Posicionamento
        {
            get { return FPosicionamento; }
            set { FPosicionamento = value; }
        }

        public DateTime Data
        {
            get { return FData; }
            set { FData = value; }
        }

        public byte[] Imagem
        {
            get { return FImagem; }
            set { FImagem = value; }
        }

        #endregion Propriedades

        #region Atributos

        private string FObservacao = string.Empty;
        private string FNome = string.Empty;
        private PosicionamentoImagemEnum FPosicionamento = 0;
        private DateTime FData = DateTime.Now;
        private byte[] FImagem = new byte[1];
        private Dictionary<string, string> FImagemInfDetalhada = new Dictionary<string, string>();

        #endregion Atributos

        #region Construtores

        public ImagemNegocio(int unidadeNegocio)
            : base(unidadeNegocio)
        {
            ConstroiClasse();
        }

        public ImagemNegocio()
        {
            ConstroiClasse();
        }

        #endregion Construtores

        #region Metodos
        /// <summary>
        /// Returns the cached description when present; otherwise reads the image without its bytes
        /// and caches the formatted text. Only found codes are cached, so an unknown code is looked
        /// up again on every call and yields an empty string. A code that is not numeric makes
        /// Convert.ToInt32 throw.
        /// </summary>
        public string Exibe(string codigo)
        {
            if (FImagemInfDetalhada.ContainsKey(codigo))
            {
                return FImagemInfDetalhada[codigo];
            }
            else
            {
                ImagemTO imagemTO = SelecionaPorCodigo(Convert.ToInt32(codigo), false);

                string insert = string.Empty;                               
                if (imagemTO != null)
                {
                    // The translated template takes three arguments in this order: the code, the
                    // name and the positioning description.
                    insert = string.Format(TraducaoAlnolor.TraduzTagCache(86503, ""), imagemTO.Codigo, imagemTO.Nome, imagemTO.Posicionamento.RecuperaDescricao());
                    FImagemInfDetalhada.Add(codigo, insert);
                }
                return insert;
            }
        }
        private void ConstroiClasse()
        {
            Tabela = "tbImagem";
            Chave = "IMG_CODIGO";
        }

        public override void AtualizaDados(DataSet dados)
        {
            if (dados.Tables[0].Rows.Count > 0)
            {
                DataRow linha = dados.Tables[0].Rows[0];
                Codigo = linha["IMG_CODIGO"].ToString();
                Observacao = Convert.ToString(linha["IMG_OBSERVACAO"]);
                Nome = Convert.ToString(linha["IMG_NOME"]);
                Posicionamento = (PosicionamentoImagemEnum)Convert.ToInt32(linha["IMG_POSICIONAMENTO"]);
                Data = Convert.ToDateTime(linha["IMG_DATA"]);
                Imagem = (byte[])linha["IMG_ARQUIVO"];
            }
            else
            {
                LimpaCampos();
            }
            ChamaEventoDadoAtualizado();
        }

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

        public override void LimpaCampos()
        {
            Codigo = string.Empty;
            Observacao = string.Empty;
            Nome = string.Empty;
            Posicionamento = 0;
            Data = DateTime.Now;
            Imagem = new byte[1];
            ChamaEventoCadastroVazio();
        }

        protected override System.Data.SqlClient.SqlParameter[] ObtemParametros()
        {
            SqlParameter[] arrSqlParameters = new SqlParameter[6];
            arrSqlParameters[0] = new SqlParameter("@IMG_CODIGO", Codigo);
            arrSqlParameters[1] = new SqlParameter("@IMG_OBSERVACAO", Observacao);
            arrSqlParameters[2] = new SqlParameter("@IMG_NOME", Nome);
            arrSqlParameters[3] = new SqlParameter("@IMG_POSICIONAMENTO", Posicionamento);
            arrSqlParameters[4] = new SqlParameter("@IMG_DATA", Data);
            arrSqlParameters[5] = new SqlParameter("@IMG_ARQUIVO", Imagem);
            return arrSqlParameters;
        }

        /// <summary>
        /// The scale-image handler is obtained from the same TransactionFacade as this entity, so
        /// the state change below is made alongside the row update. After the image row is updated,
        /// the scales linked to this image are marked NovoConfig so they are flagged for the new
        /// image.
        /// </summary>
        internal override void Atualiza()
        {
            TransactionFacade tf = TransactionFacade.ObtemInstancia(this);
            BalancaImagemNegocio balancaImagemNegocio = tf.Fabrica<BalancaImagemNegocio>(NumeroUnidadeNegocio);
            base.Atualiza();
            balancaImagemNegocio.AtualizaEstadoBalanca(Convert.ToInt32(Codigo), EstadoBalancaEnum.NovoConfig);
        }

        /// <summary>
        /// The checks run in this order: required fields first, then the code range, then the
        /// reserved block, then the image bytes. The date is stamped only after every check passes.
        /// </summary>
        public override void ValidaSalvar()
        {
            if (!CamposObrigatoriosPreenchidos())
            {
                throw (new CampoObrigatorioException("998"));
            }

            // The code must fall between 1 and 9999 according to ValidaCodigo. This check runs
            // before the Convert.ToInt32 calls below, so they receive a numeric code.
            if (!ValidaCodigo(1, 9999))
            {
                throw (new DadosInvalidosException("6996"));
            }
            
            // Codes 235 to 260 inclusive are rejected even though they lie inside the accepted
            // range.
            if (Convert.ToInt32(Codigo) >= 235 && Convert.ToInt32(Codigo) <= 260)
            {
                throw (new DadosInvalidosException("106527", 21, 190, 260));
            }

            // The bytes must decode with System.Drawing as a Bitmap. Any decode failure, including
            // null or truncated data, is reported as invalid data rather than thrown.
            if (!VerificaImagem(Imagem))
            {
                throw (new DadosInvalidosException("6997"));
            }

            // The stored date is always the save time, overwriting whatever the caller set.
            Data = DateTime.Now;
            base.ValidaSalvar();
        }

        /// <summary>
        /// Image.FromStream throws on unreadable data, and the catch turns that into false. The
        /// image is disposed after the type check.
        /// </summary>
        private bool VerificaImagem(byte[] imagemBytes)
        {
            try
            {
                using (Image imagem = Image.FromStream(new MemoryStream(imagemBytes)))
                {
                    return imagem is Bitmap;
                }
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Posicionamento is an enum, so its ToString is never empty. In practice this line only
        /// requires Codigo and Nome to be non-blank.
        /// </summary>
        private bool CamposObrigatoriosPreenchidos()
        {
            return !Codigo.Trim().Equals(string.Empty)
                && !Nome.Trim().Equals(string.Empty)
                && !Posicionamento.ToString().Trim().Equals(string.Empty);
        }

        public override List<AbstractTO> SelecionaTOs()
        {
            List<AbstractTO> TOs = new List<AbstractTO>();
            DataSet dsDados = Seleciona("selecionarTodos");

            if (dsDados.Tables.Count > 0)
            {
                foreach (DataRow linha in dsDados.Tables[0].Rows)
                {
                    //Monta objeto de retorno
                    ImagemTO imagemTO = new ImagemTO();
                    imagemTO.Codigo = linha["IMG_CODIGO"].ToString();
                    imagemTO.Observacao = Convert.ToString(linha["IMG_OBSERVACAO"]);
                    imagemTO.Nome = Convert.ToString(linha["IMG_NOME"]);
                    imagemTO.Posicionamento = (PosicionamentoImagemEnum)Convert.ToInt32(linha["IMG_POSICIONAMENTO"]);
                    imagemTO.Imagem = (byte[])linha["IMG_ARQUIVO"];
                    imagemTO.Data = Convert.ToDateTime(linha["IMG_DATA"]);

                    //Adiciona objeto a lista
                    TOs.Add(imagemTO);
                }
            }
            return TOs;
        }

        public List<AbstractTO> SelecionaTOsItem()
        {
            List<AbstractTO> TOs = new List<AbstractTO>();
            SqlParameter[] parametros = new SqlParameter[1];
            parametros[0] = new SqlParameter("@IMG_POSICIONAMENTO", PosicionamentoImagemEnum.Item);
            DataSet dsDados = Seleciona("selecionarImagemPorPosicionamento", parametros);

            if (dsDados.Tables.Count > 0)
            {
                foreach (DataRow linha in dsDados.Tables[0].Rows)
                {
                    //Monta objeto de retorno
                    ImagemTO imagemTO = new ImagemTO();
                    imagemTO.Codigo = linha["IMG_CODIGO"].ToString();
                    imagemTO.Observacao = Convert.ToString(linha["IMG_OBSERVACAO"]);
                    imagemTO.Nome = Convert.ToString(linha["IMG_NOME"]);
                    imagemTO.Posicionamento = (PosicionamentoImagemEnum)Convert.ToInt32(linha["IMG_POSICIONAMENTO"]);
                    imagemTO.Data = Convert.ToDateTime(linha["IMG_DATA"]);

                    //Adiciona objeto a lista
                    TOs.Add(imagemTO);
                }
            }
            return TOs;
        }

        /// <summary>
        /// Retorna lista de Imagens não associadas/relacionadas a uma balanca específica
        /// </summary>        
        /// <param name="listaAssociacaoEntidade"></param>
        /// <returns></returns>
        public List<ImagemTO> ConsultaImagensNaoAssociadasBalanca(List<string> listaAssociacaoEntidade)
        {
            List<ImagemTO> TOs = null;
            DataSet dsDados = Seleciona("selecionarImagensNaoAssociadas");

            if (dsDados.Tables.Count > 0)
            {
                TOs = new List<ImagemTO>();

                foreach (DataRow linha in dsDados.Tables[0].Rows)
                {
                    // Incrementa barra de progresso.
                    BarraProgresso.IncrementaProgresso();

                    if (!listaAssociacaoEntidade.Contains(linha["IMG_CODIGO"].ToString()))
                    {
                        //Monta objeto de retorno
                        ImagemTO imagemTO = new ImagemTO();
                        imagemTO.Codigo = linha["IMG_CODIGO"].ToString();
                        imagemTO.Observacao = Convert.ToString(linha["IMG_OBSERVACAO"]);
                        imagemTO.Nome = Convert.ToString(linha["IMG_NOME"]);
                        imagemTO.Posicionamento = (PosicionamentoImagemEnum)Convert.ToInt32(linha["IMG_POSICIONAMENTO"]);
                        imagemTO.Data = Convert.ToDateTime(linha["IMG_DATA"]);

                        //Adiciona objeto a lista
                        TOs.Add(imagemTO);
                    }
                }
            }
            return TOs;
        }

        /// <summary>
        /// Codes that Validador.ValidaIntervalo places within 1 to 21 cannot be deleted.
        /// ApagaImagensBanco keeps the same range.
        /// </summary>
        internal override void ValidaExcluir()
        {
            if (Validador.ValidaIntervalo(Convert.ToInt32(Codigo), 1, 21))
            {
                throw (new DadosInvalidosException("6998"));
            }
            base.ValidaExcluir();
        }

        /// <summary>
        /// NovoRegistro is copied before base.Salva, so the check after saving uses the state from
        /// before the save. The image row and its label association commit or roll back together.
        /// </summary>
        public override bool Salva()
        {
            TransactionFacade tf = TransactionFacade.ObtemInstancia(this);
            ImagemNegocio imagemNegocio = tf.Fabrica<ImagemNegocio>(base.NumeroUnidadeNegocio);
            ImagemEtiquetaNegocio imagemEtiquetaNegocio = tf.Fabrica<ImagemEtiquetaNegocio>(NumeroUnidadeNegocio);

            ImagemTO imagemTO = new ImagemTO();
            bool novoRegistro = NovoRegistro;
            
            try
            {
                //Abrindo conexão
                AbreConexao();

                //Inicio de nova transação
                tf.BeginTransaction();

                //Verifica se salvou a imagem.
                if (base.Salva() == false)
                {
                    //Efetua rollback caso não tenha sido salvo.
                    tf.RollBackTransaction();
                    // A failed base save rolls back before returning, so no partial association
                    // remains.
                    return false;
                }

                // Montando imagemTO
                imagemTO.Codigo = Codigo;
                imagemTO.Imagem = Imagem;
                imagemTO.Posicionamento = Posicionamento;

                // No caso de ser novo, na importacao nao voltam os relacionamento.
                if (novoRegistro)
                {
                    // Only new images get label associations here; images that are updated keep
                    // their existing links.
                    imagemEtiquetaNegocio.AssociaImagemEtiqueta(imagemTO, null);
                }

                //Efetua commit das alterações
                tf.CommitTransaction();
            }
            catch (SqlException exSql)
            {
                //Desfaz alterações caso exceção
                tf.RollBackTransaction();
                LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, exSql, GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente, null);
                TrataErro(exSql);
                return false;
            }
            catch (Exception ex)
            {
                //Desfaz alterações caso exceção
                tf.RollBackTransaction();

                //Adiciona msg de erro para apresentar
                LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, ex, GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente, null);
                MensagemErroCadastro = ex.Message;
                // When no error event handler takes the error, the exception is rethrown after the
                // rollback. The finally block still closes the connection.
                if (!ChamaErroEvento())
                    throw ex;
                return false;
            }
            finally
            {
                //fechando a conexão
                FinalizaConexao();
            }

            //Sucesso na operação
            return true;
        }

        /// <summary>
        /// Exclui relacionamento entre imagem e entidade balanca.
        /// </summary>        
        public void ExcluiRelacionamentoBalanca()
        {
            SqlParameter[] parametros = ObtemParametros();
            Executa("excluirRelacionamentoBalanca", parametros, false);
        }

        /// <summary>
        /// Exclui relacionamento entre imagem e entidade OrgaoInspecaoEstadual.
        /// </summary>        
        private void ExcluiRelacionamentoOrgaoInspecaoEstadual()
        {
            SqlParameter[] parametros = ObtemParametros();
            Executa("excluirRelacionamentoOrgaoInspecaoEstadual", parametros, false);
        }

        /// <summary>
        /// Exclui relacionamento entre imagem e informacao nutricional.
        /// </summary>        
        private void ExcluiRelacionamentoCfgInfNutricional()
        {
            SqlParameter[] parametros = ObtemParametros();
            Executa("excluirRelacionamentoCFGInfNutri", parametros, false);
        }

        /// <summary>
        /// All link rows, including the item references, are removed inside the same transaction
        /// before the image row itself is deleted. Any failure rolls back every step. Unlike Salva,
        /// this method never rethrows; it returns false.
        /// </summary>
        public override bool Exclui()
        {
            TransactionFacade tf = TransactionFacade.ObtemInstancia(this);
            ItemNegocio itemNegocio = tf.Fabrica<ItemNegocio>(NumeroUnidadeNegocio);

            try
            {
                // Abrindo conexão
                AbreConexao();

                // Inicio de nova transação
                tf.BeginTransaction();

                // Excluindo o relacionamento com balanças.
                ExcluiRelacionamentoBalanca();

                // Excluindo o relacionamento com Orgao de Inspeção Estadual.
                ExcluiRelacionamentoOrgaoInspecaoEstadual();

                // Excluindo o relacionamento com Informação Nutricional.
                ExcluiRelacionamentoCfgInfNutricional();

                // Desassociando a Imagem dos Itens.
                itemNegocio.CodImagem = Convert.ToInt32(Codigo);
                itemNegocio.DesassociaImagem();
                
                // Se não efetuou corretamente a exclusão
                if (base.Exclui() == false)
                {
                    // Roolback na transação
                    tf.RollBackTransaction();
                    return false;
                }

                // Efetua commit das alterações
                tf.CommitTransaction();
            }
            catch (SqlException exSql)
            {
                // Desfaz alterações caso exceção
                tf.RollBackTransaction();
                LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, exSql, GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente, null);
                TrataErro(exSql);
                return false;
            }
            catch (Exception ex)
            {
                //Desfaz alterações caso exceção
                tf.RollBackTransaction();
                LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, ex, GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente, null);

                //Adiciona msg de erro para apresentar
                MensagemErroCadastro = ex.Message;
                ChamaErroEvento();
                return false;
            }
            finally
            {
                //fechando a conexão
                FinalizaConexao();
            }

            //Sucesso na operação
            return true;
        }

        /// <summary>
        /// Retorna lista de Imagens associadas a uma balanca específica
        /// </summary>        
        /// <param name="codigoBalanca"></param>
        /// <param name="query"></param>
        /// <returns></returns>
        public List<AbstractTO> ConsultaImagensAssociadasBalanca(int codigoBalanca, string query)
        {
            List<AbstractTO> TOs = null;
            ImagemTO imagemTO;

            SqlParameter[] parametros = new SqlParameter[1];
            parametros[0] = new SqlParameter("@BAL_CODIGO", codigoBalanca);
            DataSet dsDados = Seleciona(query, parametros);

            if (dsDados.Tables.Count > 0)
                TOs = new List<AbstractTO>();

            // The rows are read from Tables[0] unconditionally, unlike the other queries in this
            // class that check Tables.Count first.
            foreach (DataRow linha in dsDados.Tables[0].Rows)
            {
                //Monta objeto de retorno
                imagemTO = new ImagemTO();
                imagemTO.Codigo = linha["IMG_CODIGO"].ToString();
                imagemTO.Observacao = Convert.ToString(linha["IMG_OBSERVACAO"]);
                imagemTO.Nome = Convert.ToString(linha["IMG_NOME"]);
                imagemTO.Posicionamento = (PosicionamentoImagemEnum)Convert.ToInt32(linha["IMG_POSICIONAMENTO"]);
                imagemTO.Data = Convert.ToDateTime(linha["IMG_DATA"]);
                imagemTO.Imagem = (byte[])linha["IMG_ARQUIVO"];

                //Adiciona objeto a lista
                TOs.Add(imagemTO);
            }
            return TOs;
        }

        /// <summary>
        /// Retorna ImagemTO, passado determinado código da imagem.
        /// </summary>
        /// <param name="codImagem">Código da Imagem (IMG_CODIGO)</param>
        /// <returns></returns>
        public ImagemTO SelecionaPorCodigo(int codImagem, bool lerImagem)
        {
            return ConsultaPorCodigo(codImagem, lerImagem);
        }

        /// <summary>
        /// Consulta retorno imagem passado determinado código da imagem.
        /// </summary>
        /// <param name="codigoImagem">Código da Imagem (IMG_CODIGO)</param>
        /// <param name="lerImagem">Se true, faz leitura dos bytes da Imagem, caso contrário, NÃO faz a leitura.</param>
        /// <returns></returns>   
        internal ImagemTO ConsultaPorCodigo(int codigoImagem, bool lerImagem)
        {
            List<AbstractTO> TOs;

            SqlParameter[] parametros = new SqlParameter[1];
            parametros[0] = new SqlParameter("@IMG_CODIGO", codigoImagem);
            TOs = SelecionaTOs("selecionarPorCodigo", parametros, lerImagem);
            
            if (TOs.Count > 0)
                return (ImagemTO)TOs[0];
            else
                return null;
        }


        /// <summary>
        /// Retorna lista de Imagens conforme a consulta informada
        /// </summary>        
        /// <param name="queryAlias"></param>
        /// <param name="parametros"></param>
        /// <returns></returns>
        public List<AbstractTO> SelecionaTOs(string queryAlias, SqlParameter[] parametros, bool lerImagem)
        {
            List<AbstractTO> TOs = new List<AbstractTO>();
            DataSet dsDados = Seleciona(queryAlias, parametros);

            if (dsDados.Tables.Count > 0)
            {
                foreach (DataRow dr in dsDados.Tables[0].Rows)
                {
                    TOs.Add(MontaTO(dr, lerImagem));
                }
            }
            return TOs;
        }

        /// <summary>
        /// Faz a montagem do TO de acordo com a DataRow passada por parâmetro.
        /// OBS: Faz a leitura da Imagem no campo IMG_ARQUIVO quando lerImagem for true
        /// </summary>
        /// <param name="drAtual"></param>
        /// <returns></returns>
        internal AbstractTO MontaTO(DataRow drAtual, bool lerImagem)
        {
            //Monta objeto de retorno
            ImagemTO imagemTO = new ImagemTO();
            imagemTO.Codigo = drAtual["IMG_CODIGO"].ToString();
            imagemTO.Observacao = Convert.ToString(drAtual["IMG_OBSERVACAO"]);
            imagemTO.Nome = Convert.ToString(drAtual["IMG_NOME"]);
            imagemTO.Posicionamento = (PosicionamentoImagemEnum)Convert.ToInt32(drAtual["IMG_POSICIONAMENTO"]);
            imagemTO.Data = Convert.ToDateTime(drAtual["IMG_DATA"]);

            // When lerImagem is false, Imagem keeps whatever default ImagemTO gives it. This
            // avoids reading IMG_ARQUIVO for lists that do not need the bytes.
            if (lerImagem)
                imagemTO.Imagem = (byte[])drAtual["IMG_ARQUIVO"];

            return imagemTO;
        }

        public IDictionary<string, AbstractTO> SelecionaDicionarioTOs()
        {
            AbstractTO imagemTO;
            IDictionary<string, AbstractTO> dicionario = new Dictionary<string, AbstractTO>();
            DataSet dsDados = Seleciona("selecionarTodos");

            if (dsDados.Tables.Count > 0)
            {
                foreach (DataRow dr in dsDados.Tables[0].Rows)
                {
                    imagemTO = MontaTO(dr, false);
                    // Dictionary.Add throws if the query returns the same IMG_CODIGO twice.
                    dicionario.Add(imagemTO.Codigo, imagemTO);
                }
            }
            return dicionario;
        }

        /// <summary>
        /// Seleciona lista de ImagemTO com bytes da imagem.
        /// OBS: A leitura do campo IMG_ARQUIVO, não deve ser feita de forma repetida em outras telas.
        ///      - Compartilhar a leitura da Imagem com outras telas, via cache. (Ex. Lateral e Itens)
        /// </summary>
        /// <returns></returns>
        public IDictionary<string, AbstractTO> SelecionaDicionarioComBytesDaImagemTOs()
        {
            ImagemTO imagemTO;
            IDictionary<string, AbstractTO> dicionario = new Dictionary<string, AbstractTO>();
            DataSet dsDados = Seleciona("selecionarTodos");

            if (dsDados.Tables.Count > 0)
            {
                foreach (DataRow dr in dsDados.Tables[0].Rows)
                {
                    imagemTO = (ImagemTO)MontaTO(dr, true);
                    dicionario.Add(imagemTO.Codigo, imagemTO);
                }
            }
            return dicionario;
        }

        public void ApagaImagensBanco()
        {
            // This keeps codes up to 21 and codes 190 to 234, because BETWEEN is inclusive, and
            // deletes every other image row.
            string query = "delete tbImagem where IMG_CODIGO > 21 and IMG_CODIGO not between 190 and 234";
            Executa(query);
        }

        // Método para exportar o mínimo dos dados necessários para exibir a lateral em tela para o FTP.
        public void ExportaParaBalancaFTP(ExportaArquivoTO exportaArquivoTO, List<AbstractTO> lista)
        {
            // Diretório das imagens.
            var diretorio = Metodos.IncluiBarra(Path.GetDirectoryName(exportaArquivoTO.CaminhoArquivo));
            // The media folder sits beside the index file and is created if it is missing.
            var pastaMidias = diretorio + ConstantesComuns.PastaMidias;
            pastaMidias = Metodos.IncluiBarra(pastaMidias);
            if (!Directory.Exists(pastaMidias))
                Directory.CreateDirectory(pastaMidias);

            // This falls back to the system default encoding, but the value is replaced by the
            // configured encoding before any line is written.
            var encodingValue = Encoding.Default;

            using (ConfiguracaoAplicacaoNegocio confAppneg = new ConfiguracaoAplicacaoNegocio(NumeroUnidadeNegocio))
            {
                encodingValue = confAppneg.CarregaDadosEncoding(null).EncodingAlnolor;
            }

            // Criação do arquivo de imagens.
            if (File.Exists(exportaArquivoTO.CaminhoArquivo))
                File.Delete(exportaArquivoTO.CaminhoArquivo);

            var linhaArqHard = string.Empty;

            foreach (ImagemEtiquetaTO imagemEtiquetaTO in lista)
            {
                // Each entry in lista must be an ImagemEtiquetaTO; any other type makes the
                // foreach cast throw. If ConsultaPorCodigo returns null, the accesses to imagemTO
                // below throw.
                ImagemTO imagemTO = ConsultaPorCodigo(imagemEtiquetaTO.CodigoDaImagemNaTabelaImagem, true);
                // Para escrever o código da imagem.
                var codImagem = imagemEtiquetaTO.CodigoDaImagemNaTabelaImagem.ToString("000000");
                string categoria;

                // The category is "03" for Banner, "04" for Sustentabilidade and "05" for
                // everything else.
                if (imagemEtiquetaTO.TipoImagem == PosicionamentoImagemEnum.Banner)
                {
                    categoria = 3.ToString("00");
                }
                else if (imagemEtiquetaTO.TipoImagem == PosicionamentoImagemEnum.Sustentabilidade)
                {
                    categoria = 4.ToString("00");
                }
                else
                {
                    categoria = 5.ToString("00");
                }

                // Incluindo o nome da imagem.
                var subStrNomeArquivo = imagemTO.Nome.PadRight(CONSTANTES.MAX_DESCRICAO, ' ').Substring(0, CONSTANTES.MAX_DESCRICAO);

                // Criando o nome do arquivo da imagem.
                var nomeArquivoImagem = codImagem + "_" + categoria + Path.GetExtension(imagemTO.Nome);

                // Criando a linha que será escrita.
                linhaArqHard = codImagem + categoria + subStrNomeArquivo + nomeArquivoImagem;

                File.AppendAllText(exportaArquivoTO.CaminhoArquivo, linhaArqHard + Environment.NewLine, encodingValue); // Escreve os dados no arquivo

                // An existing file is never overwritten. A changed image with the same code and
                // category keeps the old file in the media folder.
                if (!File.Exists(pastaMidias + nomeArquivoImagem)) // Se o arquivo ja existe, nao escreve.
                    Funcoes.SalvaImagem(imagemTO.Imagem, pastaMidias + nomeArquivoImagem); // Escreve o arquivo da imagem.
            }
        }

        // Método para consultar quais imagens serão exportadas na exportação do FTP.
        public List<AbstractTO> SelecionaTOsExportacao()
        {
            List<AbstractTO> lista = new List<AbstractTO>();
            // This reads the bytes of every exported image, because MontaTO is called with
            // lerImagem set to true.
            var dsDados = Seleciona("selecionarimagemexportacao");
            if (dsDados.Tables.Count > 0)
            {
                foreach (DataRow dr in dsDados.Tables[0].Rows)
                {
                    lista.Add(MontaTO(dr, true));
                }
            }
            return lista;
        }

        #endregion


        #region Classe de Constantes

        // Classe que representa as constantes.
        public class CONSTANTES
        {
            // Valor máximo da descrição para o leitor.
            public static int MAX_DESCRICAO = 100;
        }

        #endregion
    }
}
