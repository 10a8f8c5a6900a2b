using System;
using Alnolor.MGV7.Comuns.Enums;
using System.Runtime.Serialization;


namespace Alnolor.MGV7.Comuns.TOs
{
    /// <summary>
    /// Representa os registros de Imagems
    /// </summary>
    [DataContract]
    [Serializable]
    public class ImagemTO : AbstractTO
    {
        /// <summary>
        /// Every field is NonSerialized but exposed through a DataMember property. Binary
        /// serialization therefore drops all of them, while WCF still carries them through the
        /// properties.
        /// </summary>
        [NonSerialized]
        string FObservacao = string.Empty;
        [NonSerialized]
        string FNome = string.Empty;
        [NonSerialized]
        PosicionamentoImagemEnum FPosicionamento = new PosicionamentoImagemEnum();
        [NonSerialized]
        DateTime FData = DateTime.Now;
        /// <summary>
        /// The image starts as a one-byte array, not null, so code reading Imagem on a new instance
        /// gets a non-null array.
        /// </summary>
        [NonSerialized]
        Byte[] FImagem = new byte[1];

        /// <summary>
        /// Observação livre do registro
        /// </summary>
        [DataMember]
        public string Observacao
        {
            get { return FObservacao; }
            set { FObservacao = value; }
        }


        /// <summary>
        /// Nome livre do registro. Por exemplo, uma descrição completa,
        /// com outros campos para a identificação do registro (ex.: Código)
        /// </summary>
        [DataMember]
        public string Nome
        {
            get { return FNome; }
            set { FNome = value; }
        }

        /// <summary>
        /// Indica em qual o posicionamento da imagem na etiqueta
        /// </summary>
        [DataMember]
        public PosicionamentoImagemEnum Posicionamento
        {
            get { return FPosicionamento; }
            set { FPosicionamento = value; }
        }


        /// <summary>
        /// Data e Hora do registro (em UTC)
        /// </summary>
        [DataMember]
        public DateTime Data
        {
            get { return FData; }
            set { FData = value; }
        }

        /// <summary>
        /// Imagem do registro
        /// </summary>
        [DataMember]
        public Byte[] Imagem
        {
            get { return FImagem; }
            set { FImagem = value; }
        }

        [IgnoreDataMember]
        public override string DescricaoTO
        {
            // Images are identified to users by Codigo.
            get { return this.Codigo; }
        }
    } //-- class
}
