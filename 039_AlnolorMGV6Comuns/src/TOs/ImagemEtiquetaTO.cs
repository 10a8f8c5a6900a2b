/*
 * Describes one image placed on a label: which image and label it links, its placement type, and
 * its position and size as integers. It also carries the image bytes, both whole and as a list of
 * chunks. The list and the array start non-null, so callers can add or read without a null check.
 */
using System;
using System.Collections.Generic;
using Alnolor.MGV6.Comuns.Enums;
using Alnolor.Componentes;

namespace Alnolor.MGV6.Comuns.TOs
{
    public class ImagemEtiquetaTO : AbstractTO
    {
        #region "Campos | Propriedades"

        private int FImagemCodigo = 0;
        public int ImagemCodigo
        {
            get { return FImagemCodigo; }
            set { FImagemCodigo = value; }
        }

        private int FEtiquetaCodigo = 0;
        public int EtiquetaCodigo
        {
            get { return FEtiquetaCodigo; }
            set { FEtiquetaCodigo = value; }
        }

        private PosicionamentoImagemEnum _TipoImagem;
        public PosicionamentoImagemEnum TipoImagem
        {
            get { return _TipoImagem; }
            set { _TipoImagem = value; }
        }

        private int _PosX;
        public int PosX
        {
            get { return _PosX; }
            set { _PosX = value; }
        }

        private int _PosY;
        public int PosY
        {
            get { return _PosY; }
            set { _PosY = value; }
        }

        private int _Largura;
        public int Largura
        {
            get { return _Largura; }
            set { _Largura = value; }
        }

        private int _Altura;
        public int Altura
        {
            get { return _Altura; }
            set { _Altura = value; }
        }

        private int FValor = 0;
        public int Valor
        {
            get { return FValor; }
            set { FValor = value; }
        }

        /// <summary>
        /// Starts as an empty list, so Add works at once. Assigning null replaces it, and later
        /// reads return that null.
        /// </summary>
        private List<Byte[]> _DadosTransmissao = new List<Byte[]>();
        public List<Byte[]> DadosTransmissao
        {
            get { return _DadosTransmissao; }
            set { _DadosTransmissao = value; }
        }

        /// <summary>
        /// Starts as a one-byte array, not empty and not null. A Length check therefore sees 1
        /// until real data is assigned.
        /// </summary>
        private Byte[] FDados = new Byte[1];
        public Byte[] Dados
        {
            get { return FDados; }
            set { FDados = value; }
        }

        public int CodigoDaImagemNaTabelaImagem { get; set; }

        public string NomeArquivo { get; set; }
        #endregion

        #region "Métodos públicos"

        public override string DescricaoTO
        {
            // Uses the inherited Codigo as display text, not ImagemCodigo or NomeArquivo.
            get { return Codigo; }
        }

        #endregion
    }
}
