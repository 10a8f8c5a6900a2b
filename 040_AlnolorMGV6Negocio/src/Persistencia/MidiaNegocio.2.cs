using System.Data.SqlClient;
using Alnolor.MGV6.Comuns.TOs;
using Alnolor.MGV6.Comuns.BD_SQL.Tabela;
using Alnolor.MGV6.Comuns.Exceptions;
using Alnolor.MGV6.Comuns.Utils;
using System.Collections.Generic;
using Alnolor.Componentes;
using Alnolor.Componentes.Atributos;
using Alnolor.MGV6.Comuns.Enums;
using Alnolor.MGV6.Comuns.EntidadesImportacao;
using Alnolor.MGV6.Comuns;
using System.Linq;
using System;
using System.IO;
using System.Reflection;
using System.Drawing;
using DirectShowLib;
using DirectShowLib.DES;
using System.Data;
using System.Runtime.InteropServices;
using Alnolor.MGV6.Comunicacao.Balancas;

namespace Alnolor.MGV6.Negocio.Persistencia
{
    public partial class MidiaNegocio : AbstractNegocio, IExportaDadosBalancaFTP, IInformacoesEntidade
    {
        public class CONSTANTES
        {
            public static int MAX_DESCRICAO = 100;
            public static int MAX_NOME_ARQUIVO = 100;
            public static string[] VetorExtensoesValidasImgItem = new[] { ".jpg", ".jpeg" };
            public static string[] VetorExtensoesValidasTeclado = new[] { ".jpg", ".jpeg", ".png" };
            /// <summary>
            /// Filter strings use the file-dialog form of a label, a pipe, then semicolon-separated
            /// patterns.
            /// </summary>
            public static string ExtensoesValidasImgItem = "JPG|*.jpg;*.jpeg";
            public static string ExtensoesValidasImgComPng = "Jpeg/Png|*.jpg;*.jpeg;*.png";
            public static string[] VetorExtensoesValidasImgConsumidor = new[] { ".bmp", ".jpg", ".jpeg", ".png" };
            public static string ExtensoesValidasImgConsumidor = "Bitmap/Jpeg/Png|*.jpg;*.jpeg;*.bmp;*.png";
            public static string[] VetorExtensoesValidasVideo = new[] { ".wmv" };
            public static string ExtensoesValidasVideo = "Video|*.wmv";

        }

        #region Propriedades

             public MidiaTO Entidade;

             private Dictionary<string, string> FMidiaDetalhada = new Dictionary<string, string>();

             public bool ViaWebService { get; set; }

        #endregion

        #region Construtores

        public MidiaNegocio()
        {
            ConstroiClasse();
        }

        public MidiaNegocio(int unidadeNegocio)
            : base(unidadeNegocio)
        {
            ConstroiClasse();
        }

        private void ConstroiClasse()
        {
            Entidade = new MidiaTO();
            SQLObj = new tbMidias();
            Tabela = SQLObj.Nome;
            Chave = SQLObj.Identity;
        }

        #endregion

        #region Metodos

        protected override SqlParameter[] ObtemParametros()
        {
            object dataInicio = DBNull.Value;
            // Null and DateTime.MinValue both go to the database as NULL. SQL Server datetime
            // cannot hold DateTime.MinValue.
            if (Entidade.DataInicial.HasValue && Entidade.DataInicial.Value != DateTime.MinValue)
                dataInicio = Entidade.DataInicial;

            object dataFim = DBNull.Value;
            if (Entidade.DataFinal.HasValue && Entidade.DataFinal.Value != DateTime.MinValue)
                dataFim = Entidade.DataFinal;

            return new[]
            {
                new SqlParameter(TabelaBase.GetParametro("MID_CODIGO"), Entidade.Codigo),
                new SqlParameter(TabelaBase.GetParametro("MID_DESCRICAO"), Entidade.Descricao),
                new SqlParameter(TabelaBase.GetParametro("MID_DIRETORIO"), Entidade.MidiaDiretorio),
                new SqlParameter(TabelaBase.GetParametro("MID_ARQUIVO"), Entidade.MidiaArquivo),
                new SqlParameter(TabelaBase.GetParametro("MID_DATA"), DateTime.Now),
                new SqlParameter(TabelaBase.GetParametro("MID_TIPO"), (int)Entidade.Tipo),
                new SqlParameter(TabelaBase.GetParametro("MID_REPRODUZIR"), Entidade.Reproduzir),
                new SqlParameter(TabelaBase.GetParametro("MID_DT_INICIO"), dataInicio),
                new SqlParameter(TabelaBase.GetParametro("MID_DT_FIM"), dataFim),
                new SqlParameter(TabelaBase.GetParametro("MID_DIAS_SEMANA"), Entidade.DiasString),
                new SqlParameter(TabelaBase.GetParametro("MID_COD_MIDIA_CROSSSELLING"), Entidade.CodigoMidiaCrossSelling.NullAsDBNull())
            };
        }

        public override void AtualizaDados(DataSet dados)
        {
           // Only the first row is used. An empty result clears the fields and raises the
           // empty-record event instead of leaving the old entity in place.
           if (dados.Tables[0].Rows.Count > 0)
           {
               var drAtual = dados.Tables[0].Rows[0];
               Codigo = drAtual["MID_CODIGO"].ToString();
               Entidade = MontaTO(drAtual);
           }
           else
           {
               LimpaCampos();
           }
           ChamaEventoDadoAtualizado();
        }

