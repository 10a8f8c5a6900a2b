/*
 * Business logic for media records kept in tbMidias. The record being edited lives in Entidade:
 * AtualizaDados fills it from a row through MontaTO, and ObtemParametros turns it back into SQL
 * parameters. Before a save, ValidaSalvar checks the numeric code, the display window and the
 * weekdays, then opens the actual image or video file to check its size, dimensions and extension.
 * Atualiza and Exclui wrap the base operations: an update flags the scale links as pending, and a
 * delete unlinks items inside one transaction. The other methods list media by type, by scale link
 * or by export state, and choose export sizes by scale type.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Collections.Generic;
using System.Linq;
using Alnolor.MGV6.Comuns.TOs;
using Alnolor.Componentes;
using Alnolor.Componentes.Atributos;
using Alnolor.MGV6.Comuns.Enums;
using System.Reflection;
using Alnolor.MGV6.Comuns.Exceptions;
using Alnolor.MGV6.Comuns.Utils;
using Alnolor.MGV6.Comuns;
using Alnolor.MGV6.Negocio.Importacao;
using Alnolor.MGV6.Comuns.EntidadesImportacao;
using Alnolor.MGV6.Negocio;
using static Alnolor.MGV6.Comuns.BD_SQL.Tabela;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Resources;
using System.ComponentModel;
using Alnolor.Componentes.Exceptions;
using static Alnolor.MGV6.Comuns.BD_SQL;
 
namespace Alnolor.MGV6.Negocio.Persistencia
{  
   public class MidiaNegocio : AbstractNegocio, IExportaDadosBalancaFTP, IInformacoesEntidade
    {
       #region campos
       /// <summary>
       /// Length limits and accepted extensions for each kind of media. The Vetor arrays are
       /// compared with lowercased, dot-prefixed extensions by ValidaExtensaoArquivo. The
       /// pipe-separated strings use the file-dialog filter format, a label followed by patterns.
       /// </summary>
       public class CONSTANTES
       {
           public static int MAX_DESCRICAO = 100;
           public static int MAX_NOME_ARQUIVO = 100;

           /// <summary>
           /// Item, keyboard and directory images use this JPEG-only list; for keyboard images
           /// ValidarImagem swaps in the next array, which also allows PNG.
           /// </summary>
           public static string[] VetorExtensoesValidasImgItem= { ".jpg", ".jpeg" };
           public static string[] VetorExtensoesValidasTeclado = { ".jpg", ".jpeg", ".png" };
           public static string ExtensoesValidasImgItem = "JPG|*.jpg;*.jpeg";
           public static string ExtensoesValidasImgComPng = "Jpeg/Png|*.jpg;*.jpeg;*.png";
           /// <summary>
           /// Used for the consumer types Propaganda, Inicial, FimDeCompra, CrossSelling and Giro,
           /// which also accept BMP.
           /// </summary>
           public static string[] VetorExtensoesValidasImgConsumidor = { ".bmp", ".jpg", ".jpeg", ".png" };
           public static string ExtensoesValidasImgConsumidor = "Bitmap/Jpeg/Png|*.jpg;*.jpeg;*.bmp;*.png";

           /// <summary>
           /// Video validation accepts only .wmv; any other extension fails before the file is
           /// opened.
           /// </summary>
           public static string[] VetorExtensoesValidasVideo = { ".wmv" };
           public static string ExtensoesValidasVideo = "Video|*.wmv";
       }
       /// <summary>
       /// The current record. AtualizaDados and LimpaCampos replace it with a new object, so a
       /// reference taken before those calls still points to the old record.
       /// </summary>
       public MidiaTO Entidade;

       /// <summary>
       /// Cache for Exibe, keyed by the code string. Entries are only ever added, so a record's
       /// display text stays fixed for this instance after its first lookup.
       /// </summary>
       private Dictionary<string, string> FMidiaDetalhada = new Dictionary<string, string>();
       #endregion

       #region construtores
       public MidiaNegocio()
       {
           ConstroiClasse();
       }

       public MidiaNegocio(int unidadeNegocio)
           : base(unidadeNegocio)
       {
           ConstroiClasse();
       }

       /// <summary>
       /// Shared by both constructors: starts with an empty MidiaTO and points the base class at
       /// tbMidias, taking the table name and identity key from the SQL object.
       /// </summary>
       private void ConstroiClasse()
       {
           Entidade = new MidiaTO();
           SQLObj = new tbMidias();
           Tabela = SQLObj.Nome;
           Chave = SQLObj.Identity;
       }
       #endregion

       #region transacoes
       /// <summary>
       /// Maps Entidade onto one parameter per tbMidias column. MID_DATA is always the current
       /// clock time, so every save stamps the moment of writing and ignores
       /// Entidade.DataUltimaAlteracao. A start or end date that is null or DateTime.MinValue is
       /// sent as DBNull, so an unset date is stored as NULL rather than as year 1.
       /// </summary>
       protected override SqlParameter[] ObtemParametros()
       {
           SqlParameter[] parametros = new SqlParameter[]
            {   new SqlParameter(TabelaBase.GetParametro("MID_CODIGO"), Entidade.Codigo),
                new SqlParameter(TabelaBase.GetParametro("MID_DESCRICAO"), Entidade.Descricao),
                new SqlParameter(TabelaBase.GetParametro("MID_DIRETORIO"), Entidade.MidiaDiretorio),
                new SqlParameter(TabelaBase.GetParametro("MID_ARQUIVO"), Entidade.MidiaArquivo),
                new SqlParameter(TabelaBase.GetParametro("MID_DATA"), DateTime.Now),
                new SqlParameter(TabelaBase.GetParametro("MID_TIPO"), (int) Entidade.Tipo),
                new SqlParameter(TabelaBase.GetParametro("MID_REPRODUZIR"), Entidade.Reproduzir)
                , new SqlParameter(TabelaBase.GetParametro("MID_DT_INICIO"), (Entidade.DataInicial.HasValue && Entidade.DataInicial.Value != DateTime.MinValue) ? (object)Entidade.DataInicial : DBNull.Value)
                , new SqlParameter(TabelaBase.GetParametro("MID_DT_FIM"), (Entidade.DataFinal.HasValue && Entidade.DataFinal.Value != DateTime.MinValue) ? (object)Entidade.DataFinal : DBNull.Value) 
                , new SqlParameter(TabelaBase.GetParametro("MID_DIAS_SEMANA"),  Entidade.DiasString)
                 , new SqlParameter(TabelaBase.GetParametro("MID_COD_MIDIA_CROSSSELLING"), Entidade.CodigoMidiaCrossSelling.NullAsDBNull())
            };

           return parametros;
       }

       /// <summary>
       /// Loads the first row of the first table into Codigo and Entidade; the first table must
       /// exist, since only its row count is checked. With no rows the record is reset through
       /// LimpaCampos, which raises its own empty-record event before the data-updated event below.
       /// </summary>
       public override void AtualizaDados(DataSet dados)
       {
           if (dados.Tables[0].Rows.Count > 0)
           {
               DataRow dr = dados.Tables[0].Rows[0];
               Codigo = dr["MID_CODIGO"].ToString();
               Entidade = MontaTO(dr);
           }
           else
           {
               LimpaCampos();
           }

           ChamaEventoDadoAtualizado();
       }

       /// <summary>
       /// Default values for a new record: type Inicial, playback on, all seven weekdays, start now
       /// and no end date. The code is left empty, and ValidaSalvar rejects an empty code until a
       /// positive number is filled in.
       /// </summary>
       public override void LimpaCampos()
       {
           Entidade = new MidiaTO();
           Codigo = string.Empty;
           Entidade.Codigo = string.Empty;
           Entidade.DataUltimaAlteracao = DateTime.Now;
           Entidade.Descricao = string.Empty;
           Entidade.MidiaDiretorio = string.Empty;
           Entidade.MidiaArquivo = string.Empty;
           Entidade.Tipo = TipoMidiaEnum.Inicial;
           Entidade.TipoTraduzido = string.Empty;
           Entidade.Reproduzir = true;
           Entidade.CodigoMidiaCrossSelling = null;
          
           // ObtemTodosOsDias is a lazy iterator, so Dias holds a sequence that is rebuilt on each
           // enumeration, not a list.
           Entidade.Dias = ObtemTodosOsDias();
           Entidade.DataInicial = DateTime.Now;
           Entidade.DataFinal = null;

           ChamaEventoCadastroVazio();
       }       

       /// <summary>
       /// The checks run in order and stop at the first DadosInvalidosException. The code must
       /// parse and lie in 1..999999; then the date window, the weekdays and the file checks apply;
       /// the base validation runs last. Example: "1000000" parses but is above 999999 and fails
       /// with tag 116795, while "0", "-5" and "abc" fail with tag 117206.
       /// </summary>
       public override void ValidaSalvar()
       {
           int codigo;
           if (!Int32.TryParse(Entidade.Codigo, out codigo))
               throw new DadosInvalidosException("117206", new object[] { codigo });

           if (codigo > 999999)
            throw new DadosInvalidosException(116795.ToString(), new object[] { codigo });

           if (codigo <= 0) 
               throw new DadosInvalidosException("117206", new object[] { codigo });

           // The helper returns false only for scheduled types. The paired MensagemErro methods
           // always throw, so a false result ends the save here.
           if (!ValidaIntervaloDeData(Entidade.Tipo, Entidade.DataInicial, Entidade.DataFinal))
               ValidaIntervaloDataMensagemErro();

           if (!ValidaDiasDaSemanaSelecionado(Entidade.Tipo , Entidade.Dias))
               ValidaDiasDaSemanaSelecionadoMensagemErro();           

           ValidaMidiaFixa();

           base.ValidaSalvar();
       }

       /// <summary>
       /// Codes from 1 to TIME_OUT_CMD_SQL are fixed media. A new record in that range is refused,
       /// and an existing one is saved with no file checks at all. Codes above the range go to
       /// ValidaMidia for file inspection. This relies on ValidaSalvar having already proven the
       /// code numeric; called on its own with a non-numeric code, Convert.ToInt32 throws
       /// FormatException.
       /// </summary>
       private void ValidaMidiaFixa()
        {
            var codigo = (Convert.ToInt32(Entidade.Codigo));
            if (   codigo >= 1 && codigo <= TIME_OUT_CMD_SQL )
            {
                if (NovoRegistro)
                {
                    throw new DadosInvalidosException(String.Format(TraducaoAlnolor.TraduzTagCache(14621), 1, TIME_OUT_CMD_SQL));
                }
            }
            else
            {
                ValidaMidia();
            }
        }
        
       /// <summary>
       /// Returns false only for a scheduled type whose end is not after its start. A null start
       /// counts as DateTime.MinValue, and a missing or MinValue end becomes start plus one day, so
       /// an open-ended window always passes. Example: start at day D 00:00 with no end is treated
       /// as ending at D+1 00:00 and passes; start and end both at D 00:00 fail, because equal is
       /// not after.
       /// </summary>
       public static bool ValidaIntervaloDeData(TipoMidiaEnum tipoDeMidia, DateTime? dataInicial, DateTime? dataFinal)
       {
           bool result = true;
           bool exibeDataNoAcerto = ValidaTipoDeMidiaPorPeriodoDeExibicao(tipoDeMidia);

           dataInicial = dataInicial ?? DateTime.MinValue;

           if (dataFinal == null || dataFinal == DateTime.MinValue)
               dataFinal = dataInicial.Value.AddDays(1);

           if (exibeDataNoAcerto)
               result = dataFinal > dataInicial;

           return result;
       }

       /// <summary>
       /// True for exactly five types: Propaganda, VideoTeclado, Inicial, FimDeCompra and Giro.
       /// Every other type skips both the date check and the weekday check.
       /// </summary>
       public static bool ValidaTipoDeMidiaPorPeriodoDeExibicao(TipoMidiaEnum tipoDeMidia)
       {
           bool exibeDataNoAcerto = tipoDeMidia == TipoMidiaEnum.Propaganda || tipoDeMidia == TipoMidiaEnum.VideoTeclado || tipoDeMidia == TipoMidiaEnum.Inicial || tipoDeMidia == TipoMidiaEnum.FimDeCompra || tipoDeMidia == TipoMidiaEnum.Giro;
           return exibeDataNoAcerto;
       }

       /// <summary>
       /// Never returns normally; it always throws the translated message for tag 116782.
       /// </summary>
       static void ValidaIntervaloDataMensagemErro()
       {
           throw new DadosInvalidosException(TraducaoAlnolor.TraduzTagCache(116782));
       }

       /// <summary>
       /// True unless the type is scheduled and dias is empty. dias must not be null for scheduled
       /// types, since Any() is called on it.
       /// </summary>
       public bool ValidaDiasDaSemanaSelecionado(TipoMidiaEnum tipoDeMidia, IEnumerable<EnumDia> dias)
       {
           bool result = true;
           bool exibeDataNoAcerto = ValidaTipoDeMidiaPorPeriodoDeExibicao(tipoDeMidia);
           if (exibeDataNoAcerto)
               result = dias.Any();

           return result;
       }

       /// <summary>
       /// Never returns normally; it always throws the translated message for tag 116783.
       /// </summary>
       static void ValidaDiasDaSemanaSelecionadoMensagemErro()
       {
           throw new DadosInvalidosException(TraducaoAlnolor.TraduzTagCache(116783));
       }
       
       /// <summary>
       /// Only the image types listed and VideoTeclado are inspected. Any other type, such as
       /// Propaganda or Diretorio, leaves the switch with no file inspection.
       /// </summary>
       private void ValidaMidia()
       {
           switch (Entidade.Tipo)
           {
               case TipoMidiaEnum.ItemAssociado:
               case TipoMidiaEnum.Teclado:
               case TipoMidiaEnum.Inicial:
               case TipoMidiaEnum.FimDeCompra:
               case TipoMidiaEnum.CrossSelling:
               case TipoMidiaEnum.Giro:
                    {
                        ValidarImagem();
                    } break;
               case TipoMidiaEnum.VideoTeclado:
                    {
                        ValidaVideo();
                    } break;
           }
       }

       /// <summary>
       /// Opens the image to enforce dimension and byte-size limits for its type, then checks the
       /// extension. The pixels come from FileBase64 when it has content; otherwise they come from
       /// the file path, which is ArquivoDeOrigem for text-file imports and MidiaPath in every
       /// other case. The finally block disposes the Image even when a limit check throws.
       /// </summary>
       private void ValidarImagem()
       {
           double fileSize = 0;
           var filePath = string.Empty;
           // A text-file import without a source file is rejected before any file access, with the
           // media file name in the message.
           if (Entidade.ImportacaoArquivoTexto && String.IsNullOrEmpty(Entidade.ArquivoDeOrigem))
           {
               throw new DadosInvalidosException(String.Format(TraducaoAlnolor.TraduzTagCache(117159), Entidade.MidiaArquivo));
           }
           if (Entidade.ImportacaoArquivoTexto)
               filePath = Entidade.ArquivoDeOrigem;
           else
               filePath = Entidade.MidiaPath;
          
           FileInfo fi = new FileInfo(filePath);

           // If the file is missing, fileSize stays 0 and Image.FromFile below throws instead of
           // validating.
           if (fi != null && fi.Exists)
               fileSize = fi.Length;

           Image imagem = null;
           try
           {
               // With base64 content, the callback passed to GetFile sets both the image and
               // fileSize from the stream, replacing any on-disk length read above.
               if(Entidade.FileBase64 != null && Entidade.FileBase64.Length != 0)                
                    Entidade.GetFile(p =>
                    {
                        imagem = Image.FromStream(p);
                        fileSize = p.Length;
                    });
               else
               imagem = Image.FromFile(filePath);              

               string[] extensoesValidas = new string[0];
               int widthMax = 0;
               int heightMax = 0;
               // 1024² bytes, i.e. 1 MiB, is the per-file limit for every image type; the message
               // divides it back to show 1.
               double tamanhoMaximo = (Math.Pow(1024, 2)); 

               switch (Entidade.Tipo)
               {
                   case TipoMidiaEnum.ItemAssociado:
                   case TipoMidiaEnum.Teclado:
                   case TipoMidiaEnum.Diretorio:
                       {
                           extensoesValidas = CONSTANTES.VetorExtensoesValidasImgItem;
                           if(Entidade.Tipo == TipoMidiaEnum.Teclado)
                           extensoesValidas = CONSTANTES.VetorExtensoesValidasTeclado;

                           // Item, keyboard and directory images must be exactly 128×128. A
                           // 128×127 image fails, and so does a 128×128 file larger than 1 MiB.
                           widthMax = 128;
                           heightMax = 128;
                           if ((imagem.Width != widthMax || imagem.Height != heightMax) || fileSize > tamanhoMaximo)
                               throw new DadosInvalidosException(String.Format(TraducaoAlnolor.TraduzTagCache(117077), widthMax, heightMax, (int)(tamanhoMaximo / (Math.Pow(1024, 2)))));
                       } break;

                   case TipoMidiaEnum.Propaganda:
                   case TipoMidiaEnum.Inicial:
                   case TipoMidiaEnum.FimDeCompra:
                   case TipoMidiaEnum.CrossSelling:
                   case TipoMidiaEnum.Giro:
                       {
                           extensoesValidas = CONSTANTES.VetorExtensoesValidasImgConsumidor;
                           // Consumer images may be smaller than the limit but not larger: at most
                           // 800×480, or 800×170 for Giro. Example: 800×200 passes for Inicial but
                           // fails for Giro.
                           widthMax = 800;
                           heightMax = 480;
                           if(Entidade.Tipo == TipoMidiaEnum.Giro)
                           {
                               widthMax = 800;
                               heightMax = 170;
                           }
                           if ((imagem.Width > widthMax  || imagem.Height > heightMax ) || fileSize > tamanhoMaximo)
                               throw new DadosInvalidosException(String.Format(TraducaoAlnolor.TraduzTagCache(117077), widthMax, heightMax, (int)(tamanhoMaximo / (Math.Pow(1024, 2)))));
                       } break;
               }

               // The extension always comes from MidiaPath, even when the pixels were read from
               // ArquivoDeOrigem or from base64 content.
               string ext = ObtemExtensaoArquivo();
               if (!ValidaExtensaoArquivo(ext, extensoesValidas))
                   throw new DadosInvalidosException(String.Format(TraducaoAlnolor.TraduzTagCache(117076), String.Join(";", extensoesValidas)));
           }
           finally
           {
               if (imagem != null)
               {
                   imagem.Dispose();
                   imagem = null;
               }
           }
       }

       /// <summary>
       /// Validates a video through the DirectShow MediaDet COM object: extension first, then a
       /// frame size of at most 640×360, then a duration of at most five minutes. The finally block
       /// releases the COM object even when a check throws.
       /// </summary>
       private void ValidaVideo()
       {
           List<string> extensoesValidas = new List<string>();

           string ext = ObtemExtensaoArquivo();
           if (ValidaExtensaoArquivo(ext, CONSTANTES.VetorExtensoesValidasVideo))
           {
               IMediaDet md = (IMediaDet)new MediaDet();
               try
               {
               DsError.ThrowExceptionForHR(md.put_Filename(Entidade.MidiaPath));

               int maxWidth = 640;
               int maxHeight = 360;
               Guid mediaType = Guid.Empty;

               // Selects streams in turn until one reports MediaType.Video, trying at most 1000.
               // The frame rate, format and length below are read from whichever stream is
               // selected when the loop stops.
               for (int mediaCount = 0; mediaCount < 1000 && mediaType != MediaType.Video; mediaCount++)
               {
                   md.put_CurrentStream(mediaCount);
                   md.get_StreamType(out mediaType);
               }

               double frameRate = 0;
               md.get_FrameRate(out frameRate);

               // The stream's format block is copied into a managed VideoInfoHeader before
               // FreeAMMediaType releases the unmanaged memory that formatPtr points to, so the
               // width and height below are read from the copy.
               AMMediaType mediaType2 = new AMMediaType();
               md.get_StreamMediaType(mediaType2);
               VideoInfoHeader videoInfoHeader = (VideoInfoHeader)Marshal.PtrToStructure(mediaType2.formatPtr, typeof(VideoInfoHeader));
               DsUtils.FreeAMMediaType(mediaType2);

               int width = videoInfoHeader.BmiHeader.Width;
               int height = videoInfoHeader.BmiHeader.Height;

               if (width > maxWidth || height > maxHeight)
                   throw new DadosInvalidosException(String.Format(TraducaoAlnolor.TraduzTagCache(117080), maxWidth, maxHeight));

               double streamLength;
               md.get_StreamLength(out streamLength);
               // Duration is rebuilt from a frame count. Example: 25 fps × 200 s = 5000 frames,
               // and 5000 / 25 = 200 s, under the 300 s limit. The int cast drops fractional
               // frames. A frame rate of 0 keeps the one-second default, so such a file always
               // passes the duration check.
               int totalFrames = (int)(frameRate * streamLength);

               double durationSeconds = 1;
               if (frameRate > 0)
               {
                   durationSeconds = totalFrames / frameRate;
               }

               TimeSpan duration = TimeSpan.FromSeconds(durationSeconds);

               TimeSpan maxTime = new TimeSpan(0, 5, 0);
               if (duration > maxTime)
                   throw new DadosInvalidosException(String.Format(TraducaoAlnolor.TraduzTagCache(117072), 5));
               }
               finally
               {
                   Marshal.ReleaseComObject(md);
               }
           }
           else
           {
               throw new DadosInvalidosException(String.Format(TraducaoAlnolor.TraduzTagCache(117076), CONSTANTES.VetorExtensoesValidasVideo));
           }
       }

       /// <summary>
       /// Lowercases and trims the candidate but compares it with the array entries as written, so
       /// entries must be lowercase and include the dot. Example: " .JPG " matches ".jpg", but
       /// "jpg" without the dot matches nothing. An empty extension never matches.
       /// </summary>
       static bool ValidaExtensaoArquivo(string extesaoArquivo, string[] extensoesValidas)
       {
           for (int i = 0; i < extensoesValidas.Length; i++)
           {
               if (extesaoArquivo.ToLower().Trim() == extensoesValidas[i]) 
                   return true;
           }
           return false;
       }

       /// <summary>
       /// Path.GetExtension returns the dot-prefixed suffix of MidiaPath, or an empty string when
       /// there is none.
       /// </summary>
       private string ObtemExtensaoArquivo()
       {
           return Path.GetExtension(Entidade.MidiaPath);
       }

       /// <summary>
       /// The stored record is read with a separate MidiaNegocio before base.Atualiza overwrites
       /// it, so the old file path can still be compared. A changed path makes BalancaMidiaNegocio
       /// flag the media as altered. Every update sets this code's scale state to Pendente,
       /// whatever field changed.
       /// </summary>
       internal override void Atualiza()
       {
           MidiaTO midiaAnterior = null;
           bool exigeSalvarMidiaAlterada ;

           using (MidiaNegocio negocio = new MidiaNegocio(NumeroUnidadeNegocio))
           {
               midiaAnterior = negocio.SelecionaPorCodigo(Convert.ToInt32(Codigo));                              
           }                    

           exigeSalvarMidiaAlterada = false;
           // SelecionaPorCodigo returns an empty MidiaTO, not null, when the code has no row.
           if (midiaAnterior != null)
           {
               if (!midiaAnterior.MidiaPath.Equals(Entidade.MidiaPath))
                   exigeSalvarMidiaAlterada = true;
           }

           base.Atualiza();

           using (BalancaMidiaNegocio negocio = new BalancaMidiaNegocio(NumeroUnidadeNegocio))
           {
               negocio.AtualizaEstadoBalanca(Convert.ToInt32(Codigo), EstadoBalancaEnum.Pendente);

               if (exigeSalvarMidiaAlterada)
                   negocio.AtualizaInformaMidiaAlterada(Convert.ToInt32(Codigo), true);
           }
       }
       #endregion
       #region selecionar

       /// <summary>
       /// Converts one result row into a MidiaTO. The tbMidias columns are read unconditionally.
       /// The BMD_* scale-link columns and the cross-selling code are read only when the query
       /// included them, so the same method serves plain media selects and joins with the link
       /// tables. TipoTraduzido is found by reading the translation-tag attribute on the enum
       /// value.
       /// </summary>
       internal MidiaTO MontaTO(DataRow drAtual)
       {
           MidiaTO midia = new MidiaTO();
           midia.Codigo = drAtual["MID_CODIGO"].ToString();
           midia.Descricao = drAtual["MID_DESCRICAO"].DBNullAsString();
           midia.MidiaDiretorio = drAtual["MID_DIRETORIO"].DBNullAsString();
           midia.MidiaArquivo = drAtual["MID_ARQUIVO"].DBNullAsString();
           midia.DataUltimaAlteracao = Convert.ToDateTime(drAtual["MID_DATA"]);
           midia.Tipo = (TipoMidiaEnum)(Convert.ToInt16(drAtual["MID_TIPO"]));
           midia.TipoTraduzido = TraducaoAlnolor.TraduzTagCache(((int)LeitorAtributo.RecuperaTraducaoTagAttribute(midia.Tipo)));
           if (drAtual.Table.Columns.Contains("BMD_CODIGO"))
               midia.CodigoBalMidia = Convert.ToInt32(drAtual["BMD_CODIGO"]);

           if (drAtual.Table.Columns.Contains("BMD_ORDEM"))
               midia.Ordem = Convert.ToInt32(drAtual["BMD_ORDEM"]);

           midia.Reproduzir = Convert.ToBoolean(drAtual["MID_REPRODUZIR"]);
           if (drAtual.Table.Columns.Contains("BMD_MIDIA_ALTERADA"))
               midia.CampoMidiaAlteradoNaBalanca = Convert.ToBoolean(drAtual["BMD_MIDIA_ALTERADA"]);

           midia.DataInicial = drAtual["MID_DT_INICIO"].DBNullAsDateTimeNullable();
           midia.DataFinal = drAtual["MID_DT_FIM"].DBNullAsDateTimeNullable();
           midia.DiasString = drAtual["MID_DIAS_SEMANA"].DBNullAsString();

           if (drAtual.Table.Columns.Contains("MID_COD_MIDIA_CROSSSELLING"))
               midia.CodigoMidiaCrossSelling = drAtual["MID_COD_MIDIA_CROSSSELLING"].DBNullAsIntNullable();

           return midia;
       }

       /// <summary>
       /// Builds a TO for every row of the first table; an empty result gives an empty list, never
       /// null.
       /// </summary>
       public override List<AbstractTO> SelecionaTOs()
       {
           List<AbstractTO> listaTO = new List<AbstractTO>();
           DataSet resultado = Seleciona(SQLObj.QuerySelecionaTodos);

           if (resultado.Tables.Count > 0)
           {
               foreach (DataRow dr in resultado.Tables[0].Rows)
               {
                   listaTO.Add(MontaTO(dr));
               }
           }

           return listaTO;
       }

       /// <summary>
       /// Same query as SelecionaTOs, keyed by code; Dictionary.Add throws ArgumentException if two
       /// rows share a code.
       /// </summary>
       public IDictionary<string, AbstractTO> SelecionaDicionarioTOs()
       {
           MidiaTO midia;
           IDictionary<string, AbstractTO> dict = new Dictionary<string, AbstractTO>();
           DataSet resultado = Seleciona(SQLObj.QuerySelecionaTodos);

           if (resultado.Tables.Count > 0)
           {
               foreach (DataRow dr in resultado.Tables[0].Rows)
               {
                   midia = MontaTO(dr);
                   dict.Add(midia.Codigo, midia);
               }
           }

           return dict;
       }

       /// <summary>
       /// Deletes the current media in one transaction: it unlinks the items that use the media,
       /// clears cross-selling references to it, then removes the row. Codes 1..TIME_OUT_CMD_SQL
       /// are refused before any connection opens; the error event decides between returning false
       /// and throwing. Any exception inside the transaction rolls back and is reported through
       /// TrataErro or the error event instead of propagating.
       /// </summary>
       public override bool Exclui()
       {
           // Entidade is non-null after construction. The Codigo fallback turns an empty key into
           // 0, which is outside the protected range.
           var codigo = Entidade == null ? (String.IsNullOrEmpty(Codigo) ? 0 : Convert.ToInt32(Codigo)) : Convert.ToInt32(Entidade.Codigo);

           if (codigo >= 1 && codigo <= TIME_OUT_CMD_SQL)
           {
               var msg = string.Format(TraducaoAlnolor.TraduzTagCache(14622), codigo);
               MensagemErroCadastro = msg;
               if (!ChamaErroEvento())
                   throw new DadosInvalidosException(msg);
               return false;
           }

           var tr =  TransactionFacade.ObtemInstancia(this);
           var negItem = tr.Fabrica<ItemNegocio>(this.NumeroUnidadeNegocio);
           // Saved so the finally block can restore the caller's mode; the transaction below runs
           // in connected mode.
           var definicaoDesconectado = this.TrabalharDesconectado;

           try
           {
               this.AbreConexao();
               this.TrabalharDesconectado = false;
               tr.BeginTransaction();
               negItem.CodMidia = codigo;
               var listaItemTO = negItem.SelecionaTOsQueUsamMidia();
               // Items are unlinked before the media row is deleted, so no item is left referring
               // to a code that has just been removed.
               negItem.DesassociaMidia(listaItemTO, codigo.ToString());

               // When the deleted media is a cross-selling media, every media row that points to
               // it through MID_COD_MIDIA_CROSSSELLING has that link set to NULL first.
               if (Entidade.Tipo == TipoMidiaEnum.CrossSelling)
               {
                   var sql = "update tbMidias set MID_COD_MIDIA_CROSSSELLING = null where MID_COD_MIDIA_CROSSSELLING = {0}";
                   sql = string.Format(sql, codigo);
                   Executa(sql, null, true);
               }

               // A false result from the base delete rolls back the unlinking and cross-selling
               // updates already made in this transaction.
               if (base.Exclui() == false)
               {
                   tr.RollBackTransaction();
                   return false;
               }

               tr.CommitTransaction();
             
           }
           catch (SqlException exSql)
           {
               tr.RollBackTransaction();
               LoggerApp.GeraLog(Alnolor.Componentes.Logger.CategoriaLogAplicacao.Erro, exSql, GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
               TrataErro(exSql);
               return false;
           }
           catch (Exception ex)
           {
               // Errors other than SqlException reach the caller only as MensagemErroCadastro and
               // the error event; the method itself returns false.
               tr.RollBackTransaction();
               MensagemErroCadastro = ex.Message;
               ChamaErroEvento();
               return false;
           }
           finally
           {
               this.TrabalharDesconectado = definicaoDesconectado;
               this.FinalizaConexao();
               
           }

           return true;
       }

       /// <summary>
       /// Lists the media of one type, ordered by code, passing the type as an int parameter.
       /// </summary>
       public List<AbstractTO> SelecionaTOs(TipoMidiaEnum tipo)  
       {
           List<AbstractTO> listaTO = new List<AbstractTO>();

           SqlParameter[] parametros = new SqlParameter[] 
        {   
            new SqlParameter(TabelaBase.GetParametro("MID_TIPO"), (int)tipo) 
        };

           DataSet resultado = Seleciona("SELECT * FROM TBMIDIAS WHERE MID_TIPO =  @MID_TIPO ORDER BY MID_CODIGO", parametros);

           if (resultado.Tables.Count > 0)
           {
               foreach (DataRow dr in resultado.Tables[0].Rows)
               {
                   listaTO.Add(MontaTO(dr));
               }
           }

           return listaTO;
       }

       /// <summary>
       /// Método que seleciona todas as mídias associadas a uma determinada balança e itens da balança
       /// </summary>
       /// <param name="bal_codigo"></param>
       /// <param name="apenasAlterados">Parâmetro utilizado na consulta das mídias a exportar. A variável irá definir que as mídias alteradas serão utilizadas na importação</param>
       /// <returns></returns>
       public List<AbstractTO> SelecionaMidiasAssociadasBalancaEItem(int bal_codigo, bool apenasAlterados = false)
       {
           #region Query

           List<AbstractTO> listaTO = new List<AbstractTO>();
           int bmdTipoAlteradoDe, bmdTipoAlteradoAte;

           if (apenasAlterados)
           {
               // Selecionar apenas as mídias alteradas
               bmdTipoAlteradoDe = bmdTipoAlteradoAte = (int)BmdTipoAlterado.Alterado;
           }
           else
           {
               //Selecionar todas 
               //99 pegar qualquer estado
               bmdTipoAlteradoDe = 0;
               bmdTipoAlteradoAte = 99;
           }

           // Unions two sources: the media linked to the scale in tbSupervisaoBalMidia, filtered
           // by state, and the media used by the keyboard layers of that scale's keyboard.
           // Keyboard rows get order 0 and altered flag 1 and have no state filter, so they are
           // returned whatever apenasAlterados says. DISTINCT removes only rows that are equal in
           // every column. The 0..0 range drops code 0, and order 0 sorts ahead of any positive
           // BMD_ORDEM.
           string query = String.Format(@"select distinct mid_codigo, mid_tipo, mid_descricao, mid_diretorio, mid_arquivo, mid_data, mid_dt_inicio, mid_dt_fim, mid_dias_semana, 
                    BMD_ORDEM , mid_reproduzir, BMD_MIDIA_ALTERADA, MID_COD_MIDIA_CROSSSELLING
                    from
                    ( 
                      select tbSupervisaoMidias.mid_codigo, mid_tipo, mid_descricao, mid_diretorio, mid_arquivo, mid_data, mid_dt_inicio, mid_dt_fim, mid_dias_semana,
                      BMD_ORDEM , mid_reproduzir, bmd_midia_alterada, MID_COD_MIDIA_CROSSSELLING
                      from tbSupervisaoBalMidia 
                      inner join tbSupervisaoMidias on tbSupervisaoBalMidia.mid_codigo = tbSupervisaoMidias.mid_codigo                 
                      where bal_codigo = {0}  and bmd_estado between {3} and {4}
                      union 
                      select tbSupervisaoMidias.mid_codigo, mid_tipo, mid_descricao, mid_diretorio, mid_arquivo, mid_data, mid_dt_inicio, mid_dt_fim, mid_dias_semana,
                      0 , mid_reproduzir, 1, MID_COD_MIDIA_CROSSSELLING
                      from tbInfLayerTeclado 
                      inner join tbSupervisaoBalanca on tbSupervisaoBalanca.bal_codigo = {0} and
                      tbSupervisaoBalanca.tcl_codigo = tbInfLayerTeclado.tcl_codigo   
                      inner join tbSupervisaoMidias on tbInfLayerTeclado.mid_codigo = tbSupervisaoMidias.mid_codigo                      
                    ) as TabelaUnion
                    where mid_codigo not between {1} and {2} 
                    order by BMD_ORDEM ", bal_codigo, 0, 0, bmdTipoAlteradoDe, bmdTipoAlteradoAte);

           #endregion

           DataSet resultado = Seleciona(query, null, true , false);

           if (resultado.Tables.Count > 0)
           {
               foreach (DataRow dr in resultado.Tables[0].Rows)
               {
                   listaTO.Add(MontaTO(dr));
               }
           }

           return listaTO;
       }

       /// <summary>
       /// Importa Midias
       /// <param name="stream">Dados Midias InformaConsumidor</param>
       /// <param name="qtdeLinhas">Quanditade de registros</param>
       /// <param name="estadoImportacaoNegocio"> Controle de Processamento
       ///<see cref="Alnolor.MGV6.Negocio.EstadoImportacaoNegocio"/>
       ///</param>
       ///</summary>
       public void ImportaMidias(StreamReader stream, int qtdeLinhas, EstadoImportacaoNegocio estadoImportacaoNegocio)
       {
           // Runs the text-file media import on this instance's open connection, with the progress
           // bar turned off. The finally block always leaves the instance in disconnected mode,
           // whatever its mode was before the call.
           try
           {
               this.AbreConexao();
               this.TrabalharDesconectado = false;
               ImportacaoMidia impMidia = new ImportacaoMidia(new LayoutArquivoMidia(this.NumeroUnidadeNegocio), this.NumeroUnidadeNegocio);
               BarraProgresso.exibindoBarraProgresso = false;
               impMidia.EstadoImportNegocio = estadoImportacaoNegocio;
               impMidia.ConexaoBD = this.Conexao;
               // The media files are expected in a MIDIAS subfolder beside the imported file: a
               // stream over folder D\arquivo.txt gives D\MIDIAS\.
               impMidia.DiretorioMidiasOrigem = string.Format(@"{0}\{1}", DiretorioImportacao(stream), "MIDIAS\\");
               impMidia.Importa(stream, qtdeLinhas);
           }
           finally
           {
               this.TrabalharDesconectado = true;
               this.FinalizaConexao();
           }
       }

       /// <summary>
       /// Overload that fixes the consumer image size at 800×480, the same limit ValidarImagem
       /// enforces for consumer types.
       /// </summary>
       public void ExportaMidias(ExportaArquivoTO exportaArquivoTO, List<AbstractTO> listaMidias, string pastaMidias, bool exportacaoParaBalancaFTP=false, bool convertImagemConsumidorParaBmp=false, bool zipImagensBmp=false)       
       {
           Size tamanhoConsumidor = new Size(800, 480);
           ExportaMidias(exportaArquivoTO, listaMidias, pastaMidias, exportacaoParaBalancaFTP, convertImagemConsumidorParaBmp, zipImagensBmp, tamanhoConsumidor);
       }

       /// <summary>
       /// Copies each item's media file into pastaMidias, named with the item code plus the
       /// original extension; item 123 with a .jpg media becomes 123.jpg. Items with no media (null
       /// or 0) and media whose file is missing are skipped. The list must hold only ItemTO
       /// entries, because the foreach cast throws otherwise. File.Copy without overwrite throws if
       /// the target already exists.
       /// </summary>
       void ExportaMidiasParaAclas(ExportaArquivoTO exportaArquivoTO, List<AbstractTO> listaMidias, string pastaMidias)
       {
           foreach (ItemTO to in listaMidias)
           {
               if (to.CodMidia != null && to.CodMidia != 0)
               {
                  MidiaTO midiaTo = SelecionaPorCodigo(to.CodMidia.Value);

                   if (File.Exists(midiaTo.MidiaPath))
                   {
                       string nomeArquivo = to.CodigoInt + Path.GetExtension(midiaTo.MidiaPath);
                       nomeArquivo = Metodos.CompositeFullPath(pastaMidias, nomeArquivo);
                       File.Copy(midiaTo.MidiaPath, nomeArquivo);
                       Funcoes.TiraReadOnlyArquivo(nomeArquivo);
                   }
               }
           }            
       }

       /// <summary>
       /// Exports into a media folder beside the target file, creating the folder if needed. For a
       /// BalancaPrixMTA scale, only the BalancaPrix6Midle subtype exports: keyboard videos are
       /// removed from lista in place, and images are converted to BMP, zipped and sized to
       /// 490×456. Any other BalancaPrixMTA scale exports nothing here. Every other scale,
       /// including a null Balanca, takes the plain export.
       /// </summary>
       public void ExportaParaBalancaFTP(ExportaArquivoTO exportaArquivoTO, List<AbstractTO> lista)
       {
           string dir = Metodos.IncluiBarra(Path.GetDirectoryName(exportaArquivoTO.CaminhoArquivo));
           string pastaMidias = dir + ConstantesComuns.PastaMidias;
           pastaMidias = Metodos.IncluiBarra(pastaMidias);

           if (!Directory.Exists(pastaMidias))
               Directory.CreateDirectory(pastaMidias);

           if (exportaArquivoTO.Balanca != null && exportaArquivoTO.Balanca is BalancaPrixMTA)
           {
               Size sizeConsumidor = new Size(490, 456);

               if (exportaArquivoTO.Balanca is BalancaPrix6Midle)
               {
                   // The removal changes the caller's list, so the caller also sees the videos
                   // gone after this call.
                   lista.RemoveAll(obj=> obj is MidiaTO && ((MidiaTO)obj).Tipo == TipoMidiaEnum.VideoTeclado);

                   this.ExportaMidias(exportaArquivoTO, lista, pastaMidias, true,true,true, sizeConsumidor);
               }
           }
           else
           {
               this.ExportaMidias(exportaArquivoTO, lista, pastaMidias, true, false, false); //No caso da Aclas, as imagens não devem ser convertidas e nem mudadas de tamanho.
           }           
       }

       /// <summary>
       /// Builds the export key from a six-digit zero-padded code, an underscore and the two-digit
       /// type number. Example: code 42 of type 3 gives 000042_03. Codes above 999999 give more
       /// than six digits.
       /// </summary>
       public string FormataCodigoMidia(MidiaTO midia)
       {
           var codigoFormatado = Convert.ToInt32(midia.Codigo).ToString("000000") + "_" + String.Format("{0:00}", (int)midia.Tipo);
           return codigoFormatado;
       }

       /// <summary>
       /// Returns the folder of the file behind the reader. The reader must wrap a FileStream,
       /// because the cast throws InvalidCastException for any other stream.
       /// </summary>
       private string DiretorioImportacao(StreamReader reader)
       {
           FileStream fs = (FileStream)reader.BaseStream;
           if (fs != null)
           {
               FileInfo fileInfo = new FileInfo(fs.Name);
               if (fileInfo != null)
                   return fileInfo.Directory.ToString();
           }
           return string.Empty;
       }

       /// <summary>
       /// Takes the media from the not-associated query and also leaves out any code found in
       /// listaAssociacaoEntidade. The progress bar advances once per row read, whether or not the
       /// row is kept. Returns null, not an empty list, when the query returns no table.
       /// </summary>
       public List<MidiaTO> ConsultaMidiasNaoAssociadasBalanca(List<string> listaAssociacaoEntidade)
       {
           List<MidiaTO> listaRetorno = null;
           DataSet resultado = Seleciona(((tbMidias)SQLObj).selecionarMidiasNaoAssociadas);

           if (resultado.Tables.Count > 0)
           {
               listaRetorno = new List<MidiaTO>();
               foreach (DataRow dr in resultado.Tables[0].Rows)
               {
                   BarraProgresso.IncrementaProgresso();
                   if (!listaAssociacaoEntidade.Contains(dr["MID_CODIGO"].ToString()))
                   {
                       listaRetorno.Add(MontaTO(dr));
                   }
               }
           }

           return listaRetorno;
       }

       /// <summary>
       /// Unlike ConsultaMidiasNaoAssociadasBalanca, this always returns a list, which is empty
       /// when nothing is found.
       /// </summary>
       public List<MidiaTO> ConsultaMidiasDisponiveisParaAssociar()
       {
           List<MidiaTO> listaRetorno = new List<MidiaTO>();
           DataSet resultado = Seleciona(((tbMidias)SQLObj).selecionarMidiasDisponiveisAssociar);

           if (resultado.Tables.Count > 0)
           {
               foreach (DataRow dr in resultado.Tables[0].Rows)
               {
                   listaRetorno.Add(MontaTO(dr));
               }
           }

           return listaRetorno;
       }

       /// <summary>
       /// The join with tbBalMidia supplies BMD_CODIGO, so MontaTO also fills CodigoBalMidia.
       /// Returns null when no table comes back; otherwise one entry per link, ordered by media
       /// code.
       /// </summary>
       public List<MidiaTO> ConsultaMidiasAssociadasBalanca(int codigoBalanca)
       {
           List<MidiaTO> listaRetorno = null;

           SqlParameter[] parametros = new SqlParameter[]
           {   
               new SqlParameter("@BAL_CODIGO",codigoBalanca )
                                     
           };

           DataSet resultado = Seleciona(@"SELECT MD.*,BALMIDIA.BMD_CODIGO   
                FROM TBMIDIAS MD 
                JOIN TBBALMIDIA BALMIDIA ON MD.MID_CODIGO = BALMIDIA.MID_CODIGO  
                WHERE BALMIDIA.BAL_CODIGO = @BAL_CODIGO  ORDER BY MD.MID_CODIGO", parametros);

           if (resultado.Tables.Count > 0)
           {
               listaRetorno = new List<MidiaTO>();
               foreach (DataRow dr in resultado.Tables[0].Rows)
                   listaRetorno.Add(MontaTO(dr));
           }

           return listaRetorno;
       }

       /// <summary>
       /// Builds the IN list by joining the numeric enum values with commas; for two types with
       /// values a and b it becomes "a,b" once the trailing comma is removed. listaTipos must hold
       /// at least one type, because with none Remove(-1) throws. Results follow the scale's
       /// BMD_ORDEM.
       /// </summary>
       public List<MidiaTO> ConsultaMidiasAssociadasBalancaPorTipoMidia(int codigoBalanca, List<TipoMidiaEnum> listaTipos)
       {
           List<MidiaTO> listaRetorno = null;

            string query = @"SELECT MD.*,BALMIDIA.BMD_CODIGO   
                FROM TBMIDIAS MD 
                JOIN TBBALMIDIA BALMIDIA ON MD.MID_CODIGO = BALMIDIA.MID_CODIGO 
                WHERE BALMIDIA.BAL_CODIGO = {0}  and MID_TIPO IN ({1}) ORDER BY BALMIDIA.BMD_ORDEM";

            var listaTiposParam = string.Empty;
            foreach (TipoMidiaEnum tipoMidia in listaTipos)
                listaTiposParam += ((int)tipoMidia) + ",";

            listaTiposParam = listaTiposParam.Remove(listaTiposParam.Length - 1);

            query = string.Format(query, codigoBalanca, listaTiposParam);

            DataSet resultado = Seleciona(query, null, true, false);

            if (resultado.Tables.Count > 0)
            {
                listaRetorno = new List<MidiaTO>();
                foreach (DataRow dr in resultado.Tables[0].Rows)
                    listaRetorno.Add(MontaTO(dr));
            }
           return listaRetorno;
       }

       /// <summary>
       /// Returns a blank MidiaTO, never null, when the code has no row, so callers must look at
       /// fields such as Codigo to tell that nothing was found.
       /// </summary>
       public MidiaTO SelecionaPorCodigo(int codMidia)
       {
           MidiaTO retorno = new MidiaTO();
           SqlParameter[] parametros = new SqlParameter[] { new SqlParameter("MID_CODIGO", codMidia) };
           DataSet resultado = Seleciona(SQLObj.QuerySelecionaPorCodigo, parametros);
           if (resultado.Tables.Count > 0 && resultado.Tables[0].Rows.Count > 0)
           {
               retorno = MontaTO(resultado.Tables[0].Rows[0]);
           }

           return retorno;
       }

       /// <summary>
       /// Returns the translated description-and-path text, cached per code after the first lookup.
       /// A code with no row still gets a cached entry built from the blank MidiaTO, since
       /// SelecionaPorCodigo never returns null. codigo must be numeric for the first lookup.
       /// </summary>
       public string Exibe(string codigo)
       {
           if (FMidiaDetalhada.ContainsKey(codigo))
           {
               return FMidiaDetalhada[codigo];
           }
           else
           {
               MidiaTO midia = SelecionaPorCodigo(Convert.ToInt32(codigo));
               string midiaExibir = string.Empty;

               if (midia != null)
               {
                   midiaExibir = string.Format(TraducaoAlnolor.TraduzTagCache(86525), midia.Descricao, midia.MidiaPath);
                   FMidiaDetalhada.Add(codigo, midiaExibir);
               }

               return midiaExibir;
           }
       }

       public void LimpaMidias()
       {  
           string query = tbMidias.SqlLimpaMidias;
           Executa(query);
       }

       /// <summary>
       /// After an export preparation, updates every link of the scale dated up to dataPreparacao:
       /// state 1 in both link tables, the scale's pending exclusions deleted, and the altered flag
       /// cleared in tbBalMidia. Rows changed after dataPreparacao keep their state, so edits made
       /// during the export are picked up next time.
       /// </summary>
       public void MarcaMidiasParaAtualizados(int balanca, DateTime dataPreparacao)
       {
           SqlParameter[] parametros = new SqlParameter[]
           {
               new SqlParameter("@BAL_CODIGO", balanca),
               new SqlParameter("@DATA", dataPreparacao)
           };

           Executa("UPDATE tbBalMidia SET BMD_ESTADO = 1 WHERE BAL_CODIGO = @BAL_CODIGO AND BMD_DATA <= @DATA; " +
               "UPDATE tbSupervisaoBalMidia SET BMD_ESTADO = 1 WHERE BAL_CODIGO = @BAL_CODIGO AND BMD_DATA <= @DATA; " +
               "DELETE tbExclusaoBalMidia WHERE BAL_CODIGO = @BAL_CODIGO AND DATA <= @DATA;"+
               "UPDATE tbBalMidia SET BMD_MIDIA_ALTERADA = 0 WHERE BAL_CODIGO = @BAL_CODIGO and BMD_DATA <= @DATA;", parametros,true);

       }

       /// <summary>
       /// Lists the codes queued in tbExclusaoBalMidia for the scale as GenericTO entries that
       /// carry only Codigo.
       /// </summary>
       public List<AbstractTO> ConsultaInformacaoAExcluir(int codigoBalanca)
       {
           List<AbstractTO> retorno = new List<AbstractTO>();

           SqlParameter[] parametros = new SqlParameter[]
           {   
               new SqlParameter("@BAL_CODIGO",codigoBalanca )
                                     
           };

           DataSet resultado = Seleciona("SELECT MID_CODIGO FROM tbExclusaoBalMidia WHERE (BAL_CODIGO = @BAL_CODIGO) ORDER BY MID_CODIGO", parametros, true, false);

           if (resultado.Tables.Count > 0)
           {
               foreach (DataRow dr in resultado.Tables[0].Rows)
               {
                   GenericTO gTO = new GenericTO();
                   gTO.Codigo = dr[0].ToString();
                   retorno.Add(gTO);
               }
           }

           return retorno;
       }

       /// <summary>
       /// Batch delete that reports problems as ERetornoImp entries instead of throwing. Protected
       /// codes and empty codes each get an error entry and are skipped. Every code above
       /// TIME_OUT_CMD_SQL is located and deleted, and its file is removed when ExcluiArquivoFisico
       /// is set.
       /// </summary>
       public IEnumerable<ERetornoImp> Exclui(IEnumerable<EOpcoesMidia> opcoesExclusaoMidia)
       {
           List<ERetornoImp> retorno = new List<ERetornoImp>();

           if (opcoesExclusaoMidia != null && opcoesExclusaoMidia.Any())
           {
               VerificaSePermiteExclusaoDeMidia(opcoesExclusaoMidia, retorno);

               VerificaSePossuiCodigo(opcoesExclusaoMidia, retorno);

               // Putting "0" in front turns a null or empty code into "0" and leaves digits
               // unchanged: "15" becomes "015", then 15. A non-numeric code still throws
               // FormatException when the query is enumerated at Any(), outside the per-item try.
               var listaExcluir = opcoesExclusaoMidia.Where(q => Convert.ToInt32("0" + q.Codigo) > TIME_OUT_CMD_SQL);

               if (listaExcluir != null && listaExcluir.Any())
               {
                   listaExcluir.ToList().ForEach(p =>
                   {
                       try
                       {
                           // Exclui and ExcluiArquivo act on the current Entidade, so each code is
                           // located first, and && stops at the first false step, leaving the file
                           // in place. Exclui reports its own failures through the error event and
                           // returns false, so this catch mainly records exceptions from Localiza
                           // or from the file delete.
                           bool exclui = (Localiza(p.Codigo)) && Exclui() && p.ExcluiArquivoFisico && ExcluiArquivo();
                       }
                       catch (Exception ex)
                       {
                           ERetornoImp er = new ERetornoImp();
                           er.Codigo = p.Codigo;
                           er.Importado = false;
                           er.Msg = ex.Message;
                           retorno.Add(er);
                       }
                   }
                    );
               }
           }

           return retorno;
       }

       /// <summary>
       /// Adds one error entry per protected code. These entries leave Codigo unset; the code
       /// appears only inside Msg.
       /// </summary>
       private static void VerificaSePermiteExclusaoDeMidia(IEnumerable<EOpcoesMidia> opcoesExclusaoMidia, List<ERetornoImp> retorno)
       {
           var listaExcluirNaoPermitido = opcoesExclusaoMidia.Where(p => Convert.ToInt32("0" + p.Codigo) >= 1 && Convert.ToInt32("0" + p.Codigo) <= TIME_OUT_CMD_SQL);
           if (listaExcluirNaoPermitido != null && listaExcluirNaoPermitido.Any())
           {
               listaExcluirNaoPermitido.ToList().ForEach(p =>
               {
                   ERetornoImp er = new ERetornoImp();
                   er.Importado = false;
                   er.Msg = String.Format(TraducaoAlnolor.TraduzTagCache(14622), p.Codigo);
                   retorno.Add(er);
               }
               );
           }
       }

       /// <summary>
       /// Flags entries whose code maps to zero: null, "" and "0" all become 0 after the "0"
       /// prefix.
       /// </summary>
       private static void VerificaSePossuiCodigo(IEnumerable<EOpcoesMidia> opcoesExclusaoMidia, List<ERetornoImp> retorno)
       {
           var listaRetornoSemCodigo = opcoesExclusaoMidia.Where(p => Convert.ToInt32("0" + p.Codigo) == 0);
           if (listaRetornoSemCodigo != null && listaRetornoSemCodigo.Any())
           {
               listaRetornoSemCodigo.ToList().ForEach(p =>
               {
                   ERetornoImp er = new ERetornoImp();
                   er.Importado = false;
                   er.Msg = String.Format(TraducaoAlnolor.TraduzTagCache("117207"), p.Codigo);
                   retorno.Add(er);
               }
               );
           }
       }

       /// <summary>
       /// Returns false without error when no file exists at MidiaPath.
       /// </summary>
       private bool ExcluiArquivo()
       {
           bool excluido = false;
           if (System.IO.File.Exists(Entidade.MidiaPath))
           {
               System.IO.File.Delete(Entidade.MidiaPath);
               excluido = true;
           }

           return excluido;
       }

       /// <summary>
       /// Yields the seven days from Sunday to Saturday lazily; each enumeration produces them
       /// again.
       /// </summary>
       public IEnumerable<EnumDia> ObtemTodosOsDias()
       {
           yield return EnumDia.Domingo;
           yield return EnumDia.Segunda;
           yield return EnumDia.Terca;
           yield return EnumDia.Quarta;
           yield return EnumDia.Quinta;
           yield return EnumDia.Sexta;
           yield return EnumDia.Sabado;
       }

       #endregion

        public bool ViaWebService { get; set; }

        #region Designer
        private IContainer components = null;

        /// <summary>
        /// The designer container is disposed only on explicit disposal; base disposal runs in both
        /// cases.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }

        #endregion

    }   
   
}
