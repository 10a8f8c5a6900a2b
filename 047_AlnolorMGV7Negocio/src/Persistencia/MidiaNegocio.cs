/*
 * Stores and checks media records (images and videos) in tbMidias, and copies the media files out
 * for export to scales. Entidade holds the record being edited: ObtemParametros turns it into SQL
 * parameters, and MontaTO rebuilds MidiaTO objects from query rows. Saving runs ValidaSalvar in a
 * fixed order: code range, display period, weekdays, then the fixed-code and file checks in
 * ValidaMidiaFixa, ValidaMidia, ValidarImagem and ValidaVideo, and the base validation last.
 * ExportaParaBalancaFTP and both ExportaMidias overloads write the text or Excel layout and then
 * copy, convert or zip each file into one folder. Codes 1 to 999 are fixed media: they cannot be
 * created new or deleted, and their files are not copied when exporting from disk. FMidiaDetalhada
 * caches the Exibe results for each instance.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using Alnolor.Componentes;
using Alnolor.Componentes.Atributos;
using Alnolor.Componentes.Enum;
using Alnolor.Componentes.Logger;
using Alnolor.MGV7.Comunicacao.Balancas;
using Alnolor.MGV7.Comuns;
using static Alnolor.MGV7.Comuns.BD_SQL.Tabela;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.EntidadesImportacao;
using Alnolor.MGV7.Comuns.Exceptions;
using Alnolor.MGV7.Comuns.InterfaceNegocio;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Negocio.Exportacao;
using Alnolor.MGV7.Negocio.Importacao;
using InterfaceNegocio = Alnolor.MGV7.Comuns.InterfaceNegocio;
using FormataImagem = cloud.zalvivik.comuns.Static.FormataImagem;

namespace Alnolor.MGV7.Negocio.Persistencia
{
    /// <summary>
    /// Business object for one media table. ConstroiClasse binds the inherited Tabela, Chave and
    /// SQLObj to the tbMidias descriptor, so the base class's read, save and delete operations act
    /// on that table, while this class adds the media rules around them.
    /// </summary>
    public class MidiaNegocio : AbstractNegocio, IMidiaNegocio
    {
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The current record. AtualizaDados and LimpaCampos replace it with a new object, and
        /// ObtemParametros, the validators, Atualiza, Exclui and ExcluiArquivo all read it.
        /// </summary>
        public MidiaTO Entidade { get; set; }
        /// <summary>
        /// Cache used by Exibe, keyed by the code string exactly as passed in. Nothing in the class
        /// removes entries, so once a code is cached, later changes to that media's description or
        /// path are not seen through this instance.
        /// </summary>
        private Dictionary<string, string> FMidiaDetalhada = new Dictionary<string, string>();

        /// <summary>
        /// Limits, the media folder name and the allowed extensions. ValidaExtensaoArquivo compares
        /// the Vetor arrays against a lowercased, trimmed extension, so their entries must stay
        /// lowercase and keep the leading dot. The paired strings use the file-dialog filter form
        /// label|pattern;pattern.
        /// </summary>
        public class CONSTANTES
        {
            public static int MAX_DESCRICAO = 100;
            public static int MAX_NOME_ARQUIVO = 100;
            public static string PATH_MIDIAS = @"MIDIAS\";

            /// <summary>
            /// Used for ImagemItem, ImagemTeclado and ImagemMeses in ValidarImagem. Unlike consumer
            /// images, .bmp is not accepted for these types.
            /// </summary>
            public static string[] VetorExtensoesValidasImgItemETeclado = { ".jpg", ".jpeg", ".png"};
            public static string ExtensoesValidasImgItem = "Jpeg/Png|*.jpg;*.jpeg;*.png";
            public static string[] VetorExtensoesValidasImgConsumidor = { ".bmp", ".jpg", ".jpeg", ".png" };
            public static string ExtensoesValidasImgConsumidor = "Bitmap/Jpeg/Png|*.jpg;*.jpeg;*.bmp;*.png";

            /// <summary>
            /// Checked by ValidaVideo before its 20 MiB size limit, and listed with ';' separators
            /// in the error message when the extension does not match.
            /// </summary>
            public static string[] VetorExtensoesValidasVideo = { ".wmv", ".mp4" };
            public static string ExtensoesValidasVideo = "Video|*.wmv;*.mp4";
        }

        public MidiaNegocio()
        {
            ConstroiClasse();
        }

        /// <summary>
        /// The business unit number goes to the base class. Atualiza, Exclui, ImportaMidias and
        /// ExportaMidias later pass NumeroUnidadeNegocio on to the helper objects they create.
        /// </summary>
        public MidiaNegocio(int unidadeNegocio) : base(unidadeNegocio)
        {
            ConstroiClasse();
        }

        /// <summary>
        /// Shared by both constructors. It starts with an empty MidiaTO, not the LimpaCampos
        /// defaults, and points Tabela and Chave at the tbMidias descriptor's name and identity
        /// column.
        /// </summary>
        private void ConstroiClasse()
        {
            Entidade = new MidiaTO();

            SQLObj = new tbMidias();
            Tabela = SQLObj.Nome;
            Chave = SQLObj.Identity;
        }

        /// <summary>
        /// Builds the MID_* parameter array from Entidade. The array is created with four null
        /// slots, indexes 7 to 10, which are filled once the optional dates are resolved. MID_DATA
        /// always gets the current time; Entidade.DataUltimaAlteracao is not used.
        /// </summary>
        protected override SqlParameter[] ObtemParametros()
        {
            SqlParameter[] params_MGV6 = new SqlParameter[]
            {
                new SqlParameter(TabelaBase.GetParametro("MID_CODIGO"), Entidade.Codigo),
                new SqlParameter(TabelaBase.GetParametro("MID_DESCRICAO"), Entidade.Descricao),
                new SqlParameter(TabelaBase.GetParametro("MID_DIRETORIO"), Entidade.MidiaDiretorio),
                new SqlParameter(TabelaBase.GetParametro("MID_ARQUIVO"), Entidade.MidiaArquivo),
                new SqlParameter(TabelaBase.GetParametro("MID_DATA"), DateTime.Now),
                new SqlParameter(TabelaBase.GetParametro("MID_TIPO"), (int)Entidade.Tipo),
                new SqlParameter(TabelaBase.GetParametro("MID_REPRODUZIR"), Entidade.Reproduzir),
                null,null,null,null
            };

            // A null start date and a DateTime.MinValue start date are both sent as DBNull, so
            // both are stored as NULL. For example, DataInicial = MinValue writes MID_DT_INICIO =
            // NULL.
            Object dataInicial = DBNull.Value;
            if (Entidade.DataInicial != null)
            {
                if (Entidade.DataInicial.Value != DateTime.MinValue)
                {
                    dataInicial = Entidade.DataInicial;
                }
            }
            // The end date follows the same rule: null or MinValue becomes DBNull. LimpaCampos
            // leaves DataFinal null, so a new record with no end date is saved with MID_DT_FIM =
            // NULL.
            Object dataFinal = DBNull.Value;

            if (Entidade.DataFinal != null)
            {
                if (Entidade.DataFinal.Value != DateTime.MinValue)
                {
                    dataFinal = Entidade.DataFinal;
                }
            }

            params_MGV6[7] = new SqlParameter(TabelaBase.GetParametro("MID_DT_INICIO"), dataInicial);
            params_MGV6[8] = new SqlParameter(TabelaBase.GetParametro("MID_DT_FIM"), dataFinal);
            // Weekdays are stored as the TO's string form DiasString. MontaTO reads
            // MID_DIAS_SEMANA back into that same property.
            params_MGV6[9] = new SqlParameter(TabelaBase.GetParametro("MID_DIAS_SEMANA"), Entidade.DiasString);
            params_MGV6[10] = new SqlParameter(TabelaBase.GetParametro("MID_COD_MIDIA_CROSSSELLING"), Funcoes.NullAsDBNull(Entidade.CodigoMidiaCrossSelling));
            
            return params_MGV6;
        }


        /// <summary>
        /// Loads the first row of the first table into Codigo and Entidade. An empty result resets
        /// the record through LimpaCampos, which also raises the empty-record event.
        /// ChamaEventoDadoAtualizado is raised on both paths, after the record has been replaced.
        /// </summary>
        public override void AtualizaDados(DataSet dados)
        {
            if (dados.Tables[0].Rows.Count > 0)
            {
                DataRow drAtual = dados.Tables[0].Rows[0];
                Codigo = Convert.ToString(drAtual["MID_CODIGO"]);
                Entidade = MontaTO(drAtual);
            }
            else
            {
                LimpaCampos();
            }
            ChamaEventoDadoAtualizado();
        }

        /// <summary>
        /// Defaults for a new record: consumer image type, playback on, all seven weekdays, start
        /// now and no end date. With these defaults, ValidaIntervaloDeData and
        /// ValidaDiasDaSemanaSelecionado both pass until the user changes the dates or days.
        /// </summary>
        public override void LimpaCampos()
        {
            Entidade = new MidiaTO();
            Codigo = String.Empty;
            Entidade.Codigo = String.Empty;
            Entidade.DataUltimaAlteracao = DateTime.Now;
            Entidade.Descricao = String.Empty;
            Entidade.MidiaDiretorio = String.Empty;
            Entidade.MidiaArquivo = String.Empty;
            Entidade.Tipo = TipoMidiaEnum.ImagemConsumidor;
            Entidade.TipoTraduzido = String.Empty;
            Entidade.Reproduzir = true;
            Entidade.CodigoMidiaCrossSelling = null;
            Entidade.Dias = ObtemTodosOsDias();
            Entidade.DataInicial = DateTime.Now;
            Entidade.DataFinal = null;
            ChamaEventoCadastroVazio();
        }

        /// <summary>
        /// Throws on the first rule that fails, so later checks run only after earlier ones pass.
        /// The code must parse as an Int32 in the range 1 to 999999. For example, '1000000' fails
        /// with 116795, and 'abc', '0' and '-3' fail with 117206. A value too large for Int32, such
        /// as '9999999999', fails TryParse and also gets 117206, not 116795.
        /// </summary>
        public override void ValidaSalvar()
        {
            Int32 codigoMidia;
            if (!Int32.TryParse(Entidade.Codigo, out codigoMidia))
            {
                // TryParse sets codigoMidia to 0 when it fails, so the message always receives 0
                // here, not the text that was typed.
                throw new DadosInvalidosException("117206", codigoMidia);
            }

            if (codigoMidia > 999999)
            {
                throw new DadosInvalidosException("116795", codigoMidia);
            }

            if (codigoMidia <= 0)
            {
                throw new DadosInvalidosException("117206", codigoMidia);
            }

            // The check methods return a bool without throwing, and the paired private method
            // raises the translated message. The same checks can therefore be used as plain
            // predicates.
            if (!ValidaIntervaloDeData(Entidade.Tipo, Entidade.DataInicial, Entidade.DataFinal)) ValidaIntervaloDataMensagemErro();

            if (!ValidaDiasDaSemanaSelecionado(Entidade.Tipo, Entidade.Dias)) ValidaDiasDaSemanaSelecionadoMensagemErro();

            // Reached only with a code already proven to be in 1..999999, so the Convert.ToInt32
            // inside ValidaMidiaFixa cannot fail.
            ValidaMidiaFixa();
            // The base validation runs last, only after every media-specific rule has passed.
            base.ValidaSalvar();
        }
        
        /// <summary>
        /// Codes 1 to 999 are reserved fixed media. Creating a new record with such a code is
        /// refused. Editing an existing one is allowed and skips the file checks entirely. Any
        /// other code goes to ValidaMidia for the per-type file checks.
        /// </summary>
        private void ValidaMidiaFixa()
        {
            int codigoMidia = Convert.ToInt32(Entidade.Codigo);
            if (codigoMidia >= 1 && codigoMidia <= 999) //Códigos de 1 até 999 são fixos para todas as balanças
            {
                if (NovoRegistro)
                {
                    throw new DadosInvalidosException(String.Format(TraducaoAlnolor.TraduzTagCache(TagCacheConst.M0014621), 1, 999));
                }
            }
            else
            {
                ValidaMidia();
            }
        }

        /// <summary>
        /// Offline - verifica o período de exibição de acordo com a seleção do tipo.
        /// </summary>
        /// <param name="tipoDeMidia">TipoMidiaEnum selecionado.</param>
        /// <param name="dataInicial">Data inicial de exibição da mídia.</param>
        /// <param name="dataFinal">Data final de exibição da mídia.</param>
        /// <returns>True, caso a data final seja maior que a data inicial ou o tipo não permita personalização. False, caso contrário.</returns>
        public static bool ValidaIntervaloDeData(TipoMidiaEnum tipoDeMidia, DateTime? dataInicial, DateTime? dataFinal)
        {
            // Starts as true, so media types without a custom display period always pass, whatever
            // dates they carry.
            bool ret_MGV6 = true;

            bool buscarDatas = ValidaTipoDeMidiaPorPeriodoDeExibicao(tipoDeMidia);
            // A missing start becomes DateTime.MinValue. A missing or MinValue end becomes one day
            // after the start, so an open-ended period always passes. Example: start D and no end
            // gives end D+1, and D+1 > D is true.
            dataInicial = dataInicial ?? DateTime.MinValue;

            if (dataFinal == null || dataFinal == DateTime.MinValue)
            {
                dataFinal = dataInicial.Value.AddDays(1);
            }

            if (buscarDatas)
            {
                // The end must be strictly later than the start. Start D and end D returns false,
                // and ValidaSalvar then throws M0116782.
                ret_MGV6 = dataFinal > dataInicial;
            }

            return ret_MGV6;
        }

        /// <summary>
        /// Indica se o tipo de mídia selecionado deve permitir personalização de período de exibição.
        /// </summary>
        /// <param name="tipoDeMidia">Tipo de mídia selecionado.</param>
        /// <returns>True, caso o tipo permita personalização, false caso contrário.</returns>
        public static bool ValidaTipoDeMidiaPorPeriodoDeExibicao(TipoMidiaEnum tipoDeMidia)
        {
            // Exactly these five consumer and offer types have their display period and weekdays
            // checked. ImagemItem, ImagemTeclado, CrossSelling and every other type return false,
            // so for them both checks always pass.
            switch (tipoDeMidia)
            {
                case TipoMidiaEnum.ImagemConsumidor:
                case TipoMidiaEnum.ImagemConsumidorFullScreen:
                case TipoMidiaEnum.VideoConsumidor:
                case TipoMidiaEnum.ImagemConsumidorColorida:
                case TipoMidiaEnum.ImagemOfertas:
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Lança uma exceção com a mensagem para intervalo de datas inválido
        /// </summary>
        private static void ValidaIntervaloDataMensagemErro()
        {
            throw new DadosInvalidosException(TraducaoAlnolor.TraduzTagCache(TagCacheConst.M0116782));
        }

        /// <summary>
        /// Offline - Verifica se pelo menos um dia da semana foi selecionado
        /// </summary>
        /// <param name="tipoDeMidia">TipoMidiaEnum selecionado.</param>
        /// <param name="dias">Coleção de dias.</param>
        /// <returns>True, caso ao menos um dia esteja selecionado.</returns>
        public bool ValidaDiasDaSemanaSelecionado(TipoMidiaEnum tipoDeMidia, IEnumerable<EnumDia> dias)
        {
            var ret_MGV6 = true;
            if (ValidaTipoDeMidiaPorPeriodoDeExibicao(tipoDeMidia)) //caso seja um dos tipos
            {
                // For the period types, dias must not be null. An empty collection gives false,
                // which makes ValidaSalvar throw M0116783. For other types the collection is not
                // read at all.
                ret_MGV6 = dias.Any();
            }

            return ret_MGV6;
        }

        /// <summary>
        /// Lança uma exceção com a mensagem de erro para a questão dos dias da semana
        /// </summary>
        private static void ValidaDiasDaSemanaSelecionadoMensagemErro()
        {
            throw new DadosInvalidosException(TraducaoAlnolor.TraduzTagCache(TagCacheConst.M0116783));
        }

        /// <summary>
        /// Picks the file check from Entidade.Tipo. Image types go to ValidarImagem and
        /// VideoConsumidor to ValidaVideo. Types not listed here, such as ImagemOfertas and
        /// ImagemMeses, get no file validation on save.
        /// </summary>
        private void ValidaMidia()
        {
            switch (Entidade.Tipo)
            {
                case TipoMidiaEnum.ImagemItem:
                case TipoMidiaEnum.ImagemConsumidor:
                case TipoMidiaEnum.ImagemTeclado:
                case TipoMidiaEnum.CrossSelling:
                case TipoMidiaEnum.ImagemConsumidorColorida:
                case TipoMidiaEnum.ImagemConsumidorFullScreen:
                    ValidarImagem();
                    break;
                case TipoMidiaEnum.VideoConsumidor:
                    ValidaVideo();
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Loads the image, checks size, dimensions and extension for its type, and always disposes
        /// the image in finally, so the file handle is released even when a check throws. For a
        /// text-file import the image is read from ArquivoDeOrigem, which must then be set.
        /// Otherwise MidiaPath is used.
        /// </summary>
        private void ValidarImagem()
        {
            double fileSize = 0;
            String path = string.Empty;

            if (Entidade.ImportacaoArquivoTexto && string.IsNullOrEmpty(Entidade.ArquivoDeOrigem))
            {
                throw new DadosInvalidosException(String.Format(TraducaoAlnolor.TraduzTagCache(TagCacheConst.M0117159), Entidade.MidiaArquivo));
            }

            if (Entidade.ImportacaoArquivoTexto)
            {
                path = Entidade.ArquivoDeOrigem;
            }
            else
            {
                path = Entidade.MidiaPath;
            }

            // FileInfo.Length throws FileNotFoundException when the file does not exist, so it is
            // read only for an existing file.
            FileInfo fileInfo = new FileInfo(path);
            if (fileInfo != null && fileInfo.Exists)
            {
                fileSize = fileInfo.Length;
            }


            Image image = null;

            try
            {
                // A Base64 payload takes priority over the path. The image comes from the decoded
                // stream, and fileSize is replaced by that stream's length, overriding any size
                // read from disk above.
                if (Entidade.FileBase64 != null && Entidade.FileBase64.Length > 0)
                {
                    Entidade.GetFile(p =>
                    {
                        image = Image.FromStream(p);
                        fileSize = p.Length;
                    });
                }
                else
                {
                    // With no payload the file must exist. Image.FromFile throws for a path that
                    // does not exist, and that exception leaves ValidaSalvar unchanged, not as a
                    // DadosInvalidosException.
                    image = Image.FromFile(path);
                }

                String[] validaExtencoesVetor = new String[] { };
                int anguraPixelsEsperada = 0;
                int alturaPixelsEsperada = 0;
                // Holds 1,048,576 bytes (1024²), compared against fileSize in bytes. Dividing it
                // by 1024² again gives the 1 shown in the messages.
                double tamanhoMaxImgPadraoMb = Math.Pow(1024, 2);

                switch (Entidade.Tipo)
                {
                    // Item, keyboard and month images must be exactly 128×128 pixels and at most
                    // 1,048,576 bytes. A 128×127 image, or a 128×128 file of 1,048,577 bytes,
                    // throws M0117077.
                    case TipoMidiaEnum.ImagemItem:
                    case TipoMidiaEnum.ImagemTeclado:
                    case TipoMidiaEnum.ImagemMeses:
                        validaExtencoesVetor = MidiaNegocio.CONSTANTES.VetorExtensoesValidasImgItemETeclado;
                        anguraPixelsEsperada = 128;
                        alturaPixelsEsperada = 128;

                        if (image.Width != anguraPixelsEsperada || image.Height != alturaPixelsEsperada || fileSize > tamanhoMaxImgPadraoMb)
                        {
                            throw new DadosInvalidosException(String.Format(TraducaoAlnolor.TraduzTagCache(TagCacheConst.M0117077), anguraPixelsEsperada, alturaPixelsEsperada, (int)(tamanhoMaxImgPadraoMb / Math.Pow(1024, 2))));
                        }
                        break;
                    // Consumer, offer and cross-selling images only get the size check here: more
                    // than 1,048,576 bytes throws M0019503.
                    case TipoMidiaEnum.ImagemConsumidor:
                    case TipoMidiaEnum.ImagemOfertas:
                    case TipoMidiaEnum.CrossSelling:
                    case TipoMidiaEnum.ImagemConsumidorColorida:
                    case TipoMidiaEnum.ImagemConsumidorFullScreen:
                        validaExtencoesVetor = MidiaNegocio.CONSTANTES.VetorExtensoesValidasImgConsumidor;
                        anguraPixelsEsperada = 800;
                        alturaPixelsEsperada = 480;

                        if (Entidade.Tipo == TipoMidiaEnum.ImagemConsumidorColorida)
                        {
                            anguraPixelsEsperada = 800;
                            alturaPixelsEsperada = 170;
                        }

                        if (fileSize > tamanhoMaxImgPadraoMb)
                        {
                            throw new DadosInvalidosException(String.Format(TraducaoAlnolor.TraduzTagCache(TagCacheConst.M0019503), (int)(tamanhoMaxImgPadraoMb / Math.Pow(1024, 2))));
                        }
                        break;
                }

                // The extension always comes from MidiaPath, even when the image was read from
                // ArquivoDeOrigem or a Base64 payload. The message lists the allowed set joined
                // with ';', e.g. '.jpg;.jpeg;.png'.
                if (!ValidaExtensaoArquivo(ObtemExtensaoArquivo(), validaExtencoesVetor))
                {
                    throw new DadosInvalidosException(String.Format(TraducaoAlnolor.TraduzTagCache(TagCacheConst.M0117076), string.Join(";",validaExtencoesVetor)));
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


        /// <summary>
        /// Valida o arquivo mídia de video
        /// </summary>
        private void ValidaVideo()
        {
            // The extension must be .wmv or .mp4, in any letter case. A file larger than 20 MiB is
            // then refused: 20,971,520 bytes divides to exactly 20 and passes, and one byte more
            // fails. If no file exists at MidiaPath, the size check is skipped and validation
            // passes.
            if (ValidaExtensaoArquivo(ObtemExtensaoArquivo(), MidiaNegocio.CONSTANTES.VetorExtensoesValidasVideo))
            {
                FileInfo arquivo = new FileInfo(Entidade.MidiaPath);
                if (arquivo.Exists && ((arquivo.Length / Math.Pow(1024.0, 2)) > 20))
                {
                    throw new DadosInvalidosException(TraducaoAlnolor.TraduzTagCache(TagCacheConst.M0122014));
                }
            }
            else
            {
                throw new DadosInvalidosException(String.Format(TraducaoAlnolor.TraduzTagCache(TagCacheConst.M0117076), string.Join(";", MidiaNegocio.CONSTANTES.VetorExtensoesValidasVideo)));
            }
        }

        /// <summary>
        /// Only the incoming extension is lowercased and trimmed, so '.JPG ' matches '.jpg', but
        /// the valid list must already be lowercase. An empty extension, from a path without a dot,
        /// never matches and returns false.
        /// </summary>
        private static bool ValidaExtensaoArquivo(string extesaoArquivo, string[] extensoesValidas)
        {
            for (int i = 0; i < extensoesValidas.Length; i++)
            {
                if (extesaoArquivo.ToLower().Trim() == extensoesValidas[i])
                {
                    return true;
                }
            }

            return false;
        }

        private string ObtemExtensaoArquivo()
        {
            // Path.GetExtension keeps the dot and the case of the path, e.g. 'x\\foto.PNG' gives
            // '.PNG'. ValidaExtensaoArquivo then lowercases it.
            return Path.GetExtension(Entidade.MidiaPath);
        }

        /// <summary>
        /// Saves changes and flags the scales. The stored record is read through a separate
        /// instance before base.Atualiza runs, so its path can be compared with Entidade.MidiaPath.
        /// After the update, every association for this code is set to SalvoComAlteracao. Only a
        /// changed path also sets the media-altered flag through AtualizaInformaMidiaAlterada.
        /// </summary>
        internal override void Atualiza()
        {
            MidiaTO midiaAtual;
            using (MidiaNegocio midiaNegocio = new MidiaNegocio(NumeroUnidadeNegocio))
            {
                midiaAtual = midiaNegocio.SelecionaPorCodigo(Convert.ToInt32(Codigo));
            }

            bool houveAlteracaoNoPathDaMidia = false;
            if (midiaAtual != null && !midiaAtual.MidiaPath.Equals(Entidade.MidiaPath))
            {
                houveAlteracaoNoPathDaMidia = true;
            }

            base.Atualiza();
            using (BalancaMidiaNegocio balancaMidiaNegocio = new BalancaMidiaNegocio(NumeroUnidadeNegocio))
            {
                balancaMidiaNegocio.AtualizaEstadoBalanca(Convert.ToInt32(Codigo), EstadoBalancaEnum.SalvoComAlteracao);
                if (houveAlteracaoNoPathDaMidia)
                {
                    balancaMidiaNegocio.AtualizaInformaMidiaAlterada(Convert.ToInt32(Codigo), true);
                }
            }
        }

        /// <summary>
        /// Maps one row to a MidiaTO. The MID_* core columns must be present, because a DataRow
        /// indexer throws for an unknown column name. BMD_CODIGO, BMD_ORDEM, BMD_MIDIA_ALTERADA and
        /// MID_COD_MIDIA_CROSSSELLING are read only when the query returned them. This lets one
        /// mapper serve plain selects and the scale-association joins.
        /// </summary>
        internal MidiaTO MontaTO(DataRow drAtual)
        {
            MidiaTO to = new MidiaTO();
            to.Codigo = Convert.ToString(drAtual["MID_CODIGO"]);
            to.Descricao = Funcoes.DBNullAsString(drAtual["MID_DESCRICAO"]);
            to.MidiaDiretorio = Funcoes.DBNullAsString(drAtual["MID_DIRETORIO"]);
            to.MidiaArquivo = Funcoes.DBNullAsString(drAtual["MID_ARQUIVO"]);
            to.DataUltimaAlteracao = Convert.ToDateTime(drAtual["MID_DATA"]);
            to.Tipo = (TipoMidiaEnum)Convert.ToInt16(drAtual["MID_TIPO"]);
            // The display name comes from the translation tag attribute attached to the enum
            // value, looked up in the translation cache.
            to.TipoTraduzido = TraducaoAlnolor.TraduzTagCache((int)LeitorAtributo.RecuperaTraducaoTagAttribute(to.Tipo), "");
            //Consulta em outros contextos
            if (drAtual.Table.Columns.Contains("BMD_CODIGO"))
                to.CodigoBalMidia = Convert.ToInt32(drAtual["BMD_CODIGO"]);
            else
                to.CodigoBalMidia = 0;

            // Order is only filled by the association queries. For plain tbMidias selects it stays
            // 0, and so does CodigoBalMidia.
            if (drAtual.Table.Columns.Contains("BMD_ORDEM"))
                to.Ordem = Convert.ToInt32(drAtual["BMD_ORDEM"]);
            else
                to.Ordem = 0;

            // Converted directly, with no DBNull helper, so MID_REPRODUZIR must be non-NULL in
            // every row passed in; Convert.ToBoolean throws on DBNull.
            to.Reproduzir = Convert.ToBoolean(drAtual["MID_REPRODUZIR"]);

            // When the column is absent, the flag keeps the MidiaTO default. ExportaMidias reads
            // this flag to decide which files an FTP export copies.
            if (drAtual.Table.Columns.Contains("BMD_MIDIA_ALTERADA"))
                to.CampoMidiaAlteradoNaBalanca = Convert.ToBoolean(drAtual["BMD_MIDIA_ALTERADA"]);

            to.DataInicial = Funcoes.DBNullAsDateTimeNullable(drAtual["MID_DT_INICIO"]);
            to.DataFinal = Funcoes.DBNullAsDateTimeNullable(drAtual["MID_DT_FIM"]);
            to.DiasString = Funcoes.DBNullAsString(drAtual["MID_DIAS_SEMANA"]);

            if (drAtual.Table.Columns.Contains("MID_COD_MIDIA_CROSSSELLING"))
                to.CodigoMidiaCrossSelling = Funcoes.DBNullAsIntNullable(drAtual["MID_COD_MIDIA_CROSSSELLING"]); ;

            return to;
        }

        /// <summary>
        /// Retorna as TO's de todas as mídias
        /// </summary>
        public override List<AbstractTO> SelecionaTOs()
        {
            List<AbstractTO> retorno = new List<AbstractTO>();
            // Returns an empty list when the query yields no table. Each row becomes a full
            // MidiaTO through MontaTO.
            DataSet ds = Seleciona(SQLObj.QuerySelecionaTodos);
            if (ds.Tables.Count > 0)
            {
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    retorno.Add(MontaTO(dr));
                }
            }
            return retorno;
        }

        /// <summary>
        /// Retorna um dicionario de todas as mídias
        /// </summary>
        public IDictionary<string, AbstractTO> SelecionaDicionarioTOs()
        {
            MidiaTO midia;
            IDictionary<string, AbstractTO> retorno = new Dictionary<string, AbstractTO>();
            // Keyed by the code string. Dictionary.Add throws on a repeated key, so the result
            // must not contain the same MID_CODIGO twice.
            DataSet ds = Seleciona(SQLObj.QuerySelecionaTodos);
            if (ds.Tables.Count > 0)
            {
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    midia = MontaTO(dr);
                    retorno.Add(midia.Codigo, midia);
                }
            }
            return retorno;
        }

        /// <summary>
        /// Deletes the current media inside one transaction, in this order: detach the items that
        /// use it, clear cross-selling references to it, then delete the record. A fixed code from
        /// 1 to 999 is refused before any transaction starts. The error event is raised, and the
        /// method returns false if ChamaErroEvento returns true, or throws otherwise. Any later
        /// failure rolls back and returns false instead of throwing.
        /// </summary>
        public override bool Exclui()
        {
            // Uses Entidade.Codigo when Entidade is set, otherwise Codigo. An empty Codigo with no
            // Entidade gives 0, which is outside the fixed range and continues to the delete path.
            int codigoMidia = this.Entidade == null ? (string.IsNullOrEmpty(Codigo) ? 0 : Convert.ToInt32(Codigo)) : Convert.ToInt32(Entidade.Codigo);

            if (codigoMidia >= 1 && codigoMidia <= 999) //Códigos de 1 até 999 são fixos para todas as balanças
            {
                String messageErro = String.Format(TraducaoAlnolor.TraduzTagCache(TagCacheConst.M0014622), codigoMidia);
                MensagemErroCadastro = messageErro;
                if (ChamaErroEvento())
                {
                    return false;
                }
                throw new DadosInvalidosException(messageErro);
            }

            // The ItemNegocio is built through the same TransactionFacade instance that later
            // issues the commit or rollback. BeginTransaction is called only after AbreConexao,
            // with TrabalharDesconectado forced to false until finally restores the value saved
            // here.
            TransactionFacade transactionFacade = TransactionFacade.ObtemInstancia(this);
            ItemNegocio itemNegocio = transactionFacade.Fabrica<ItemNegocio>(NumeroUnidadeNegocio);
            Boolean trabalharDesconectadoAntes = TrabalharDesconectado;
            try
            {
                AbreConexao();
                TrabalharDesconectado = false;
                transactionFacade.BeginTransaction();

                itemNegocio.CodMidia = codigoMidia;

                // CodMidia, set just above, tells SelecionaTOsQueUsamMidia which media to look
                // for. The items it returns are passed to DesassociaMidia with the code as a
                // string.
                List<AbstractTO> itensToBeSaved = itemNegocio.SelecionaTOsQueUsamMidia();

                itemNegocio.DesassociaMidia(itensToBeSaved, codigoMidia.ToString());
                
                //Tratamento para o campo MID_COD_MIDIA_CROSSSELLING, se existir o código da midia nele, o registro será excluido
                //então colocamos como Nulo, pois é possivel excluir midias do tipo Crossselling.
              
                string query = "";
                if (Entidade.Tipo == TipoMidiaEnum.CrossSelling)
                {
                    query = @"update tbMidias set MID_COD_MIDIA_CROSSSELLING = null where MID_COD_MIDIA_CROSSSELLING = {0}";
                    // codigoMidia is an int, so the formatted text holds only the number, e.g.
                    // code 1234 gives '... where MID_COD_MIDIA_CROSSSELLING = 1234'.
                    query = String.Format(query, codigoMidia);
                    Executa(query, null, true);
                }

                // A false result from the base delete also undoes the item detach and the
                // cross-selling update, because all three run in the same transaction.
                if (!base.Exclui())
                {
                    transactionFacade.RollBackTransaction();
                    return false;
                }

                transactionFacade.CommitTransaction();
            }
            catch (SqlException ex)
            {
                // SQL errors are logged with the current user's code and passed to TrataErro.
                // Other exceptions set MensagemErroCadastro and raise the error event. Both paths
                // roll back and return false.
                transactionFacade.RollBackTransaction();
                LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, ex, this.GetType().ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                TrataErro(ex);
                return false;
            }
            catch (Exception ex)
            {
                transactionFacade.RollBackTransaction();
                MensagemErroCadastro = ex.Message;
                ChamaErroEvento();
                return false;
            }
            finally
            {
                // Restores the caller's setting instead of hard-coding one, and closes the
                // connection on every path, including the early return false.
                TrabalharDesconectado = trabalharDesconectadoAntes;
                FinalizaConexao();
            }

            return true;
        }

        /// <summary>
        /// Retorna todas as TO's de um determinado tipo
        /// </summary>
        /// <param name="tipo">(TipoMidiaEnum) Tipo da Mídia</param>
        public List<AbstractTO> SelecionaTOs(TipoMidiaEnum tipo)
        {
            List<AbstractTO> retorno = new List<AbstractTO>();
            SqlParameter[] param = new SqlParameter[]
            {
                new SqlParameter(TabelaBase.GetParametro("MID_TIPO"), (int)tipo)
            };

            // MID_TIPO is bound as a parameter holding the enum's integer value, and the results
            // come back ordered by code.
            DataSet ds = Seleciona("SELECT * FROM TBMIDIAS WHERE MID_TIPO =  @MID_TIPO ORDER BY MID_CODIGO", param);
            if (ds.Tables.Count > 0)
            {
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    retorno.Add(MontaTO(dr));
                }
            }
            return retorno;
        }

        /// <summary>
        /// Returns GenericTO objects with only Codigo filled, not MidiaTO, so callers cannot cast
        /// the entries to MidiaTO.
        /// </summary>
        public List<AbstractTO> SelecionaTOsApenasCodigos(TipoMidiaEnum tipo)
        {
            List<AbstractTO> retorno = new List<AbstractTO>();
            SqlParameter[] param = new SqlParameter[]
            {
                new SqlParameter(TabelaBase.GetParametro("MID_TIPO"), (int)tipo)
            };

            DataSet ds = Seleciona("SELECT MID_CODIGO FROM TBMIDIAS WHERE MID_TIPO =  @MID_TIPO ORDER BY MID_CODIGO", param);
            if (ds.Tables.Count > 0)
            {
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    GenericTO generic = new GenericTO();
                    generic.Codigo = dr[0].ToString();
                    retorno.Add(generic);
                }
            }
            return retorno;
        }

        /// <summary>
        /// Seleciona todas as Mídias associadas a uma balança específica e, se há alguma associada, o TO correspondente à associação também é retornado.
        /// </summary>
        /// <param name="bal_codigo">Codigo da balanca</param>
        /// <param name="apenasAlterados">Caso seja verdadeiro apenas busca as midias que precisam ser atualizadas na balança</param>
        /// <returns>Lista com Midias que estão associadas a balança e sua devida TO.</returns>
        public List<AbstractTO> SelecionaMidiasAssociadasBalancaEItem(int bal_codigo, bool apenasAlterados = false)
        {
            List<AbstractTO> retorno = new List<AbstractTO>();
            int estadoAlterado1, estadoAlterado2;

            // Sets the BMD_ESTADO range: apenasAlterados keeps only state 2, otherwise 0 to 99
            // keeps every state in that range. The keyboard-layer branch of the UNION has no state
            // filter, so its media are always returned, with order 0 and the altered flag fixed to
            // 1.
            if (apenasAlterados)
            {
                estadoAlterado1 = estadoAlterado2 = 2;
            }
            else
            {
                estadoAlterado1 = 0; estadoAlterado2 = 99;
            }
            
            // Format slots: {0} is the scale code, {1} and {2} are a MID_CODIGO exclusion range
            // passed as 0 and 0 (so only code 0 is dropped), and {3} and {4} are the state range.
            // All values are formatted ints. A media found by both branches appears twice if its
            // BMD_ORDEM or altered flag differ between them.
            string Query_MGV6 = string.Format(@"select distinct mid_codigo, mid_tipo, mid_descricao, mid_diretorio, mid_arquivo, mid_data, mid_dt_inicio, mid_dt_fim, mid_dias_semana,  BMD_ORDEM , mid_reproduzir, BMD_MIDIA_ALTERADA, MID_COD_MIDIA_CROSSSELLING
                    from
                    ( 
                      select tbSupervisaoMidias.mid_codigo, mid_tipo, mid_descricao, mid_diretorio, mid_arquivo, mid_data, mid_dt_inicio, mid_dt_fim, mid_dias_semana, BMD_ORDEM , mid_reproduzir, bmd_midia_alterada, MID_COD_MIDIA_CROSSSELLING
                      from tbSupervisaoBalMidia 
                      inner join tbSupervisaoMidias on tbSupervisaoBalMidia.mid_codigo = tbSupervisaoMidias.mid_codigo  
                      where bal_codigo = {0}  and bmd_estado between {3} and {4}
  
                      union  
  
                      select tbSupervisaoMidias.mid_codigo, mid_tipo, mid_descricao, mid_diretorio, mid_arquivo, mid_data, mid_dt_inicio, mid_dt_fim, mid_dias_semana, 0 , mid_reproduzir, 1, MID_COD_MIDIA_CROSSSELLING
                      from tbInfLayerTeclado 
                      inner join tbSupervisaoBalanca on tbSupervisaoBalanca.bal_codigo = {0} and
                      tbSupervisaoBalanca.tcl_codigo = tbInfLayerTeclado.tcl_codigo   
                      inner join tbSupervisaoMidias on tbInfLayerTeclado.mid_codigo = tbSupervisaoMidias.mid_codigo  
                      
                    ) as TabelaUnion
                    where mid_codigo not between {1} and {2} 
                    order by BMD_ORDEM ",bal_codigo, 0, 0, estadoAlterado1, estadoAlterado2);
            
            DataSet ds = Seleciona(Query_MGV6, null, true, false);
            if (ds.Tables.Count > 0)
            {
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    retorno.Add(MontaTO(dr));
                }
            }
            return retorno;
        }

        /// <summary>
        /// Realiza a importação das mídias.
        /// </summary>
        /// <param name="stream">StreamReader com o conteúdo dos dados</param>
        /// <param name="qtdeLinhas">Número de linhas da importação (Utilizado para a barra de progresso)</param>
        /// <param name="estadoImportacaoNegocio">Interface para atualização de estado da importação</param>
        public void ImportaMidias(StreamReader stream, int qtdeLinhas, IEstadoImportacaoNegocio estadoImportacaoNegocio)
        {
            try
            {
                // Opens the connection and turns TrabalharDesconectado off so that ImportacaoMidia
                // can use this object's Conexao. finally always sets the flag back to true,
                // whatever its value was before the call.
                AbreConexao();
                TrabalharDesconectado = false;
                LayoutArquivoMidia layout = new LayoutArquivoMidia(NumeroUnidadeNegocio);

                ImportacaoMidia importacaoMidia = new ImportacaoMidia(layout, NumeroUnidadeNegocio);
                BarraProgresso.exibindoBarraProgresso = false; //Quando existe uma barra de progresso a importação via web servic fica travada. bug 21375
                importacaoMidia.EstadoImportNegocio = estadoImportacaoNegocio;
                importacaoMidia.ConexaoBD = Conexao;
                // Media files are looked up in a MIDIAS folder next to the imported text file,
                // e.g. X:\\imp\\midias.txt gives X:\\imp\\MIDIAS\\. A reader that is not backed by
                // a FileStream gives an empty directory, and the result becomes \\MIDIAS\\.
                importacaoMidia.DiretorioMidiasOrigem = string.Format("{0}\\{1}", DiretorioImportacao(stream), "MIDIAS\\");
                importacaoMidia.Importa(stream, qtdeLinhas);
            }
            finally
            {
                TrabalharDesconectado = true;
                FinalizaConexao();
            }
        }

        /// <summary>
        /// Realiza a exportação das mídias
        /// </summary>
        /// <param name="exportaArquivoTO">TO com os dados da balança a receber os dados</param>
        /// <param name="listaMidias">Lista de Abstract com as mídias</param>
        /// <param name="pastaMidias">Local onde será montada a pasta com as mídias</param>
        /// <param name="exportacaoParaBalancaFTP">Indica se a exportação é para balança FTP</param>				
        /// <param name="convertImagemConsumidorParaBmp">Indica se deve converter a imagem do tipo ImagemConsumidor para BMP</param>
        /// <param name="zipImagensBmp">Indica se deve compactar as imagens do tipo ImagemConsumidor bmp.</param>
        /// <param name="tipoExportacao">Indica o tipo de exportação das midias(EnumTipoExportacao).</param>
        public void ExportaMidias(ExportaArquivoTO exportaArquivoTO, List<AbstractTO> listaMidias, string pastaMidias, bool exportacaoParaBalancaFTP = false, bool convertImagemConsumidorParaBmp = false, bool zipImagensBmp = false, EnumTipoExportacao tipoExportacao = EnumTipoExportacao.TXT)
        {
            // Sets the default maximum consumer-image resolution for BMP conversion to 800×480.
            // ExportaParaBalancaFTP passes the scale's own resolution to the other overload
            // instead.
            Size resolucao = new Size(800, 480);
            ExportaMidias(exportaArquivoTO, listaMidias, pastaMidias, exportacaoParaBalancaFTP, convertImagemConsumidorParaBmp, zipImagensBmp, resolucao, tipoExportacao);
        }

        /// <summary>
        /// Realiza a exportação das mídias
        /// </summary>
        /// <param name="exportaArquivoTO">TO com os dados da balança a receber os dados</param>
        /// <param name="listaMidias">Lista de Abstract com as mídias</param>
        /// <param name="pastaMidias">Local onde será montada a pasta com as mídias</param>
        /// <param name="exportacaoParaBalancaFTP">Indica se a exportação é para balança FTP</param>
        /// <param name="convertImagemConsumidorParaBmp">Indica se deve converter a imagem do tipo ImagemConsumidor para BMP</param>
        /// <param name="zipImagensBmp">Indica se deve compactar as imagens do tipo ImagemConsumidor bmp.</param>
        /// <param name="tipoExportacao">Indica o tipo de exportação das midias (EnumTipoExportacao).</param>
        public void ExportaMidias(ExportaArquivoTO exportaArquivoTO, List<AbstractTO> listaMidias, string pastaMidias, bool exportacaoParaBalancaFTP, bool convertImagemConsumidorParaBmp, bool zipImagensBmp, Size ResolucaoMaxImgConsumidor, EnumTipoExportacao tipoExportacao)
        {
            // When the list is empty, the folder is not touched and pastaMidias is not given its
            // trailing separator. Otherwise a folder that does not exist is created. An existing
            // one is deleted with its contents and recreated, except for FTP exports, where
            // ExportaParaBalancaFTP has prepared the folder.
            if (listaMidias.Count > 0)
            {
                pastaMidias = Funcoes.IncluiBarra(pastaMidias);

                if (!Directory.Exists(pastaMidias))
                {
                    Directory.CreateDirectory(pastaMidias);
                }
                else if (!exportacaoParaBalancaFTP) //Pasta Midias para balanca FTP não é criada no metodo que chama este, entao não deve excluir a pasta do contrario acontece o problema BUG 17644 
                {
                    Directory.Delete(pastaMidias, true);
                    Directory.CreateDirectory(pastaMidias);
                }
            }

            // Aclas scales take a separate path in which the list holds ItemTO entries, not
            // MidiaTO. The method returns before the layout and text export, so none of the steps
            // below run for them.
            if (exportaArquivoTO.Balanca is BalancaAclas)
            {
                ExportaMidiasParaAclas(exportaArquivoTO, listaMidias, pastaMidias);
                return;
            }

            LayoutArquivoMidia layout = new LayoutArquivoMidia(NumeroUnidadeNegocio);
            layout.EnviaMidiaComIntervalo = true; //Por padrão os arquivos de mídia serão nomeados com intervalos de 100 códigos para que seja possível a inclusão de futuras mídias sem alteração de código.
            layout.ConvertImagemConsumidorParaBmp = convertImagemConsumidorParaBmp;
            

            // The 'as' cast gives null for any other scale type, so ConverteImgMidiaItemParaJpeg
            // is set only for BalancaPrixRedeFast.
            BalancaPrix balancaPrixRedeFast = exportaArquivoTO.Balanca as BalancaPrixRedeFast;
            if (balancaPrixRedeFast != null)
            {
                layout.ConverteImgMidiaItemParaJpeg = ((BalancaPrixRedeFast)exportaArquivoTO.Balanca).DadosFast.ConverteImgMidiaItemParaJpeg;
            }

            // For file-transfer Prix scales with a known load version, the scale decides whether
            // interval naming is used. In every other case it stays true from the line above.
            if (exportaArquivoTO.Balanca is BalancaPrixTransferenciaArquivo
                && (exportaArquivoTO.Balanca as BalancaPrix).InformacoesBalanca.VersaoParaCarga != null)
            {
                layout.EnviaMidiaComIntervalo = (exportaArquivoTO.Balanca as BalancaPrixTransferenciaArquivo).EnviaMidiaComIntervalo();
            }

            layout.ExportandoParaBalancaFTP = exportacaoParaBalancaFTP;
            ExportacaoMidia ExportaMidia = new ExportacaoMidia(exportaArquivoTO, layout, NumeroUnidadeNegocio);
            
            // TXT uses the layout's text export. Any other export type builds a property-name to
            // type map by reflection and passes it to ExportaExcel.
            if (tipoExportacao == EnumTipoExportacao.TXT)
            {
                ExportaMidia.Exporta(listaMidias);
            }
            else
            {
                // Busca todas as primeiras propriedades que não sejam com IgnoreDataMember
                var ret_MGV6 = typeof(MidiaTO).GetProperties().Where(pi => !Attribute.IsDefined(pi, typeof(IgnoreDataMemberAttribute))).ToList();
                ret_MGV6.RemoveAt(ret_MGV6.Count - 1);  // Excluir o ultimo, tem o parent
                // Properties of AbstractTO come first, followed by MidiaTO's. Both sets are
                // filtered by IgnoreDataMember, and Union drops any PropertyInfo already taken.
                var ret_MGV10 = typeof(AbstractTO).GetProperties().Where(pi => !Attribute.IsDefined(pi, typeof(IgnoreDataMemberAttribute))).ToList().Union(ret_MGV6).ToArray();

                var lstPropriedadesCaminho = new Dictionary<string, Type>();

                foreach (var prop in ret_MGV10)
                {
                    // Only strings and non-enumerable types become columns. Dictionary.Add throws
                    // if two remaining properties share a name.
                    if (prop.PropertyType == typeof(string) || !typeof(System.Collections.IEnumerable).IsAssignableFrom(prop.PropertyType))
                    {
                    lstPropriedadesCaminho.Add(prop.Name, prop.PropertyType);
                    }
                }

                ExportaMidia.ExportaExcel(listaMidias, lstPropriedadesCaminho, "");
            }

            // Second pass: copy the actual media files. The foreach casts every entry to MidiaTO,
            // so for scales other than Aclas the list must hold only MidiaTO objects.
            foreach (MidiaTO midia in listaMidias)
            {
                bool exportarMidia;
                // FTP exports copy only media whose association is flagged as altered on the
                // scale. Other exports start with every media. In both cases, fixed codes 1 to 999
                // are then excluded from the disk copy.
                if (exportacaoParaBalancaFTP)
                {
                    exportarMidia = midia.CampoMidiaAlteradoNaBalanca; //Quando ExportaParaBalancaFTP indica que a midia precisa ser transferida para a balança
                }
                else
                {
                    exportarMidia = true;
                }

                if (exportarMidia && Convert.ToInt32(midia.Codigo) >= 1
                    && Convert.ToInt32(midia.Codigo) <= 999) //Códigos de 1 até 999 são fixos para todas as balanças
                {
                    exportarMidia = false;
                }

                // E.g. code 42 of a type with value 3 gives '000042_03'. The name is only used for
                // the destination when interval naming is off.
                string codigoMidia = FormataCodigoMidia(midia);

                string pathOrigem;
                // With interval naming, the destination name comes from the TO's
                // ObtemNomeAtualDoArquivo. Otherwise it is the formatted code plus the source
                // file's extension.
                if (layout.EnviaMidiaComIntervalo)
                {
                    pathOrigem = pastaMidias + midia.ObtemNomeAtualDoArquivo(NumeroUnidadeNegocio);
                }
                else
                {
                    pathOrigem = pastaMidias + codigoMidia + System.IO.Path.GetExtension(midia.MidiaPath);
                }

                // A Base64 payload is written whether or not exportarMidia is set, so fixed or
                // unaltered media that carry a payload are still written. The BMP and JPEG
                // conversions and the zip step below apply only to files copied from disk.
                if (midia.FileBase64 != null && midia.FileBase64.Length > 0)
                {
                    var bytes = Convert.FromBase64String(midia.FileBase64);
                    using (var imageFile = new FileStream(pathOrigem, FileMode.Create, FileAccess.Write))
                    {
                        imageFile.Write(bytes, 0, bytes.Length);
                    }

                }
                else if (exportarMidia && File.Exists(midia.MidiaPath))
                {
                    // File.Copy without overwrite throws if the destination already exists. For
                    // non-FTP exports, the folder wipe above makes sure the folder starts empty.
                    File.Copy(midia.MidiaPath, pathOrigem);
                    Funcoes.TiraReadOnlyArquivo(pathOrigem);

                    // Converts ImagemConsumidor files to BMP only when the copy is not already a
                    // BMP. The converter is given MidiaPath, the copied path and the resolution
                    // limit. The copy is then deleted and pathOrigem follows the returned file, so
                    // the zip step below checks the converted file.
                    if ((midia.Tipo == TipoMidiaEnum.ImagemConsumidor) && convertImagemConsumidorParaBmp)
                    {
                        if (!Funcoes.FileIsBmp(pathOrigem))
                        {
                            string novoPath = FormataImagem.ConvertParaBMP(midia.MidiaPath, pathOrigem, ResolucaoMaxImgConsumidor);
                            File.Delete(pathOrigem);
                            pathOrigem = novoPath;
                        }
                    }

                    // Item images are converted to JPEG the same way when the Fast scale asks for
                    // it. Files that are already JPEG are left as copied.
                    if ((midia.Tipo == TipoMidiaEnum.ImagemItem) && layout.ConverteImgMidiaItemParaJpeg)
                    {
                        if (!Funcoes.FileIsJpeg(pathOrigem))
                        {
                            string novoPath = FormataImagem.ConvertParaJPEG(midia.MidiaPath, pathOrigem);
                            File.Delete(pathOrigem);
                            pathOrigem = novoPath;
                        }
                    }

                    // Only BMP files of at most 1,048,576 bytes are zipped, to pathOrigem plus
                    // '.zip'. A larger BMP is logged with its size and path and is not zipped.
                    if (zipImagensBmp && Funcoes.FileIsBmp(pathOrigem))
                    {
                        FileInfo fileInfo = new FileInfo(pathOrigem);
                        if (fileInfo.Length <= 1048576) //bug 25518 - O limite mais seguro é 1Mb para que seja apenas zipado os bmp menores que 1Mb
                        {
            				ZipUtil.ZipArquivo(pathOrigem + ".zip", pathOrigem, string.Empty, false, true,CompactacaoEnum.MuitoRapida); //Compactar apenas o arquivo sem a Root(Pasta)
            			}
                        else
                        {
                            LoggerApp.GeraLog("A imagem de consumidor ultrapassou o limite permitido de tamanho. Tamanho da imagem " + fileInfo.Length +" bytes. Imagem: "+ midia.MidiaPath, CategoriaLogAplicacao.Informacao, false, true);
                        }
            		}
            	}
            }
        }
		
		/// <summary>
		/// For each item with a non-zero media code, the media is loaded by code and its file is
		/// copied as the item code plus the media extension, e.g. item 1500 with a .png file gives
		/// 1500.png. Items whose media file does not exist are skipped without error. An existing
		/// destination makes File.Copy throw.
		/// </summary>
		private void ExportaMidiasParaAclas(ExportaArquivoTO exportaArquivoTO, List<AbstractTO> listaMidias, string pastaMidias)
        {
            foreach (ItemTO item in listaMidias)
            {
                if (item.CodMidia != null && item.CodMidia != 0)
                {
                    MidiaTO Midia = SelecionaPorCodigo((int)item.CodMidia);
                    if (File.Exists(Midia.MidiaPath))
                    {
                        string destino = item.CodigoInt.ToString() + Path.GetExtension(Midia.MidiaPath);
                        destino = Funcoes.CompositeFullPath(pastaMidias, destino);
                        File.Copy(Midia.MidiaPath, destino);
                        Funcoes.TiraReadOnlyArquivo(destino);
                    }
                }
            }
        }

        /// <summary>
        /// Exportar para transferencia via FTP
        /// </summary>
        public void ExportaParaBalancaFTP(ExportaArquivoTO exportaArquivoTO, List<AbstractTO> lista)
        {
            // The media folder is built beside the export file, using the name in
            // ConstantesComuns.PastaMidias. It is created here and not wiped, which is why
            // ExportaMidias leaves existing FTP folders alone.
            string pastaMidias = String.Concat(Funcoes.IncluiBarra(Path.GetDirectoryName(exportaArquivoTO.CaminhoArquivo)), ConstantesComuns.PastaMidias);
            pastaMidias = Funcoes.IncluiBarra(pastaMidias);

            if (!Directory.Exists(pastaMidias))
            {
                Directory.CreateDirectory(pastaMidias);
            }

            // exportaArquivoTO.Balanca must be a BalancaPrixRedeFast. For any other type the 'as'
            // gives null and reading DadosFast throws.
            if (!(exportaArquivoTO.Balanca as BalancaPrixRedeFast).DadosFast.SuportaVideo)
            {
                // Removes videos from the caller's own list, not from a copy, so the caller's list
                // no longer holds the VideoConsumidor entries afterwards.
                lista.RemoveAll(obj => ((obj is MidiaTO) && ((MidiaTO)obj).Tipo == TipoMidiaEnum.VideoConsumidor));
            }

            if ((exportaArquivoTO.Balanca as BalancaPrixRedeFast).DadosFast.ConverteImgConsumidorParaBmp)
            {
                Size resolucao = (exportaArquivoTO.Balanca as BalancaPrixRedeFast).DadosFast.ResolucaoMaxImgConsumidor;
                // With BMP conversion on, consumer images are converted at the scale's maximum
                // resolution, and BMPs of up to 1 MiB are zipped.
                ExportaMidias(exportaArquivoTO, lista, pastaMidias, true, true, true, resolucao, EnumTipoExportacao.TXT);
            }
            else
            {
                ExportaMidias(exportaArquivoTO, lista, pastaMidias, true); //Não reconverter as imagens se o MGV já converte as mídias ao exportar.
                                                                           //Não é possivel comprimir as midias BMP, elas devem estar so no formato BMP
                                                                           //se utilizar o metodo de compresão no balança, ela deverá descomprimir novamente, 
                                                                           //logo, o ganho é mínimo.
            }
        }

        /// <summary>
        /// Formata o código da mídia para 6 digitos para nomes de arquivo em exportações.
        /// </summary>
        /// <returns>Retorna o código da mídia formatada.</returns>
        public string FormataCodigoMidia(MidiaTO midia)
        {
            return Convert.ToInt32(midia.Codigo).ToString("000000") + "_" + string.Format("{0:00}", (int)midia.Tipo);
        }

        private string DiretorioImportacao(StreamReader reader)
        {
            // Only a reader backed by a FileStream has a known location. Any other stream makes
            // the method return an empty string.
            FileStream fileStream = reader.BaseStream as FileStream;
            if (fileStream != null)
            {
                FileInfo fileInfo = new FileInfo(fileStream.Name);
                if (fileInfo != null)
                {
                    return fileInfo.Directory.ToString();
                }
            }

            return string.Empty;
        }

        /// <summary>
        /// Busca todas as mídias disponíveis cujo código não está na lista de associações informada.
        /// </summary>
        /// <param name="listaAssociacaoEntidade">Códigos das mídias já associadas</param>
        /// <returns>Lista de mídias não associadas</returns>
        public List<MidiaTO> ConsultaMidiasNaoAssociadasBalanca(List<string> listaAssociacaoEntidade)
        {
            List<MidiaTO> ret_MGV6 = null;

            DataSet ds_MGV6 = Seleciona(((tbMidias)SQLObj).selecionarMidiasNaoAssociadas, null);
            if (ds_MGV6.Tables.Count > 0)
            {
                ret_MGV6 = new List<MidiaTO>();
                foreach (DataRow dr_MGV10 in ds_MGV6.Tables[0].Rows)
                {
                    BarraProgresso.IncrementaProgresso();

                    if (!listaAssociacaoEntidade.Contains(dr_MGV10["MID_CODIGO"].ToString()))
                    {
                        ret_MGV6.Add(MontaTO(dr_MGV10));
                    }
                }
            }

            return ret_MGV6;

        }

        /// <summary>
        /// Busca todas as mídias disponíveis para associar.
        /// </summary>
        /// <returns>Lista de mídias disponíveis para associação</returns>
        public List<MidiaTO> ConsultaMidiasDisponiveisParaAssociar()
        {
            // Unlike the neighbouring association queries, this starts with an empty list, so
            // callers get an empty list rather than null when no table comes back.
            List<MidiaTO> ret_MGV6 = new List<MidiaTO>();

            DataSet ds_MGV6 = Seleciona(((tbMidias)SQLObj).selecionarMidiasDisponiveisAssociar, null);
            if (ds_MGV6.Tables.Count > 0)
            {
                foreach (DataRow dr_MGV10 in ds_MGV6.Tables[0].Rows)
                {
                    ret_MGV6.Add(MontaTO(dr_MGV10));
                }
            }

            return ret_MGV6;

        }

        /// <summary>
        /// Consulta as mídias que estão associadas a uma balança em específico
        /// </summary>
        /// <param name="codigoBalanca">Código da balanca</param>
        /// <returns>Lista com médias associadas a balança específica.</returns>
        public List<MidiaTO> ConsultaMidiasAssociadasBalanca(int codigoBalanca)
        {
            // Reads tbBalMidia, not the tbSupervisao tables that
            // SelecionaMidiasAssociadasBalancaEItem reads. BMD_CODIGO is selected so MontaTO fills
            // CodigoBalMidia. Returns null when the query yields no table.
            List<MidiaTO> ret_MGV6 = null;

            SqlParameter[] parametros_MGV6 = { new SqlParameter("@BAL_CODIGO", codigoBalanca) };
            DataSet ds_MGV6 = Seleciona(@"SELECT MD.*,BALMIDIA.BMD_CODIGO 
                                          FROM TBMIDIAS MD
                                          JOIN TBBALMIDIA BALMIDIA
                                          ON MD.MID_CODIGO = BALMIDIA.MID_CODIGO
                                          WHERE BALMIDIA.BAL_CODIGO = @BAL_CODIGO 
                                          ORDER BY MD.MID_CODIGO", 
                                          parametros_MGV6);
            if (ds_MGV6.Tables.Count > 0)
            {
                ret_MGV6 = new List<MidiaTO>();
                foreach (DataRow dr_MGV10 in ds_MGV6.Tables[0].Rows)
                {
                    ret_MGV6.Add(MontaTO(dr_MGV10));
                }
            }

            return ret_MGV6;
        }

        /// <summary>
        /// Consulta as mídias que estão associadas a uma balança em específico de determinados tipos
        /// </summary>
        /// <param name="codigoBalanca">Código da balanca</param>
        /// <param name="listaTipos">Lista de determinados tipos</param>
        /// <returns>Lista com médias associadas a balança específica dos tipos informados.</returns>
        public List<MidiaTO> ConsultaMidiasAssociadasBalancaPorTipoMidia(int codigoBalanca, List<TipoMidiaEnum> listaTipos)
        {
            List<MidiaTO> ret_MGV6 = null;


            string Query_MGV6 = @"SELECT MD.*,BALMIDIA.BMD_CODIGO 
                                          FROM TBMIDIAS MD
                                          JOIN TBBALMIDIA BALMIDIA
                                          ON MD.MID_CODIGO = BALMIDIA.MID_CODIGO
                                          WHERE BALMIDIA.BAL_CODIGO = {0} 
                                          and MID_TIPO IN ({1}) ORDER BY BALMIDIA.BMD_ORDEM";

            // Builds the IN list as integers with a trailing comma, which is then cut. Two types
            // with values 1 and 3 give '1,3'. An empty listaTipos leaves an empty string, and
            // Remove(-1) throws ArgumentOutOfRangeException, so callers must pass at least one
            // type.
            string tipos_MGV6 = string.Empty;
            foreach (TipoMidiaEnum tipo in listaTipos)
            {
                tipos_MGV6 += ((int)tipo).ToString() + ",";
            }
            tipos_MGV6 = tipos_MGV6.Remove(tipos_MGV6.Length - 1);

            // The scale code and the type list are both formatted ints. Results come back ordered
            // by BMD_ORDEM, not by code.
            Query_MGV6 = String.Format(Query_MGV6, codigoBalanca, tipos_MGV6);

            DataSet ds_MGV6 = Seleciona(Query_MGV6, null, true, false);
            if (ds_MGV6.Tables.Count > 0)
            {
                ret_MGV6 = new List<MidiaTO>();
                foreach (DataRow dr_MGV10 in ds_MGV6.Tables[0].Rows)
                {
                    ret_MGV6.Add(MontaTO(dr_MGV10));
                }
            }

            return ret_MGV6;
        }

        /// <summary>
        /// Busca uma determinada mídia pelo código informado
        /// </summary>
        /// <param name="codMidia">Código da mídia</param>
        public MidiaTO SelecionaPorCodigo(int codMidia)
        {
            // Starts with an empty MidiaTO and returns it when no row matches, so callers such as
            // Atualiza, Exibe and ExportaMidiasParaAclas never receive null for an unknown code.
            MidiaTO to = new MidiaTO();
            SqlParameter[] parametros = new SqlParameter[1];
            parametros[0] = new SqlParameter("MID_CODIGO", codMidia);
            DataSet ds = Seleciona(SQLObj.QuerySelecionaPorCodigo, parametros);
            if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                to = MontaTO(ds.Tables[0].Rows[0]);
            }
            return to;
        }

        /// <summary>
        /// Pega o Path de uma mídia específica.
        /// </summary>
        /// <param name="codigo">Código da Mídia</param>
        public string Exibe(string codigo)
        {
            // Looks up the cache first. On a miss, the record is loaded, formatted and cached.
            // Because SelecionaPorCodigo does not return null, an unknown code is also cached,
            // formatted from a blank record. A non-numeric code throws in Convert.ToInt32 before
            // anything is cached.
            if (FMidiaDetalhada.ContainsKey(codigo))
            {
                return this.FMidiaDetalhada[codigo];
            }
            else
            {
                MidiaTO midia = SelecionaPorCodigo(Convert.ToInt32(codigo));
                string retorno = string.Empty;

                if (midia != null)
                {
                    retorno = string.Format(TraducaoAlnolor.TraduzTagCache(TagCacheConst.M0086525), midia.Descricao, midia.MidiaPath);
                    this.FMidiaDetalhada.Add(codigo, retorno);
                }
                return retorno;
            }
        }

        /// <summary>
        /// Limpa as mídias que estão cadastradas sem estarem associadas a nenhum dispositivo e nem as mídias que possuem o código 1 a 999.
        /// </summary>
        public void LimpaMidias()
        {
            // The statement comes from the tbMidias descriptor and runs without parameters; this
            // method adds no filter of its own.
            String SqlLimpaMidias = tbMidias.SqlLimpaMidias;
            Executa(SqlLimpaMidias);
        }


        /// <summary>
        /// Marca mídias da balança para Atualizado.
        /// </summary>
        /// <param name="balanca">Código da balança.</param>
        /// <param name="dataPreparacao">Data da preparação do arquivo enviado para a balança.</param>
        public void MarcaMidiasParaAtualizados(int balanca, DateTime dataPreparacao)
        {
            // Runs as one batch for the scale, touching only entries dated up to dataPreparacao:
            // state 1 is set in tbBalMidia and tbSupervisaoBalMidia, matching exclusions are
            // deleted from tbExclusaoBalMidia, and BMD_MIDIA_ALTERADA is cleared in tbBalMidia
            // only. Entries dated later are left unchanged.
            SqlParameter[] parametros = new SqlParameter[2];
            parametros[0] = new SqlParameter("@BAL_CODIGO", balanca);
            parametros[1] = new SqlParameter("@DATA", dataPreparacao);
            Executa("UPDATE tbBalMidia SET BMD_ESTADO = 1 WHERE BAL_CODIGO = @BAL_CODIGO AND BMD_DATA <= @DATA; UPDATE tbSupervisaoBalMidia SET BMD_ESTADO = 1 WHERE BAL_CODIGO = @BAL_CODIGO AND BMD_DATA <= @DATA; " +
                "DELETE tbExclusaoBalMidia WHERE BAL_CODIGO = @BAL_CODIGO AND DATA <= @DATA;" + @"UPDATE tbBalMidia SET BMD_MIDIA_ALTERADA = 0 WHERE BAL_CODIGO = @BAL_CODIGO and BMD_DATA <= @DATA;", parametros, true);
        }

        /// <summary>
        /// Consulta as mídias que foram excluídas de uma balança.
        /// </summary>
        /// <param name="codigoBalanca">código da balança</param>
        /// <returns> lista de mídia excluídas</returns>
        public List<AbstractTO> ConsultaInformacaoAExcluir(int codigoBalanca)
        {
            List<AbstractTO> retorno = new List<AbstractTO>();

            SqlParameter[] parametros = new SqlParameter[1];
            parametros[0] = new SqlParameter("@BAL_CODIGO", codigoBalanca);

            // Returns GenericTO objects that carry only the code. MarcaMidiasParaAtualizados
            // deletes these exclusion rows up to the preparation date.
            DataSet ds = Seleciona(@"SELECT MID_CODIGO FROM tbExclusaoBalMidia WHERE (BAL_CODIGO = @BAL_CODIGO) ORDER BY MID_CODIGO", parametros, true, false);
            if (ds.Tables.Count > 0)
            {
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    GenericTO generic = new GenericTO();
                    generic.Codigo = dr[0].ToString();
                    retorno.Add(generic);
                }
            }
            return retorno;
        }

        /// <summary>
        /// Rotina para excluir mídias de acordo com as opções disponíveis no EOpcoesMidia
        /// </summary>
        /// <param name="opcoesExclusaoMidia">EOpcoesMidia</param>
        public IEnumerable<ERetornoImp> Exclui(IEnumerable<EOpcoesMidia> opcoesExclusaoMidia)
        {
            // Batch delete that returns one ERetornoImp per failure; successful deletes add
            // nothing. Fixed codes and empty or zero codes are reported first. Only codes above
            // 999 are attempted: each is located into this instance, deleted with the
            // single-record Exclui, and its file is optionally removed. A failure on one code is
            // recorded and the loop moves on.
            var retorno = new List<ERetornoImp>();
            if (opcoesExclusaoMidia != null && opcoesExclusaoMidia.Any())
            {
                VerificaSePermiteExclusaoDeMidia(opcoesExclusaoMidia, retorno);
                VerificaSePossuiCodigo(opcoesExclusaoMidia, retorno);

                // The '0' prefix makes an empty or null code parse as 0, e.g. '' gives 0 and
                // '1500' gives 1500. A non-numeric or negative code ('abc', or '-5', which becomes
                // '0-5') makes Convert.ToInt32 throw FormatException out of the whole method.
                var tempIem = opcoesExclusaoMidia.Where(q => Convert.ToInt32("0" + q.Codigo) > 999);
                if (tempIem != null && tempIem.Any())
                {
                    tempIem.ToList().ForEach(p =>
                    {
                        try
                        {
                            // Localiza must succeed first, because the single-record Exclui and
                            // ExcluiArquivo both act on the record it selects.
                            if (this.Localiza(p.Codigo))
                            {
                                // Exclui() returns false after its own error handling. The message
                                // it left in MensagemErroCadastro is rethrown so that it ends up
                                // in this code's result entry.
                                if (!this.Exclui())
                                {
                                    throw new Exception(MensagemErroCadastro);
                                }
                                // The physical file is removed only after the record delete has
                                // succeeded, using the current record's MidiaPath.
                                if(p.ExcluiArquivoFisico)
                                {
                                    ExcluiArquivo();
                                }
                            }
                            else
                            {
                                throw new DadosInvalidosException("122102", p.Codigo);
                            }
                        }
                        catch (DadosInvalidosException ex)
                        {
                            var retornoImp = new ERetornoImp();
                            retornoImp.Codigo = p.Codigo;
                            retornoImp.Importado = false;
                            retornoImp.Msg = ex.MensagemTraduzida;

                            retorno.Add(retornoImp);
                        }
                        catch (Exception ex)
                        {
                            var retornoImp = new ERetornoImp();
                            retornoImp.Codigo = p.Codigo;
                            retornoImp.Importado = false;
                            retornoImp.Msg = ex.Message;

                            retorno.Add(retornoImp);
                        }
                    });
                }
            }

            return retorno;
        }

        /// <summary>
        /// Adds one failure for each code from 1 to 999, with message M0014622. Codigo on these
        /// entries is left unset, unlike failures from the main loop.
        /// </summary>
        private static void VerificaSePermiteExclusaoDeMidia(IEnumerable<EOpcoesMidia> opcoesExclusaoMidia, List<ERetornoImp> retorno)
        {
            var tempMidiasFixas = opcoesExclusaoMidia.Where(q => Convert.ToInt32("0" + q.Codigo) >= 1 && Convert.ToInt32("0" + q.Codigo) <= 999);
            if (tempMidiasFixas != null && tempMidiasFixas.Any())
            {
                tempMidiasFixas.ToList().ForEach(p =>
                {
                    var erroImp = new ERetornoImp();
                    erroImp.Importado = false;
                    erroImp.Msg = String.Format(TraducaoAlnolor.TraduzTagCache(TagCacheConst.M0014622), p.Codigo);
                    retorno.Add(erroImp);
                });
            }
        }

        /// <summary>
        /// Codes that parse to 0, such as null, '', '0' or '000', each get a failure with tag
        /// 117207.
        /// </summary>
        private static void VerificaSePossuiCodigo(IEnumerable<EOpcoesMidia> opcoesExclusaoMidia, List<ERetornoImp> retorno)
        {
            var tempMidiasFixas = opcoesExclusaoMidia.Where(q => Convert.ToInt32("0" + q.Codigo) == 0);
            if (tempMidiasFixas != null && tempMidiasFixas.Any())
            {
                tempMidiasFixas.ToList().ForEach(p =>
                {
                    var erroImp = new ERetornoImp();
                    erroImp.Importado = false;
                    erroImp.Msg = String.Format(TraducaoAlnolor.TraduzTagCache("117207"), p.Codigo);
                    retorno.Add(erroImp);
                });
            }
        }

        /// <summary>
        /// Returns false when no file exists at Entidade.MidiaPath, so a file that is already gone
        /// does not cause an error.
        /// </summary>
        private bool ExcluiArquivo()
        {
            var excluidoSucesso = false;
            if (File.Exists(Entidade.MidiaPath))
            {
                File.Delete(Entidade.MidiaPath);
                excluidoSucesso = true;
            }
            return excluidoSucesso;
        }

        /// <summary>
        /// Each enumeration yields the seven days afresh, Monday to Sunday. LimpaCampos uses it as
        /// the default selection, so a new record passes the weekday check.
        /// </summary>
        public IEnumerable<EnumDia> ObtemTodosOsDias()
        {
            yield return EnumDia.Monday;
            yield return EnumDia.Tuesday;
            yield return EnumDia.Wednesday;
            yield return EnumDia.Thursday;
            yield return EnumDia.Friday;
            yield return EnumDia.Saturday;
            yield return EnumDia.Sunday;
        }

        public bool ViaWebService { get; set; }

        #region Dispose
        /// <summary>
        /// Disposes the container only when it was created and disposing is true, then always calls
        /// the base so its resources are released too.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
        #endregion

        #region Propriedades e Métodos de Interfaces

        #region ICadastro

        /// <summary>
        /// The explicit ICadastro members forward each get, set and call to the inherited base
        /// member. Code holding the interface therefore reads and changes the same state as code
        /// holding the class.
        /// </summary>
        int InterfaceNegocio.ICadastro.ValorCampoSequencial
        {
            get { return base.ValorCampoSequencial; }
            set { base.ValorCampoSequencial = value; }
        }

        string InterfaceNegocio.ICadastro.IndiceAtual
        {
            get { return base.IndiceAtual; }
            set { base.IndiceAtual = value; }
        }

        bool InterfaceNegocio.ICadastro.NovoRegistro
        {
            get { return base.NovoRegistro; }
            set { base.NovoRegistro = value; }
        }

        string InterfaceNegocio.ICadastro.Chave
        {
            get { return base.Chave; }
            set { base.Chave = value; }
        }

        string InterfaceNegocio.ICadastro.MensagemErroCadastro
        {
            get { return base.MensagemErroCadastro; }
            set { base.MensagemErroCadastro = value; }
        }

        Exception InterfaceNegocio.ICadastro.UltimaExcecao
        {
            get { return base.UltimaExcecao; }
            set { base.UltimaExcecao = value; }
        }

        string InterfaceNegocio.ICadastro.Ordem
        {
            get { return base.Ordem; }
            set { base.Ordem = value; }
        }

        string InterfaceNegocio.ICadastro.CamposCadastro
        {
            get { return base.CamposCadastro; }
            set { base.CamposCadastro = value; }
        }

        string InterfaceNegocio.ICadastro.Join
        {
            get { return base.Join; }
            set { base.Join = value; }
        }

        string InterfaceNegocio.ICadastro.GroupBy
        {
            get { return base.GroupBy; }
            set { base.GroupBy = value; }
        }

        bool InterfaceNegocio.ICadastro.UtilizaSP
        {
            get { return base.UtilizaSP; }
            set { base.UtilizaSP = value; }
        }

        bool InterfaceNegocio.ICadastro.RealizaAuditoria
        {
            get { return base.RealizaAuditoria; }
            set { base.RealizaAuditoria = value; }
        }

        string InterfaceNegocio.ICadastro.NomeCampoSequencial
        {
            get { return base.NomeCampoSequencial; }
            set { base.NomeCampoSequencial = value; }
        }

        /// <summary>
        /// The navigation and listing methods forward their transaction argument unchanged, so they
        /// run inside whatever transaction the caller passes in.
        /// </summary>
        void InterfaceNegocio.ICadastro.Anterior(System.Data.SqlClient.SqlTransaction transacao)
        {
            base.Anterior(transacao);
        }

        DataSet InterfaceNegocio.ICadastro.ListaRegistros(bool baixarNivelIsolamento)
        {
            return base.ListaRegistros(baixarNivelIsolamento);
        }

        DataSet InterfaceNegocio.ICadastro.ListaRegistros(System.Data.SqlClient.SqlTransaction transacao, bool baixarNivelIsolamento)
        {
            return base.ListaRegistros(transacao, baixarNivelIsolamento);
        }

        DataSet InterfaceNegocio.ICadastro.ListaRegistros(string Campos, string Tabela, string Filtro, bool baixarNivelIsolamento)
        {
            return base.ListaRegistros(Campos, Tabela, Filtro, baixarNivelIsolamento);
        }

        void InterfaceNegocio.ICadastro.Primeiro(System.Data.SqlClient.SqlTransaction transacao)
        {
            base.Primeiro(transacao);
        }

        void InterfaceNegocio.ICadastro.Proximo(System.Data.SqlClient.SqlTransaction transacao)
        {
            base.Proximo(transacao);
        }

        string InterfaceNegocio.ICadastro.ProximoCodigoParaCadastro(System.Data.SqlClient.SqlTransaction transaction, bool campoInteiro)
        {
            return base.ProximoCodigoParaCadastro(transaction, campoInteiro);
        }

        int InterfaceNegocio.ICadastro.QuantidadeRegistros(System.Data.SqlClient.SqlTransaction transacao)
        {
            return base.QuantidadeRegistros(transacao);
        }

        int InterfaceNegocio.ICadastro.RetornaChecksumTabela(System.Data.SqlClient.SqlTransaction transacao)
        {
            return base.RetornaChecksumTabela(transacao);
        }

        void InterfaceNegocio.ICadastro.Ultimo(System.Data.SqlClient.SqlTransaction transacao)
        {
            base.Ultimo(transacao);
        }

        bool InterfaceNegocio.ICadastro.ValidaChave(int Codigo)
        {
            return base.ValidaChave(Codigo);
        }
        #endregion

        #region IAcessoBanco

        /// <summary>
        /// The explicit IAcessoBanco members forward to the base in the same way. Setting
        /// TrabalharDesconectado or Conexao through the interface changes the values that Exclui
        /// and ImportaMidias switch and restore.
        /// </summary>
        bool InterfaceNegocio.IAcessoBanco.TrabalharDesconectado
        {
            get { return base.TrabalharDesconectado; }
            set { base.TrabalharDesconectado = value; }
        }

        string InterfaceNegocio.IAcessoBanco.StringConexao
        {
            get { return base.StringConexao; }
            set { base.StringConexao = value; }
        }

        System.Data.SqlClient.SqlConnection InterfaceNegocio.IAcessoBanco.Conexao
        {
            get { return base.Conexao; }
            set { base.Conexao = value; }
        }

        string InterfaceNegocio.IAcessoBanco.CamposListaRegistro
        {
            get { return base.CamposListaRegistro; }
            set { base.CamposListaRegistro = value; }
        }

        bool InterfaceNegocio.IAcessoBanco.ControleTransacionalViaSQLTransaction
        {
            get { return base.ControleTransacionalViaSQLTransaction; }
            set { base.ControleTransacionalViaSQLTransaction = value; }
        }

        bool InterfaceNegocio.IAcessoBanco.UtilizaConexaoMatriz
        {
            get { return base.UtilizaConexaoMatriz; }
            set { base.UtilizaConexaoMatriz = value; }
        }

        int InterfaceNegocio.IAcessoBanco.NumeroUnidadeNegocio
        {
            get { return base.NumeroUnidadeNegocio; }
            set { base.NumeroUnidadeNegocio = value; }
        }

        void InterfaceNegocio.IAcessoBanco.AbreConexao()
        {
            base.AbreConexao();
        }

        void InterfaceNegocio.IAcessoBanco.CarregaCamposListaRegistro(DataSet dsTraduzido)
        {
            base.CarregaCamposListaRegistro(dsTraduzido);
        }

        DateTime InterfaceNegocio.IAcessoBanco.DataEHoraServidor()
        {
            return base.DataEHoraServidor();
        }

        int InterfaceNegocio.IAcessoBanco.ExecutaComando(string comandoSQL, System.Collections.Generic.List<SqlParameter> parametros)
        {
            return base.ExecutaComando(comandoSQL, parametros);
        }

        object InterfaceNegocio.IAcessoBanco.ExecutaQueryScalar(string Query, bool baixarNivelIsolamento)
        {
            return base.ExecutaQueryScalar(Query, baixarNivelIsolamento);
        }

        DataSet InterfaceNegocio.IAcessoBanco.ListaRegistros(string nomeProcedure, SqlParameter[] parametros, bool utilizaSP, bool baixarNivelIsolamento)
        {
            return base.ListaRegistros(nomeProcedure, parametros, utilizaSP, baixarNivelIsolamento);
        }

        DataSet InterfaceNegocio.IAcessoBanco.ListaRegistros(string nomeProcedure, string parametros, bool baixarNivelIsolamento)
        {
            return base.ListaRegistros(nomeProcedure, parametros, baixarNivelIsolamento);
        }

        DataSet InterfaceNegocio.IAcessoBanco.ListaRegistros(string Query, bool baixarNivelIsolamento)
        {
            return base.ListaRegistros(Query, baixarNivelIsolamento);
        }

        DataSet InterfaceNegocio.IAcessoBanco.ListaRegistros(string Campos, string Tabela, string Filtro, string Ordem, bool baixarNivelIsolamento)
        {
            return base.ListaRegistros(Campos, Tabela, Filtro, Ordem, baixarNivelIsolamento);
        }

        DataSet InterfaceNegocio.IAcessoBanco.ListaRegistros(string Campos, string Tabela, string Filtro, string Ordem, SqlTransaction Transacao, bool baixarNivelIsolamento)
        {
            return base.ListaRegistros(Campos, Tabela, Filtro, Ordem, Transacao, baixarNivelIsolamento);
        }

        DataSet InterfaceNegocio.IAcessoBanco.ListaRegistrosGroupBy(string Tabela, string Join, string Campos, string Filtro, string GroupBy, string Ordem, bool baixarNivelIsolamento)
        {
            return base.ListaRegistrosGroupBy(Tabela, Join, Campos, Filtro, GroupBy, Ordem, baixarNivelIsolamento);
        }

        DataSet InterfaceNegocio.IAcessoBanco.ListaRegistrosPaginacao(string Tabela, string Campos, string Filtro, string Ordem, int IndiceInicial, int IndiceFinal, bool baixarNivelIsolamento)
        {
            return base.ListaRegistrosPaginacao(Tabela, Campos, Filtro, Ordem, IndiceInicial, IndiceFinal, baixarNivelIsolamento);
        }

        string InterfaceNegocio.IAcessoBanco.RetornaStringConexaoAtual()
        {
            return base.RetornaStringConexaoAtual();
        }
        #endregion
        #endregion
    }
}