        public override void LimpaCampos()
        {
            Entidade = new MidiaTO();
            Codigo = String.Empty;
            Entidade.Codigo = string.Empty;
            Entidade.DataUltimaAlteracao = DateTime.Now;
            Entidade.Descricao = string.Empty;
            Entidade.MidiaDiretorio = string.Empty;
            Entidade.MidiaArquivo = string.Empty;
            // New records default to a screen image that plays on every weekday, starting now with
            // no end date.
            Entidade.Tipo = TipoMidiaEnum.ImgTela;
            Entidade.TipoTraduzido = string.Empty;
            Entidade.Reproduzir = true;
            Entidade.CodigoMidiaCrossSelling = null;
            // Dias receives the lazy iterator itself, so each enumeration yields the seven days
            // again.
            Entidade.Dias = ObtemTodosOsDias();
            Entidade.DataInicial = DateTime.Now;
            Entidade.DataFinal = null;
            ChamaEventoCadastroVazio();
        }

        /// <summary>
        /// Order of checks is code range 1 to 999999, display period, weekdays, fixed-media rule,
        /// then the base rules. When the code is not numeric, 0 is passed to the exception.
        /// </summary>
        public override void ValidaSalvar()
        {
            int codigo;
            if (!int.TryParse(Entidade.Codigo, out codigo))
                throw new DadosInvalidosException("117206",codigo);
            if (codigo > 999999)
                throw new DadosInvalidosException(116795.ToString(),codigo);
            if (codigo <= 0)
                throw new DadosInvalidosException("117206",codigo);

            if (!ValidaIntervaloDeData(Entidade.Tipo, Entidade.DataInicial, Entidade.DataFinal))
                ValidaIntervaloDataMensagemErro();
            
            if(!ValidaDiasDaSemanaSelecionado(Entidade.Tipo,Entidade.Dias))
                ValidaDiasDaSemanaSelecionadoMensagemErro();

            ValidaMidiaFixa();
            base.ValidaSalvar();
        }
       
        private void ValidaMidiaFixa()
        {
            var codMidia = Convert.ToInt32(Entidade.Codigo);
            
            // Codes from 1 to TIME_OUT_CMD_SQL are treated as fixed media. A new record in that
            // range is refused. An existing one is saved without any file validation, because
            // ValidaMidia runs only outside the range.
            if (codMidia >= 1 && codMidia <= TIME_OUT_CMD_SQL)
            {
                if (NovoRegistro)
                {
                    throw new DadosInvalidosException(string.Format(TraducaoAlnolor.TraduzTagCache(14621), 1, TIME_OUT_CMD_SQL));
                }
            }   
            else
            {
                ValidaMidia();
            }
         }

        public static bool ValidaIntervaloDeData(TipoMidiaEnum tipoDeMidia, DateTime? dataInicial, DateTime? dataFinal)
        {
            var retorno = true;
            var validarPeriodoExibicao = ValidaTipoDeMidiaPorPeriodoDeExibicao(tipoDeMidia);
            dataInicial = dataInicial ?? DateTime.MinValue;
            // A missing end date becomes start plus one day, so only an explicit end at or before
            // the start fails. A start and an end both at 08:00 on the same day returns false.
            // Types outside ValidaTipoDeMidiaPorPeriodoDeExibicao always pass.
            if (dataFinal == null || dataFinal == DateTime.MinValue)
            {
                dataFinal = dataInicial.Value.AddDays(1);
            }
            if (validarPeriodoExibicao)
            {
                retorno = dataFinal > dataInicial;
            }
            return retorno;
        }

        public static bool ValidaTipoDeMidiaPorPeriodoDeExibicao(TipoMidiaEnum tipoDeMidia)
        {
            var retorno = tipoDeMidia == TipoMidiaEnum.GIF || tipoDeMidia == TipoMidiaEnum.Video || tipoDeMidia == TipoMidiaEnum.ImgTela || tipoDeMidia == TipoMidiaEnum.ImgPromoTela || tipoDeMidia == TipoMidiaEnum.ImgTelaCrossSelling;
            return retorno;
        }

        private static void ValidaIntervaloDataMensagemErro()
        {
            //"Data final deve ser maior que data inicial!"
            throw new DadosInvalidosException(TraducaoAlnolor.TraduzTagCache(116782));
        }

        public bool ValidaDiasDaSemanaSelecionado(TipoMidiaEnum tipoDeMidia, IEnumerable<EnumDia> dias)
        {
            var retorno = true;
            var validarPeriodoExibicao = ValidaTipoDeMidiaPorPeriodoDeExibicao(tipoDeMidia);
            if (validarPeriodoExibicao)
                retorno = dias.Any();
            return retorno;
        } 

        private static void ValidaDiasDaSemanaSelecionadoMensagemErro()
        {
            //"Pelo menos um dia da semana deve ser selecionado!"
            throw new DadosInvalidosException(TraducaoAlnolor.TraduzTagCache(116783));
        }

        private void ValidaMidia()
        {
            switch (Entidade.Tipo)
            {
                case TipoMidiaEnum.ImgItem:
                case TipoMidiaEnum.ImgTeclado:
                case TipoMidiaEnum.ImgTela:
                case TipoMidiaEnum.ImgPromoTela:
                case TipoMidiaEnum.ImgAreaComercial:
                case TipoMidiaEnum.ImgTelaCrossSelling:
                    ValidarImagem();
                    break;                  
                case TipoMidiaEnum.Video:
                    ValidaVideo();
                    break;
            }
        }

