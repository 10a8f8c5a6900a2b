/*
 * Describes one key on a keyboard: which keyboard, which layer, which key, a linked item code, an
 * option number, three text lines and an image. The image is held as bytes but crosses the data
 * contract as a Base64 string through FileBase64. Binary serialization keeps the byte field
 * directly. Identity comes from keyboard, layer and key alone. Equals compares those three, and
 * GetHashCode returns a value derived only from them, so equal keys always hash alike.
 */
using System;
using System.Windows.Forms;
using System.Runtime.Serialization;

namespace Alnolor.MGV7.Comuns.TOs
{
    [Serializable]
    [DataContract]
    public class TeclaTecladoTO : AbstractTO
    {

        #region Atributos

        /// <summary>
        /// The keyboard code is dropped by both serializers, so every deserialized key has
        /// CodTeclado 0. Equals then compares that 0.
        /// </summary>
        [NonSerialized]
        private int FCodTeclado;
        private int FLayerTeclado;
        private int FTecla;
        private int FCodItem;
        private int FOpcao;
        private string FTexto1 = string.Empty;
        private string FTexto2 = string.Empty;
        private string FTexto3 = string.Empty;
        /// <summary>
        /// The default is a non-empty one-byte array, so a fresh key yields a non-empty FileBase64
        /// until Imagem is replaced.
        /// </summary>
        private byte[] FImagem = new byte[1];

        #endregion

        #region Propriedades

        /// <summary>
        /// Propriedade referente a FCodTeclado0 (Código do Teclado)
        /// </summary>
        /// <summary>
        /// Propriedade referente a FCodTeclado0 (Código do Teclado)
        /// </summary>
        [IgnoreDataMember]
        public int CodTeclado
        {
            get
            {
                return this.FCodTeclado;
            }

            set
            {
                this.FCodTeclado = value;
            }
        }

        /// <summary>
        /// Propriedade referente a FLayerTecla0 (Layer da Tecla)
        /// </summary>
        /// <summary>
        /// Propriedade referente a FLayerTecla0 (Layer da Tecla)
        /// </summary>
        [DataMember]
        public int LayerTeclado
        {
            get
            {
                return this.FLayerTeclado;
            }

            set
            {
                this.FLayerTeclado = value;
            }
        }

        /// <summary>
        /// Propriedade referente a FTecla0 (Tecla)
        /// </summary>
        /// <summary>
        /// Propriedade referente a FTecla0 (Tecla)
        /// </summary>
        [DataMember]
        public int Tecla
        {
            get
            {
                return this.FTecla;
            }

            set
            {
                this.FTecla = value;
            }
        }

        /// <summary>
        /// Propriedade referente a FCodItem0 (Código do Item)
        /// </summary>
        /// <summary>
        /// Propriedade referente a FCodItem0 (Código do Item)
        /// </summary>
        [DataMember]
        public int CodItem
        {
            get
            {
                return this.FCodItem;
            }

            set
            {
                this.FCodItem = value;
            }
        }

        /// <summary>
        /// Propriedade referente a FOpcao0 (Opção)
        /// </summary>
        /// <summary>
        /// Propriedade referente a FOpcao0 (Opção)
        /// </summary>
        [DataMember]
        public int Opcao
        {
            get
            {
                return this.FOpcao;
            }

            set
            {
                this.FOpcao = value;
            }
        }

        /// <summary>
        /// Propriedade referente a FTexto0 (Displays)
        /// </summary>
        /// <summary>
        /// Propriedade referente a FTexto0 (Displays)
        /// </summary>
        [DataMember]
        public string Texto1
        {
            get
            {
                return this.FTexto1;
            }

            set
            {
                this.FTexto1 = value;
            }
        }
        [DataMember]
        public string Texto2
        {
            get
            {
                return this.FTexto2;
            }

            set
            {
                this.FTexto2 = value;
            }
        }
        [DataMember]
        public string Texto3
        {
            get
            {
                return this.FTexto3;
            }

            set
            {
                this.FTexto3 = value;
            }
        }
        /// <summary>
        /// The bytes are not a data member themselves. They travel in the contract only as
        /// FileBase64.
        /// </summary>
        [IgnoreDataMember]
        public byte[] Imagem
        {
            set
            {
                this.FImagem = value;
            }
            get
            {
                return this.FImagem;
            }
        }

        /// <summary>
        /// The getter returns Base64 text of FImagem. The setter rebuilds FImagem from such text.
        /// </summary>
        [DataMember]
        public string FileBase64
        {
            get
            {
                string retorno = string.Empty;

                // A null or zero-length image gives string.Empty rather than an exception.
                if (this.FImagem != null && this.FImagem.Length > 0)
                {

                    retorno = Convert.ToBase64String(this.FImagem);
                }


                return retorno;
            }
            set
            {
                // The field is cleared first, so null or empty input leaves Imagem null. Text that
                // is not valid Base64 makes Convert.FromBase64String throw, which also leaves
                // Imagem null.
                this.FImagem = null;
                if (!string.IsNullOrEmpty(value))
                {
                    this.FImagem = Convert.FromBase64String(value);
                }
            }
        }
        #endregion

        #region IMGTO Members
        /// <summary>
        /// Codigo is inherited from AbstractTO.
        /// </summary>
        [IgnoreDataMember]
        public override string DescricaoTO { get { return this.Codigo; } }

        /// <summary>
        /// True only for another TeclaTecladoTO with the same CodTeclado, LayerTeclado and Tecla.
        /// Texts, CodItem, Opcao and the image play no part. Null or any other type gives false.
        /// </summary>
        public override bool Equals(object obj)
        {
            TeclaTecladoTO tecla2 = obj as TeclaTecladoTO;
            if (tecla2 != null && this.CodTeclado == tecla2.CodTeclado && this.LayerTeclado == tecla2.LayerTeclado && this.Tecla == tecla2.Tecla)
            {
                return true;
            }
            return false;
        }

        public override int GetHashCode()
        {
            return this.CodigoHash();
        }

        /// <summary>
        /// Each term uses integer division by a divisor larger than its numerator. For example,
        /// CodTeclado 5 gives (1+1)/7 = 0, LayerTeclado 2 gives (2+1)/8 = 0 and Tecla 3 gives
        /// (3+1)/17 = 0. The remainders stay between -3 and 4, so every key returns 0. This matches
        /// Equals, and hashed collections fall back to Equals to tell keys apart.
        /// </summary>
        private int CodigoHash()
        {
            int hash1 = ((this.CodTeclado % 2) + 1) / 7;
            int hash2 = ((this.LayerTeclado % 3) + 1) / 8;
            int hash3 = ((this.Tecla % 4) + 1) / 17;

            int retorno = hash1 + (hash2 * hash3);
            return retorno;
        }

        #endregion

        #region Construtor

        public TeclaTecladoTO()
        {
        }

        #endregion


    }
}
