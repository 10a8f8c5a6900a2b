/*
 * Holds the layout settings of one scale label: number and description, text block sizes and line
 * counts, position, size and print option for the header, item and footer images, label
 * dimensions, price type, the label's field list and an optional picture. Nearly every property
 * passes straight through to its backing field or is an auto-property, with no checks or derived
 * values besides DescricaoTO. The static ObtemNomeArqImagemETQ reads only FotoEtiqueta and Numero
 * to build a file name for the picture, picking the extension from its first four bytes. It
 * returns an empty string when there is no picture or the prefix is not in its table.
 */
using System;
using System.Collections.Generic;
using Alnolor.MGV7.Comuns.Enums;

namespace Alnolor.MGV7.Comuns.TOs
{
    /// <summary>
    /// Classe que representa a identificação (contornos, fonte, rodapés, subtítulos, título)
    /// da etiqueta na balança
    /// </summary>
    public class EtiquetaTO : AbstractTO
    {
        private string FDescricao = String.Empty;
        /// <summary>
        /// FNumero is used both by the Numero property and by the file name built in
        /// ObtemNomeArqImagemETQ.
        /// </summary>
        private int FNumero;
        private int FTamDescritivo;
        private int FLinhasDescritivo;
        private int FTamIe;
        private int FLinhasIe;
        private int FTamTextoGenerico;
        private int FLinhasTextoGenerico;
        private int FLimitePixels;
        private int FTipo;
        private int FXImgCabecalho;
        private int FYImgCabecalho;
        private int FAlturaImgCabecalho;
        private int FLarguraImgCabecalho;
        private int FXImgItem;
        private int FYImgItem;
        private int FAlturaImgItem;
        private int FLarguraImgItem;
        private int FXImgRodape;
        private int FYImgRodape;
        private int FAlturaImgRodape;
        private int FLarguraImgRodape;
        /// <summary>
        /// These three image option fields have no initializer, so a new label holds the default
        /// (zero) value of OpcaoImpressaoImagemEnum for each.
        /// </summary>
        private OpcaoImpressaoImagemEnum FOpcImpImgCabecalho;
        private OpcaoImpressaoImagemEnum FOpcImpImgRodape;
        private OpcaoImpressaoImagemEnum FOpcImpImgItem;
        private int FQtdEtiquetasAssociadas;
        private int FNumeroEtiqueta;
        /// <summary>
        /// Nullable so a label can have no primary code at all; null is kept apart from 0.
        /// </summary>
        private int? FCodigoPrimaria;
        private int FTipoImpressao;
        private int FTipoFlexibilizacao;
        private int FTamIn;
        private int FAltura;
        private int FLargura;
        private int FItensPorRAM;
        /// <summary>
        /// Not initialized here: CamposEtiqueta stays null until a caller assigns a list, so
        /// readers must check for null before iterating.
        /// </summary>
        private List<AbstractTO> _CamposEtiqueta;
        private bool _Rotacionada;
        /// <summary>
        /// The only enum field given an explicit start value: a new label uses
        /// TipoPrecoEtiquetaEnum.Normal.
        /// </summary>
        private TipoPrecoEtiquetaEnum FTipoPreco = TipoPrecoEtiquetaEnum.Normal;
        /// <summary>
        /// With no initializer FData starts as default(DateTime) until a caller sets it.
        /// </summary>
        private DateTime FData;

        public int Numero
        {
            get { return FNumero; }
            set { FNumero = value; }
        }

        public String Descricao
        {
            get { return FDescricao; }
            set { FDescricao = value; }
        }
        
        /// <summary>
        /// The sizes, line counts, coordinates and dimensions below are stored exactly as given; no
        /// property checks range or sign.
        /// </summary>
        public int TamDescritivo
        {
            get { return FTamDescritivo; }
            set { FTamDescritivo = value; }
        }

        public int LinhasDescritivo
        {
            get { return FLinhasDescritivo; }
            set { FLinhasDescritivo = value; }
        }
        
        public int TamIe
        {
            get { return FTamIe; }
            set { FTamIe = value; }
        }

        public int LinhasIe
        {
            get { return FLinhasIe; }
            set { FLinhasIe = value; }
        }

        public int TamTextoGenerico
        {
            get { return FTamTextoGenerico; }
            set { FTamTextoGenerico = value; }
        }

        public int LinhasTextoGenerico
        {
            get { return FLinhasTextoGenerico; }
            set { FLinhasTextoGenerico = value; }
        }

        public int LimitePixels
        {
            get { return FLimitePixels; }
            set { FLimitePixels = value; }
        }

        public int Tipo
        {
            get { return FTipo; }
            set { FTipo = value; }
        }

        public int XImgCabecalho
        {
            get { return FXImgCabecalho; }
            set { FXImgCabecalho = value; }
        }

        public int YImgCabecalho
        {
            get { return FYImgCabecalho; }
            set { FYImgCabecalho = value; }
        }

        public int AlturaImgCabecalho
        {
            get { return FAlturaImgCabecalho; }
            set { FAlturaImgCabecalho = value; }
        }

        public int LarguraImgCabecalho
        {
            get { return FLarguraImgCabecalho; }
            set { FLarguraImgCabecalho = value; }
        }

        public int XImgItem
        {
            get { return FXImgItem; }
            set { FXImgItem = value; }
        }

        public int YImgItem
        {
            get { return FYImgItem; }
            set { FYImgItem = value; }
        }

        public int AlturaImgItem
        {
            get { return FAlturaImgItem; }
            set { FAlturaImgItem = value; }
        }

        public int LarguraImgItem
        {
            get { return FLarguraImgItem; }
            set { FLarguraImgItem = value; }
        }