        private void ValidarImagem()
        {
            var fileSize = 0.0;
            var pathArquivo = string.Empty;

            if (Entidade.ImportacaoArquivoTexto && string.IsNullOrEmpty(Entidade.ArquivoDeOrigem))
            {
                throw new DadosInvalidosException(string.Format(TraducaoAlnolor.TraduzTagCache(117159), Entidade.MidiaArquivo));
            }

            if (Entidade.ImportacaoArquivoTexto)
                pathArquivo = Entidade.ArquivoDeOrigem;
            else
                pathArquivo = Entidade.MidiaPath;
                        
            var fileInfo = new System.IO.FileInfo(pathArquivo);
            if (fileInfo != null)
                fileSize = fileInfo.Length;

            Image image = null;
            try
            {
                if(Entidade.FileBase64 != null && Entidade.FileBase64.Length > 0)
                    Entidade.GetFile(p => { image = Image.FromStream(p); fileSize = p.Length; });
                else
                    image = Image.FromFile(pathArquivo);

                string[] vetorToValidate = new string[0];
                int size_Width = 0;
                int size_Height = 0;
                // The limit is 1024 × 1024 = 1,048,576 bytes. The message shows it as
                // (int)(1,048,576 / 1,048,576) = 1 MB.
                double MaxSizeByte = Math.Pow(1024d, 2);
                switch (Entidade.Tipo)
                {
                    case TipoMidiaEnum.ImgItem:
                    case TipoMidiaEnum.ImgTeclado:
                    case TipoMidiaEnum.ImgSaudao:
                        vetorToValidate = CONSTANTES.VetorExtensoesValidasImgItem;
                        if (Entidade.Tipo == TipoMidiaEnum.ImgTeclado)
                            vetorToValidate = CONSTANTES.VetorExtensoesValidasTeclado;

                        // Item, keyboard and greeting images must be exactly 128×128. Screen
                        // images are checked only against a maximum.
                        size_Width = 128;
                        size_Height = 128;

                            if (image.Width != size_Width || image.Height != size_Height || fileSize > MaxSizeByte)
                            {
                                throw new DadosInvalidosException(
                                    string.Format(TraducaoAlnolor.TraduzTagCache(117077), size_Width, size_Height,
                                        (int) (MaxSizeByte/Math.Pow(1024d, 2))));
                            }
                        break;
                    case TipoMidiaEnum.GIF:
                    case TipoMidiaEnum.ImgTela:
                    case TipoMidiaEnum.ImgPromoTela:
                    case TipoMidiaEnum.ImgAreaComercial:
                    case TipoMidiaEnum.ImgTelaCrossSelling:
                        vetorToValidate = CONSTANTES.VetorExtensoesValidasImgConsumidor;

                        size_Width = 800;
                        size_Height = 480;

                            // Cross-selling images allow at most 800×170 instead of 800×480.
                            if (Entidade.Tipo == TipoMidiaEnum.ImgTelaCrossSelling)
                            {
                                size_Width = 800;
                                size_Height = 170;
                            }

                            if (image.Width > size_Width || image.Height > size_Height || fileSize > MaxSizeByte)
                            {
                                throw new DadosInvalidosException(
                                    string.Format(TraducaoAlnolor.TraduzTagCache(117077), size_Width, size_Height,
                                        (int) (MaxSizeByte/Math.Pow(1024d, 2))));
                            }

                        break;
                }
			
                // The extension always comes from MidiaPath, even when the pixels and size were
                // read from ArquivoDeOrigem or FileBase64. Size and dimension errors are reported
                // before extension errors.
                string extensaoArquivo = ObtemExtensaoArquivo();
                if (!ValidaExtensaoArquivo(extensaoArquivo, vetorToValidate))
                {
                    throw new DadosInvalidosException(string.Format(TraducaoAlnolor.TraduzTagCache(117076),
                        string.Join(";", vetorToValidate)));
                }
            }
            finally
            {
                if (image != null)
                {
                    image.Dispose();
                    image = null;
                }
            }
        }

        private void ValidaVideo()
        {
            var errors = new List<string>();
            var extensaoArquivo = ObtemExtensaoArquivo();
            if (ValidaExtensaoArquivo(extensaoArquivo, CONSTANTES.VetorExtensoesValidasVideo))
            {
                IMediaDet md = (IMediaDet)new MediaDet();
                DsError.ThrowExceptionForHR(md.put_Filename(Entidade.MidiaPath));

                var maxWidth = 640;
                var maxHeight = 360;

                // find the video stream in the file
                int i;
                Guid guidStreamType = Guid.Empty;
                // Stops at the first stream whose type is video, probing at most 1000 stream
                // indexes. The frame rate and media type read below come from the stream selected
                // last.
                for (i = 0; i < 1000 && guidStreamType != MediaType.Video; i++)
                {
                    md.put_CurrentStream(i);
                    md.get_StreamType(out guidStreamType);
                }

                double fps;
                md.get_FrameRate(out fps);

                AMMediaType mediaType = new AMMediaType();
                md.get_StreamMediaType(mediaType);
                VideoInfoHeader header =
                   (VideoInfoHeader)Marshal.PtrToStructure(mediaType.formatPtr, typeof(VideoInfoHeader));
                // PtrToStructure copies the header into a managed struct, so freeing the media
                // type here is done only after width and height are available from that copy.
                DsUtils.FreeAMMediaType(mediaType);

                int width = header.BmiHeader.Width;
                int height = header.BmiHeader.Height;
                if (width > maxWidth || height > maxHeight)
                {
                    throw new DadosInvalidosException(string.Format(TraducaoAlnolor.TraduzTagCache(117080), maxWidth, maxHeight));
                }

                double streamLenSec;
                md.get_StreamLength(out streamLenSec);

                // The frame count is truncated before dividing back by fps, so the duration can
                // only shrink. At 30 fps and 301.5 s this gives 9045 frames and 301.5 s, which is
                // over the limit. If fps is 0, duration stays at 1 s and the length check always
                // passes.
                var frameCount = (int)(fps * streamLenSec);

                double duration = 1;
                if (fps > 0)
                {
                    duration = frameCount / fps;
                }

                var tsDuration = TimeSpan.FromSeconds(duration);
                TimeSpan maxDuration = new TimeSpan(0, 5, 0);
                if (tsDuration > maxDuration)
                {
                    throw new DadosInvalidosException(String.Format(TraducaoAlnolor.TraduzTagCache(117072), 5));
                }
            }
            else
            {
				throw new DadosInvalidosException(string.Format(TraducaoAlnolor.TraduzTagCache(117076), CONSTANTES.VetorExtensoesValidasVideo));
            }
        }
		
