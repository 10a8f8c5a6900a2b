/*
 * Plain data holder for one image placed on a label. It links the image to a label by code and
 * stores a placement kind, X/Y position, width, height and an integer Valor. The image bytes are
 * kept both as a single array and as a list of byte arrays, next to a file name. The only logic is
 * DescricaoTO, which returns the inherited Codigo; nothing checks or relates the other values.
 */
using System;
using System.Collections.Generic;
using Alnolor.MGV7.Comuns.Enums;

namespace Alnolor.MGV7.Comuns.TOs
{
    public class ImagemEtiquetaTO : AbstractTO
    {
        #region Atributos
        private int FImagemCodigo;
        private int FEtiquetaCodigo;
        private PosicionamentoImagemEnum _TipoImagem;
        private int _PosX;
        private int _PosY;
        private int _Largura;
        private int _Altura;
        /// <summary>
        /// The list starts empty, so callers can Add to it at once. The getter hands out this same
        /// instance, so changes made through it change this object. The setter replaces the whole
        /// list and accepts null.
        /// </summary>
        private List<Byte[]> _DadosTransmissao = new List<byte[]>();
        /// <summary>
        /// The default is a one-element array, not an empty one, so a Length check sees 1 until
        /// Dados is replaced.
        /// </summary>
        private byte[] FDados = new byte[1];
        private int FValor;
        #endregion

        #region Propriedades

        /// <summary>
        /// This value has its own storage, apart from ImagemCodigo, and nothing here keeps the two
        /// in step. Both start at 0.
        /// </summary>
        public int CodigoDaImagemNaTabelaImagem{get;set;}

        /// <summary>
        /// Propriedade referente a FImagemCodigo0 (Código da Imagem)
        /// </summary>
        /// <summary>
        /// Propriedade referente a FImagemCodigo0 (Código da Imagem)
        /// </summary>
        public int ImagemCodigo
        {
            get
            {
                return this.FImagemCodigo;
            }

            set
            {
                this.FImagemCodigo = value;
            }
        }

        /// <summary>
        /// Propriedade referente a FEtiquetaCodigo0 (Código da Etiqueta)
        /// </summary>
        /// <summary>
        /// Propriedade referente a FEtiquetaCodigo0 (Código da Etiqueta)
        /// </summary>
        public int EtiquetaCodigo
        {
            get
            {
                return this.FEtiquetaCodigo;
            }

            set
            {
                this.FEtiquetaCodigo = value;
            }
        }
        /// <summary>
        /// Until it is set, this holds the enum value 0.
        /// </summary>
        public PosicionamentoImagemEnum TipoImagem
        {
            get
            {
                return this._TipoImagem;
            }

            set
            {
                this._TipoImagem = value;
            }
        }

        /// <summary>
        /// PosX, PosY, Largura and Altura are stored as given, with no range check, so negative or
        /// zero values pass through.
        /// </summary>
        public int PosX
        {
            get
            {
                return this._PosX;
            }

            set
            {
                this._PosX = value;
            }
        }

        public int PosY
        {
            get
            {
                return this._PosY;
            }

            set
            {
                this._PosY = value;
            }
        }

        public int Largura
        {
            get
            {
                return this._Largura;
            }

            set
            {
                this._Largura = value;
            }
        }

        public int Altura
        {
            get
            {
                return this._Altura;
            }

            set
            {
                this._Altura = value;
            }
        }

        public int Valor
        {
            get
            {
                return this.FValor;
            }

            set
            {
                this.FValor = value;
            }
        }
        public List<Byte[]> DadosTransmissao
        {
            get
            {
                return this._DadosTransmissao;
            }

            set
            {
                this._DadosTransmissao = value;
            }
        }
        public byte[] Dados
        {
            get
            {
                return this.FDados;
            }

            set
            {
                this.FDados = value;
            }
        }



        /// <summary>
        /// This is null until it is set.
        /// </summary>
        public string NomeArquivo { get; set; }


        #endregion

        #region IMGTO Members

        /// <summary>
        /// The description is the Codigo inherited from AbstractTO, not the file name or either
        /// image code.
        /// </summary>
        public override string DescricaoTO { get { return this.Codigo; } }

        #endregion

        #region Construtor

        public ImagemEtiquetaTO()
        {
        }

        #endregion

    }
}