        public int XImgRodape
        {
            get { return FXImgRodape; }
            set { FXImgRodape = value; }
        }

        public int YImgRodape
        {
            get { return FYImgRodape; }
            set { FYImgRodape = value; }
        }

        public int AlturaImgRodape
        {
            get { return FAlturaImgRodape; }
            set { FAlturaImgRodape = value; }
        }

        public int LarguraImgRodape
        {
            get { return FLarguraImgRodape; }
            set { FLarguraImgRodape = value; }
        }

        public OpcaoImpressaoImagemEnum OpcImpImgCabecalho
        {
            get { return FOpcImpImgCabecalho; }
            set { FOpcImpImgCabecalho = value; }
        }

        public OpcaoImpressaoImagemEnum OpcImpImgRodape
        {
            get { return FOpcImpImgRodape; }
            set { FOpcImpImgRodape = value; }
        }

        public OpcaoImpressaoImagemEnum OpcImpImgItem
        {
            get { return FOpcImpImgItem; }
            set { FOpcImpImgItem = value; }
        }

        public int QtdEtiquetasAssociadas
        {
            get { return FQtdEtiquetasAssociadas; }
            set { FQtdEtiquetasAssociadas = value; }
        }

        public int NumeroEtiqueta
        {
            get { return FNumeroEtiqueta; }
            set { FNumeroEtiqueta = value; }
        }

        public int? CodigoPrimaria
        {
            get { return FCodigoPrimaria; }
            set { FCodigoPrimaria = value; }
        }

        public int TipoImpressao
        {
            get { return FTipoImpressao; }
            set { FTipoImpressao = value; }
        }

        public int TipoFlexibilizacao
        {
            get { return FTipoFlexibilizacao; }
            set { FTipoFlexibilizacao = value; }
        }

        public int TamIn
        {
            get { return FTamIn; }
            set { FTamIn = value; }
        }

        public int Altura
        {
            get { return FAltura; }
            set { FAltura = value; }
        }

        public int Largura
        {
            get { return FLargura; }
            set { FLargura = value; }
        }

        public int ItensPorRAM
        {
            get { return FItensPorRAM; }
            set { FItensPorRAM = value; }
        }


        public List<AbstractTO> CamposEtiqueta
        {
            get { return _CamposEtiqueta; }
            set { _CamposEtiqueta = value; }
        }

        public bool Rotacionada
        {
            get { return _Rotacionada; }
            set { _Rotacionada = value; }
        }

        /// <summary>
        /// Idioma and OrdemFlexibilizacaoTotal are auto-properties and stay null until assigned.
        /// </summary>
        public AbstractTO Idioma { get; set; }


        public TipoPrecoEtiquetaEnum TipoPreco
        {
            get { return FTipoPreco; }
            set { FTipoPreco = value; }
        }
        public DateTime Data
        {
            get { return FData; }
            set { FData = value; }
        }
        public string OrdemFlexibilizacaoTotal { get; set; }



        /// <summary>
        /// Define o dado a ser apresentado no caso do TO ser exibido
        /// isoladamente (não inserido em um controle, como um combo por exemplo).
        /// É recomendado fortemente que este método seja sobrescrito quando necessário
        /// e implementado para retornar o principal campo da entidade usado por um usuário
        /// e não necessariamente o Id do TO. Exemplo: uma TO para um Tipo de Pedido, a propriedade DescricaoTO deveria
        /// retornar o Nome do Tipo de Pedido, já que é o que o usuário quer ver
        /// e que realmente identificaria o registro.
        /// </summary>
        public override string DescricaoTO
        {
            // Returns Descricao, which starts as an empty string, so the label text is null only
            // if a caller assigned null.
            get { return Descricao; }
        }


        /// <summary>
        /// Raw picture bytes; ObtemNomeArqImagemETQ inspects them to choose the file extension.
        /// </summary>
        public byte[] FotoEtiqueta { get; set; }
        public string HashFotoEtiqueta { get; set; }


        /// <summary>
        /// Static and takes the label as argument; etiqueta must not be null, since its members are
        /// read with no null check.
        /// </summary>
        public static String ObtemNomeArqImagemETQ(EtiquetaTO etiqueta)
        {
            // A null or empty picture gives an empty name rather than an exception, so callers can
            // test the result against string.Empty.
            if (etiqueta.FotoEtiqueta == null || etiqueta.FotoEtiqueta.Length == 0)
            {
                return string.Empty;
            }

            // BitConverter.ToString yields uppercase hex pairs joined by dashes; removing the
            // dashes and keeping eight characters leaves the first four bytes in the same form as
            // the table keys. An array of fewer than four bytes leaves fewer than eight
            // characters, and Substring then throws ArgumentOutOfRangeException.
            var fotoHex = BitConverter.ToString(etiqueta.FotoEtiqueta).Replace("-", string.Empty).Substring(0, 8);
            // Rebuilt on each call; maps a four-byte prefix, as uppercase hex, to the extension
            // written into the file name.
            var images = new Dictionary<string, string>
            {
                { "FFD8FFE0", "jpg" }, // JPEG
                { "89504E47", "png" }, // PNG
                { "47494638", "gif" }  // GIF
            };
            string extension;

            // An unknown prefix also gives string.Empty, so an empty result covers both no picture
            // and an unsupported format.
            if (images.TryGetValue(fotoHex, out extension) == false)
            {
                return string.Empty;
            }

            // Numero is padded to at least five digits: Numero 42 with a png prefix gives
            // ET-00042.png, 123456 keeps all six digits as ET-123456.png, and -42 gives
            // ET--00042.png.
            return String.Format("ET-{0:00000}.{1}", etiqueta.Numero, extension);
        }
    }
}