        private static bool ValidaExtensaoArquivo(string extesaoArquivo, string[] extensoesValidas)
        {
            for (int i = 0; i < extensoesValidas.Length; i++)
            {
                // Only the candidate is lowercased and trimmed. Entries in the valid lists must
                // therefore already be lowercase and include the leading dot, as in CONSTANTES.
                if (extesaoArquivo.ToLower().Trim() == extensoesValidas[i])
                    return true;
            }
            return false;
        }

        private string ObtemExtensaoArquivo()
        {
            return System.IO.Path.GetExtension(Entidade.MidiaPath);
        }

            internal override void Atualiza()
            {
                MidiaTO midiaAnterior = null;
                bool MidiaAlterada = false;

                // The previous record is loaded before base.Atualiza. After the update the stored
                // row already holds the new path, so the comparison would never detect a change.
                using (MidiaNegocio mNeg = new MidiaNegocio(NumeroUnidadeNegocio))
                {
                    midiaAnterior = mNeg.SelecionaPorCodigo(Convert.ToInt32(Codigo));
                }
                if (midiaAnterior != null)
                {
                    if (!midiaAnterior.MidiaPath.Equals(Entidade.MidiaPath))
                        MidiaAlterada = true;
                }


                base.Atualiza();

                // Every scale link of this media is set back to NaoAtualizado on any save. The
                // media-altered flag is raised only when the file path itself changed.
                using (BalancaMidiaNegocio bmNeg = new BalancaMidiaNegocio(NumeroUnidadeNegocio))
                {
                    bmNeg.AtualizaEstadoBalanca(Convert.ToInt32(Codigo), EstadoBalancaEnum.NaoAtualizado);
                    if (MidiaAlterada)
                        bmNeg.AtualizaInformaMidiaAlterada(Convert.ToInt32(Codigo), true);
                }
              
            }

        internal MidiaTO MontaTO(DataRow drAtual)
        {
            var midia = new MidiaTO()
                            {
                                Codigo = drAtual["MID_CODIGO"].ToString(),
                                Descricao = drAtual["MID_DESCRICAO"].DBNullAsString(),
                                MidiaDiretorio = drAtual["MID_DIRETORIO"].DBNullAsString(),
                                MidiaArquivo = drAtual["MID_ARQUIVO"].DBNullAsString(),
                                DataUltimaAlteracao = Convert.ToDateTime(drAtual["MID_DATA"]),
                                Tipo = (TipoMidiaEnum)Convert.ToInt16(drAtual["MID_TIPO"]),
                            };

            midia.TipoTraduzido = TraducaoAlnolor.TraduzTagCache((int)LeitorAtributo.RecuperaTraducaoTagAttribute(midia.Tipo));
            if (drAtual.Table.Columns.Contains("BMD_CODIGO"))
                midia.CodigoBalMidia = Convert.ToInt32(drAtual["BMD_CODIGO"]);

            if (drAtual.Table.Columns.Contains("BMD_ORDEM"))
                    midia.Ordem = Convert.ToInt32(drAtual["BMD_ORDEM"]);

            midia.Reproduzir = Convert.ToBoolean(drAtual["MID_REPRODUZIR"]);
            
            if(drAtual.Table.Columns.Contains("BMD_MIDIA_ALTERADA"))
                    midia.CampoMidiaAlteradoNaBalanca = Convert.ToBoolean(drAtual["BMD_MIDIA_ALTERADA"]);
            
            midia.DataInicial = drAtual["MID_DT_INICIO"].DBNullAsDateTimeNullable();
            midia.DataFinal = drAtual["MID_DT_FIM"].DBNullAsDateTimeNullable();

            midia.DiasString = drAtual["MID_DIAS_SEMANA"].DBNullAsString();

            if (drAtual.Table.Columns.Contains("MID_COD_MIDIA_CROSSSELLING"))
                midia.CodigoMidiaCrossSelling = drAtual["MID_COD_MIDIA_CROSSSELLING"].DBNullAsIntNullable();

            return midia;
        }

        public override List<AbstractTO> SelecionaTOs()
        {
            List<AbstractTO> LST = new List<AbstractTO>();

            DataSet lstResult = null;
            lstResult = Seleciona(SQLObj.QuerySelecionaTodos);

            if (lstResult.Tables.Count > 0)
            {
                foreach (DataRow drAtual in lstResult.Tables[0].Rows)
                    LST.Add(MontaTO(drAtual));
            }
            return LST;
        }

        public IDictionary<string, AbstractTO> SelecionaDicionarioTOs()
        {
            var lstResult = new Dictionary<string, AbstractTO>();
            DataSet rsMidia;
            rsMidia = Seleciona(SQLObj.QuerySelecionaTodos);

            if (rsMidia.Tables.Count > 0)
            {
                MidiaTO midiaTO;
                foreach (DataRow drAtual in rsMidia.Tables[0].Rows)
                {
                    midiaTO = MontaTO(drAtual);
                    // Codes must be unique in the result, because Dictionary.Add throws
                    // ArgumentException on a duplicate key.
                    lstResult.Add(midiaTO.Codigo, midiaTO);
                }
            }
            return lstResult;
        }

