// #TfsCheckin_Level2 - 11/Maio/2010 - Começo do controle de Check-In...

using System;
using System.Runtime.Serialization;

namespace Alnolor.MGV6.Comuns.TOs
{
    /// <summary>
    /// Holds one entry identified for equality by CodTeclado, LayerTeclado and Tecla, plus an item
    /// code, an option, three texts and an image. By data contract the image travels only as Base64
    /// text through FileBase64, whose getter encodes Imagem and whose setter decodes into it.
    /// CodTeclado is NonSerialized and IgnoreDataMember, so after either kind of deserialization it
    /// reads 0, though Equals compares it.
    /// </summary>
    [Serializable]
    [DataContract]
    public class TeclaTecladoTO : AbstractTO
    {
        #region Atributos
        [NonSerialized]
        int FCodTeclado = 0;
        int FLayerTeclado = 0;
        int FTecla = 0;
        int FCodItem = 0;
        int FOpcao = 0;
        string FTexto1 = string.Empty;
        string FTexto2 = string.Empty;
        string FTexto3 = string.Empty;
        /// <summary>
        /// Starts as a one-byte zero array, so a new object's FileBase64 is "AA==" rather than
        /// empty.
        /// </summary>
        byte[] FImagem = new byte[1];
        #endregion

        #region Propriedades
        [IgnoreDataMember]
        public int CodTeclado
        {
            get { return FCodTeclado; }
            set { FCodTeclado = value; }
        }

        [DataMember]
        public int LayerTeclado
        {
            get { return FLayerTeclado; }
            set { FLayerTeclado = value; }
        }

        [DataMember]
        public int Tecla
        {
            get { return FTecla; }
            set { FTecla = value; }
        }

        [DataMember]
        public int CodItem
        {
            get { return FCodItem; }
            set { FCodItem = value; }
        }

        [DataMember]
        public int Opcao
        {
            get { return FOpcao; }
            set { FOpcao = value; }
        }

        [DataMember]
        public string Texto1
        {
            get { return FTexto1; }
            set { FTexto1 = value; }
        }

        [DataMember]
        public string Texto2
        {
            get { return FTexto2; }
            set { FTexto2 = value; }
        }

        [DataMember]
        public string Texto3
        {
            get { return FTexto3; }
            set { FTexto3 = value; }
        }

        [IgnoreDataMember]
        public byte[] Imagem
        {
            get { return FImagem; }
            set { FImagem = value; }
        }

        [DataMember]
        public string FileBase64
        {
            get
            {
                string ret = String.Empty;

                // A null or empty image gives "" instead of throwing.
                if (FImagem != null && FImagem.Length > 0)
                    ret = System.Convert.ToBase64String(FImagem);

                return ret;
            }
            set
            {
                // Null or empty text leaves FImagem null, not the one-byte default. Text that is
                // not valid Base64 throws FormatException from Convert.FromBase64String.
                FImagem = null;
                if (!string.IsNullOrEmpty(value))
                    FImagem = System.Convert.FromBase64String(value);
            }
        }

        [IgnoreDataMember]
        public override string DescricaoTO
        {
            get
            {
                // The entry is described by its Codigo.
                return Codigo;
            }
        }
        #endregion

        #region Propriedades Comparação
        public override bool Equals(Object obj)
        {
            TeclaTecladoTO _TeclaTecladoTO = obj as TeclaTecladoTO;

            // Only the three key fields count. Texts, image, Opcao and CodItem are ignored, and
            // null or another type gives false.
            if ((_TeclaTecladoTO != null) &&
                (this.CodTeclado == _TeclaTecladoTO.CodTeclado) &&
                (this.LayerTeclado == _TeclaTecladoTO.LayerTeclado) &&
                (this.Tecla == _TeclaTecladoTO.Tecla))
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        public override int GetHashCode()
        {
            // Built only from the fields Equals compares, so equal objects get equal hashes.
            return this.CodigoHash();
        }

        private int CodigoHash()
        {
            int rT1 = (this.CodTeclado % 2 + 1) / 7;
            int rL1 = (this.LayerTeclado % 3 + 1) / 8;
            int rT2 = (this.Tecla % 4 + 1) / 17;

            int result = rT1 + (rL1 * rT2);
            return result;
        }
        #endregion
    }
}