        public override bool Exclui()
        {
            int codMidia = Entidade == null ? string.IsNullOrEmpty(Codigo) ? 0 : Convert.ToInt32(Codigo) : Convert.ToInt32(Entidade.Codigo);

            if ((codMidia >= 1 && codMidia <= TIME_OUT_CMD_SQL))
            {
                string mensagem = string.Format(TraducaoAlnolor.TraduzTagCache(14622),
                                                codMidia);
                MensagemErroCadastro = mensagem;
                // When no handler takes the error event, the refusal surfaces as an exception
                // instead of just returning false.
                if (!ChamaErroEvento())
                    throw new DadosInvalidosException(mensagem);
                return false;
            }

            var trans = TransactionFacade.ObtemInstancia(this);
            var itmNeg = trans.Fabrica<ItemNegocio>(NumeroUnidadeNegocio);

            var trabDesconectado = TrabalharDesconectado;
            try
            {
                AbreConexao();
                 // Auditing relies on the connection being open before the transaction starts. The
                 // previous TrabalharDesconectado value is restored in finally.
                 TrabalharDesconectado = false; //Essa rotina não esta atualizando o campo de auditoria. Por isso estou abrindo a conexão antes da transação e desligando a propriedade TrabalharDesconectado
                trans.BeginTransaction();

                // Items are unlinked and cross-selling references are cleared before the row is
                // deleted, all inside the same transaction. A failed base.Exclui rolls back both
                // steps.
                itmNeg.CodMidia = codMidia;
                var listItens = itmNeg.SelecionaTOsQueUsamMidia();
                itmNeg.DesassociaMidia(listItens, codMidia.ToString());
                // Only commercial-area media can be the target of MID_COD_MIDIA_CROSSSELLING, so
                // only they need those references cleared.
                if (Entidade.Tipo == TipoMidiaEnum.ImgAreaComercial)
                {
                    string strQuery = "update tbMidias set MID_COD_MIDIA_CROSSSELLING = null where MID_COD_MIDIA_CROSSSELLING = {0}";
                    strQuery = string.Format(strQuery, codMidia);
                    Executa(strQuery, null, true);
                }
                if (!base.Exclui())
                {
                    trans.RollBackTransaction();
                    return false;
                }

                trans.CommitTransaction();
            }
            catch (SqlException ex)
            {
                trans.RollBackTransaction();
                LoggerApp.GeraLog(Componentes.Logger.CategoriaLogAplicacao.Dados, ex, GetType().ToString(), MethodInfo.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                TrataErro(ex);
                return false;
            }
            catch (Exception ex)
            {
                trans.RollBackTransaction();
                MensagemErroCadastro = ex.Message;
                ChamaErroEvento();
                return false;
            }
            finally
            {
                TrabalharDesconectado = trabDesconectado;
                FinalizaConexao();
            }

            return true;
        }

        public List<AbstractTO> SelecionaTOs(TipoMidiaEnum tipo)
        {
            List<AbstractTO> LST = new List<AbstractTO>();

            var parametros = new[]
                                 {
                                     new SqlParameter(TabelaBase.GetParametro("MID_TIPO"), (int) tipo)
                                 };

            DataSet lstResult = null;
            lstResult = Seleciona("SELECT * FROM TBMIDIAS WHERE MID_TIPO =  @MID_TIPO ORDER BY MID_CODIGO", parametros);

            if (lstResult.Tables.Count > 0)
            {
                foreach (DataRow drAtual in lstResult.Tables[0].Rows)
                    LST.Add(MontaTO(drAtual));
            }
            return LST;
        }

        public List<AbstractTO> SelecionaMidiasAssociadasBalancaEItem(int bal_codigo, bool apenasAlterados = false)       
        {
            List<AbstractTO> LST = new List<AbstractTO>();
            int estadoInicial, estadoFinal;

            // With apenasAlterados only links in the NaoAtualizado state are returned. Otherwise
            // the range 0 to 99 takes every state.
            if (apenasAlterados)
            {
                estadoInicial = estadoFinal = (int)EstadoBalancaEnum.NaoAtualizado;
            }
            else
            {
                estadoInicial = 0;
                estadoFinal = 99;
            }

            // The second branch of the union always adds the media of the scale keyboard's layers,
            // whatever their state, with order 0 and the altered flag set to 1. The outer filter
            // drops only code 0.
            string strQuery =
                    string.Format("select distinct mid_codigo, mid_tipo, mid_descricao, mid_diretorio, mid_arquivo, mid_data, mid_dt_inicio, mid_dt_fim, mid_dias_semana,  BMD_ORDEM , mid_reproduzir, BMD_MIDIA_ALTERADA, MID_COD_MIDIA_CROSSSELLING\r\n                    from\r\n                    ( \r\n                      select tbSupervisaoMidias.mid_codigo, mid_tipo, mid_descricao, mid_diretorio, mid_arquivo, mid_data, mid_dt_inicio, mid_dt_fim, mid_dias_semana, BMD_ORDEM , mid_reproduzir, bmd_midia_alterada, MID_COD_MIDIA_CROSSSELLING\r\n                      from tbSupervisaoBalMidia \r\n                      inner join tbSupervisaoMidias on tbSupervisaoBalMidia.mid_codigo = tbSupervisaoMidias.mid_codigo  \r\n                      where bal_codigo = {0}  and bmd_estado between {3} and {4}\r\n  \r\n                      union  \r\n  \r\n                      select tbSupervisaoMidias.mid_codigo, mid_tipo, mid_descricao, mid_diretorio, mid_arquivo, mid_data, mid_dt_inicio, mid_dt_fim, mid_dias_semana, 0 , mid_reproduzir, 1, MID_COD_MIDIA_CROSSSELLING\r\n                      from tbInfLayerTeclado \r\n                      inner join tbSupervisaoBalanca on tbSupervisaoBalanca.bal_codigo = {0} and\r\n                      tbSupervisaoBalanca.tcl_codigo = tbInfLayerTeclado.tcl_codigo   \r\n                      inner join tbSupervisaoMidias on tbInfLayerTeclado.mid_codigo = tbSupervisaoMidias.mid_codigo  \r\n                      \r\n                    ) as TabelaUnion\r\n                    where mid_codigo not between {1} and {2} \r\n                    order by BMD_ORDEM ", bal_codigo, 0, 0, estadoInicial, estadoFinal);

            var lstResult = Seleciona(strQuery, null, true, false);

            if (lstResult.Tables.Count > 0)
            {
                foreach (DataRow drAtual in lstResult.Tables[0].Rows)
                    LST.Add(MontaTO(drAtual));
            }

            return LST;
        }

        public void ImportaMidias(System.IO.StreamReader stream, int qtdeLinhas, EstadoImportacaoNegocio estadoImportacaoNegocio)
        {
            try
            {
                AbreConexao();
                TrabalharDesconectado = false;

                var imp = new Importacao.ImportacaoMidia(new Importacao.LayoutArquivoMidia(NumeroUnidadeNegocio), NumeroUnidadeNegocio);
                BarraProgresso.exibindoBarraProgresso = false;
                imp.EstadoImportNegocio = estadoImportacaoNegocio;
                imp.ConexaoBD = Conexao;
                // Media files are expected in the MIDIAS folder next to the imported text file.
                imp.DiretorioMidiasOrigem = string.Format("{0}\\{1}", DiretorioImportacao(stream), "MIDIAS\\");
                imp.Importa(stream, qtdeLinhas);
            }
            finally
            {
                TrabalharDesconectado = true;
                FinalizaConexao();
            }
        }

        public void ExportaMidias(ExportaArquivoTO exportaArquivoTO, List<AbstractTO> listaMidias, String pastaMidias, bool exportacaoParaBalancaFTP = false, bool convertImagemConsumidorParaBmp = false, bool zipImagensBmp = false)
        {
            var tamanhoImagemConsumidorBmp = new Size(800, 480);
            // Callers without a scale-specific size get BMP conversion at 800×480.
            ExportaMidias(exportaArquivoTO, listaMidias, pastaMidias, exportacaoParaBalancaFTP, convertImagemConsumidorParaBmp, zipImagensBmp, tamanhoImagemConsumidorBmp);
        }
        
        private void ExportaMidiasParaAclas(ExportaArquivoTO exportaArquivoTO, List<AbstractTO> listaMidias, String pastaMidias)
        {
            // Every element must be an ItemTO, or the foreach cast throws. Items without media
            // (null or 0) and media files missing on disk are skipped.
            foreach (ItemTO item in listaMidias)
            {
                if (item.CodMidia != null && item.CodMidia != 0)
                {
                    var midiaTO = SelecionaPorCodigo((int)item.CodMidia);
                    if (File.Exists(midiaTO.MidiaPath))
                    {
                        // The target is named after the item code plus the media's extension.
                        // File.Copy without overwrite throws if that name already exists.
                        var nomeMidia = item.CodigoInt.ToString() + Path.GetExtension(midiaTO.MidiaPath);
                        nomeMidia = pastaMidias.CompositeFullPath(nomeMidia);
                        File.Copy(midiaTO.MidiaPath, nomeMidia);
                        Funcoes.TiraReadOnlyArquivo(nomeMidia);
                    }
                }
            }

        }

    public void ExportaParaBalancaFTP(ExportaArquivoTO exportaArquivoTO, List<AbstractTO> lista)
    {
        var cDir = Path.GetDirectoryName(exportaArquivoTO.CaminhoArquivo).IncluiBarra();
        var pastaMidias = cDir+ConstantesComuns.PastaMidias;
        pastaMidias = pastaMidias.IncluiBarra();

        if (!Directory.Exists(pastaMidias))
            Directory.CreateDirectory(pastaMidias);

            // Among BalancaPrixMTA scales only BalancaPrix6Midle exports anything. For it, videos
            // are removed from the caller's own list, and images are converted to 490×456 BMP and
            // zipped.
            if (exportaArquivoTO.Balanca != null && exportaArquivoTO.Balanca is BalancaPrixMTA)
            {
                Size tamanhofinal = new Size(490, 456);

                if (exportaArquivoTO.Balanca is BalancaPrix6Midle)
                {
                    lista.RemoveAll(obj => obj is MidiaTO && ((MidiaTO)obj).Tipo == TipoMidiaEnum.Video);
                    ExportaMidias(exportaArquivoTO, lista, pastaMidias, true, true, true, tamanhofinal);
                }
            }
            else
            {
                ExportaMidias(exportaArquivoTO, lista, pastaMidias, true);
            }
        }

    public string FormataCodigoMidia(MidiaTO midia)
    {
        // Converte o código para inteiro para remove os zeros à esquerda
        // APenas para folha de dados. Na tela a ordenação fica errada.
        var codigo = Convert.ToInt32(midia.Codigo).ToString("000000") + "_" + String.Format("{0:00}",((int)midia.Tipo));
        return codigo;
    }

        private string DiretorioImportacao(System.IO.StreamReader reader)
        {
            FileStream fs;
            FileInfo fi;

            // The reader must wrap a FileStream, or the cast throws. Media are then read from a
            // MIDIAS folder beside the import file.
            fs = (FileStream) reader.BaseStream;
            if (fs != null)
            {
                fi = new System.IO.FileInfo(fs.Name);
                if (fi != null)
                    return fi.Directory.ToString();
            }
         
            return string.Empty;
        }

        public List<MidiaTO> ConsultaMidiasNaoAssociadasBalanca(List<string> listaAssociacaoEntidade)
        {
            List<MidiaTO> LST = null;
            var lstResult = Seleciona((SQLObj as tbMidias).selecionarMidiasNaoAssociadas);
            if (lstResult.Tables.Count > 0)
            {
                LST = new List<MidiaTO>();
                foreach (DataRow drAtual in lstResult.Tables[0].Rows)
                {
                    BarraProgresso.IncrementaProgresso();
                    if (!listaAssociacaoEntidade.Contains(drAtual["MID_CODIGO"].ToString()))
                    {
                        LST.Add(MontaTO(drAtual));
                    }
                }
            }
            return LST;
        }

        /// <summary>
        /// Consulta mídias disponíveis para associar
        /// retorna todas as mídias exceto as mídias em branco
        /// </summary>
        public List<MidiaTO> ConsultaMidiasDisponiveisParaAssociar()
        {
            var LST = new List<MidiaTO>();
            DataSet lstResult;

            lstResult = Seleciona((SQLObj as tbMidias).selecionarMidiasDisponiveisAssociar);

            if (lstResult.Tables.Count > 0)
            {
                foreach (DataRow drAtual in lstResult.Tables[0].Rows)
                {
                    LST.Add(MontaTO(drAtual));
                }
            }

            return LST;
        }


        public List<MidiaTO> ConsultaMidiasAssociadasBalanca(int codigoBalanca)
        {
            List<MidiaTO> LST = null;
            SqlParameter[] param = new[]{
                new SqlParameter("@BAL_CODIGO",codigoBalanca)
            };

            DataSet lstResult = Seleciona(@"SELECT MD.*,BALMIDIA.BMD_CODIGO " +
            " FROM TBMIDIAS MD JOIN TBBALMIDIA BALMIDIA ON MD.MID_CODIGO = BALMIDIA.MID_CODIGO" +
            " WHERE BALMIDIA.BAL_CODIGO = @BAL_CODIGO " +
            " ORDER BY MD.MID_CODIGO", param);

            if (lstResult.Tables.Count > 0)
            {
                // Returns null when the query yields no table, not an empty list.
                LST = new List<MidiaTO>();
                foreach (DataRow drAtual in lstResult.Tables[0].Rows)
                    LST.Add(MontaTO(drAtual));
            }
            return LST;
        }

        /// <summary>
        /// Consulta as midias pelo código da balança e tipo da mídia
        /// </summary>
        /// <param name="codigoBalanca"></param>
        /// <param name="listaTipos"></param>
        /// <returns></returns>
        public List<MidiaTO> ConsultaMidiasAssociadasBalancaPorTipoMidia(int codigoBalanca, List<TipoMidiaEnum> listaTipos)
        {
            List<MidiaTO> LST = null;
            string strQuery = @"SELECT MD.*,BALMIDIA.BMD_CODIGO " +
            " FROM TBMIDIAS MD JOIN TBBALMIDIA BALMIDIA ON MD.MID_CODIGO = BALMIDIA.MID_CODIGO" +
            " WHERE BALMIDIA.BAL_CODIGO = {0}  and MID_TIPO IN ({1})" +
            " ORDER BY BALMIDIA.BMD_ORDEM";

            string listaTiposPesquisa = string.Empty;
            foreach (TipoMidiaEnum tipoMidiaEnum in listaTipos)
                listaTiposPesquisa += ((int)tipoMidiaEnum).ToString() + ",";

            // listaTipos must not be empty. Removing the trailing comma from an empty string
            // throws ArgumentOutOfRangeException.
            listaTiposPesquisa = listaTiposPesquisa.Remove(listaTiposPesquisa.Length - 1);

            strQuery = string.Format(strQuery, codigoBalanca, listaTiposPesquisa);

            var listaMidia = Seleciona(strQuery, null, true, false);

            if (listaMidia.Tables.Count > 0)
            {
                LST = new List<MidiaTO>();
                foreach (DataRow drAtual in listaMidia.Tables[0].Rows)
                    LST.Add(MontaTO(drAtual));
            }
            return LST;
        }

        public MidiaTO SelecionaPorCodigo(int codMidia)
        {
            // Returns an empty MidiaTO, never null, when no row matches.
            var midiaRetorno = new MidiaTO();

            SqlParameter[] param = new[]{
                new SqlParameter("MID_CODIGO",codMidia)
            };

            var dsMidia = Seleciona(SQLObj.QuerySelecionaPorCodigo, param);

            if (dsMidia.Tables.Count > 0 && dsMidia.Tables[0].Rows.Count > 0)
            {
                midiaRetorno = MontaTO(dsMidia.Tables[0].Rows[0]);
            }

            return midiaRetorno;
        }


        public string Exibe(string codigo)
        {
            // The cache key is the code string as given, so "42" and "042" are cached separately.
            if (FMidiaDetalhada.ContainsKey(codigo))
            {
                return FMidiaDetalhada[codigo];
            }
            else
            {
                var midia = SelecionaPorCodigo(Convert.ToInt32(codigo));
                var retorno = string.Empty;
                 
                // SelecionaPorCodigo never returns null, so an unknown code is also cached, with
                // an entry built from an empty MidiaTO.
                if (midia != null)
                {
                    retorno = String.Format(TraducaoAlnolor.TraduzTagCache(86525), midia.Descricao, midia.MidiaPath);
                    FMidiaDetalhada.Add(codigo, retorno);
                }

                return retorno;
            }
        }

        public void LimpaMidias()
        {
            var query = tbMidias.SqlLimpaMidias;
            Executa(query);
        }

        public void MarcaMidiasParaAtualizados(int balanca, DateTime dataPreparacao)
        {
            SqlParameter[] param = new[]{ 
                new SqlParameter("@BAL_CODIGO", balanca),
                new SqlParameter("@DATA", dataPreparacao)
            };

            // Only rows stamped at or before dataPreparacao are marked. Links changed after the
            // preparation stay pending for the next send.
            Executa(
                "UPDATE tbBalMidia SET BMD_ESTADO = 1 WHERE BAL_CODIGO = @BAL_CODIGO AND BMD_DATA <= @DATA; " +
                "UPDATE tbSupervisaoBalMidia SET BMD_ESTADO = 1 WHERE BAL_CODIGO = @BAL_CODIGO AND BMD_DATA <= @DATA; " +
                "DELETE tbExclusaoBalMidia WHERE BAL_CODIGO = @BAL_CODIGO AND DATA <= @DATA;" +
                "UPDATE tbBalMidia SET BMD_MIDIA_ALTERADA = 0 WHERE BAL_CODIGO = @BAL_CODIGO and BMD_DATA <= @DATA;"
                , param, true);
        }

        /// <summary>
        /// Busca, para a balança específicada, todas as mídias que devem ser excluídas da balança
        /// </summary>
        /// <param name="codigoBalanca">Número da balança</param>
        /// <returns>Lista com as mídias que devem ser excluídas da balança</returns>
        public List<AbstractTO> ConsultaInformacaoAExcluir(int codigoBalanca)
        {
            var lista = new List<AbstractTO>();
            SqlParameter[] parametros = new[] { new SqlParameter("@BAL_CODIGO", codigoBalanca) };
            var infoExcluir = Seleciona("SELECT MID_CODIGO FROM tbExclusaoBalMidia WHERE (BAL_CODIGO = @BAL_CODIGO)" +
                                                " ORDER BY MID_CODIGO", parametros, true, false);
            if (infoExcluir.Tables.Count > 0)
                foreach (DataRow dr in infoExcluir.Tables[0].Rows)
                {
                    var entidade = new GenericTO();
                    entidade.Codigo = dr[0].ToString();
                    lista.Add(entidade);
                }
            return lista;
        }

        public IEnumerable<ERetornoImp> Exclui(IEnumerable<EOpcoesMidia> opcoesExclusaoMidia)
        {
            var retorno = new List<ERetornoImp>();
            if (opcoesExclusaoMidia != null && opcoesExclusaoMidia.Any())
            {
                VerificaSePermiteExclusaoDeMidia(opcoesExclusaoMidia, retorno);
                VerificaSePossuiCodigo(opcoesExclusaoMidia, retorno);

                // The "0" prefix turns an empty code into 0. Fixed codes and code 0 are only
                // reported by the two checks above; everything else is deleted here.
                var opcoesMidiaTOs = opcoesExclusaoMidia.Where(q => Convert.ToInt32("0" + q.Codigo) > TIME_OUT_CMD_SQL);
                if(opcoesMidiaTOs != null && opcoesMidiaTOs.Any())
                {
                    opcoesMidiaTOs.ToList().ForEach(p =>
                        {
                            try
                            {
                                // Short-circuit order matters: the file is removed only if the
                                // record was found and deleted and the caller asked for it. Only
                                // exceptions add an entry to the result.
                                var excluido = Localiza(p.Codigo) && Exclui() && p.ExcluiArquivoFisico &&
                                               ExcluiArquivo();
                            }
                            catch (Exception ex)
                            {
                                var retornoIten = new ERetornoImp();
                                retornoIten.Codigo = p.Codigo;
                                retornoIten.Importado = false;
                                retornoIten.Msg = ex.Message;
                                retorno.Add(retornoIten);
                            }
                        });
                }
            }

            return retorno;
        }

        private static void VerificaSePermiteExclusaoDeMidia(IEnumerable<EOpcoesMidia> opcoesExclusaoMidia, List<ERetornoImp> retorno)
        {
            var opcoesMidiaTOsNaoExcluir = opcoesExclusaoMidia.Where(p => Convert.ToInt32("0" + p.Codigo) >= 1 && Convert.ToInt32("0" + p.Codigo) <= TIME_OUT_CMD_SQL);
            if (opcoesMidiaTOsNaoExcluir != null && opcoesMidiaTOsNaoExcluir.Any())
            {
                opcoesMidiaTOsNaoExcluir.ToList().ForEach(p =>
                                                       {
                                                           var retornoIten = new ERetornoImp();
                                                           retornoIten.Importado = false;
                                                           retornoIten.Msg = string.Format(TraducaoAlnolor.TraduzTagCache(14622),p.Codigo);
                                                        retorno.Add(retornoIten); 
                                                       });
            }
        }

        private static void VerificaSePossuiCodigo(IEnumerable<EOpcoesMidia> opcoesExclusaoMidia, List<ERetornoImp> retorno)
        {
            var opcoesMidiaTOsNaoExcluir = opcoesExclusaoMidia.Where(p => Convert.ToInt32("0" + p.Codigo) == 0);
            if (opcoesMidiaTOsNaoExcluir != null && opcoesMidiaTOsNaoExcluir.Any())
            {
                opcoesMidiaTOsNaoExcluir.ToList().ForEach(p =>
                                                       {
                                                           var retornoIten = new ERetornoImp();
                                                           retornoIten.Importado = false;
                                                           retornoIten.Msg = string.Format(TraducaoAlnolor.TraduzTagCache("117207"), p.Codigo);
                                                           retorno.Add(retornoIten);
                                                       });
            }
        }

        private bool ExcluiArquivo()
        {
            var retorno = false;
            // Returns false when there is no file at MidiaPath.
            if (File.Exists(Entidade.MidiaPath))
            {
                File.Delete(Entidade.MidiaPath);
                retorno = true;
            }
            return retorno;
        }

        public IEnumerable<EnumDia> ObtemTodosOsDias()
        {
            yield return EnumDia.Segunda;
            yield return EnumDia.Terca;
            yield return EnumDia.Quarta;
            yield return EnumDia.Quinta;
            yield return EnumDia.Sexta;
            yield return EnumDia.Sabado;
            yield return EnumDia.Domingo;
        }
        #endregion

    }
}
