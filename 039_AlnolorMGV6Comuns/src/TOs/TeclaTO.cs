using System;

namespace Alnolor.MGV6.Comuns.TOs
{
    /// <summary>
    /// Classe que representa o objeto Tecla.<br></br>
    /// Utilizada para realizar transferencia dos dados entre Controller e a classe de negocio .<br></br>
    /// Propridades:<br></br>
    /// Imagem  -  Imagem da Tecla. Como o campo eh um BLOB eh convertido para bytes<br></br>
    /// CodTeclado  -  Recebe o Codigo do Teclado correspondete ao enumerado -148 a -156<br></br>
    /// LayerTeclado  -  Guarda o layer do teclado<br></br>
    /// Indice  -  Guarda o indice da tecla<br></br> 
    /// CodItem  -  Recebe o codigo do item <br></br>
    /// Reservada  -  Indica se a tecla esta reservada<br></br>
    /// Descricao  -  Armazena o nome da tecla<br></br>
    /// </summary>
    public class TeclaTO : AbstractTO
    {
        #region Campo
        /// <summary>
        /// Null by default. Code that reads the image must handle a key with no image.
        /// </summary>
        private byte[] FImagem;
        private int FCodTeclado;
        private int FLayerTeclado;
        private int FIndice;
        /// <summary>
        /// Named with an underscore prefix, unlike the other F-prefixed fields. It backs CodItem.
        /// </summary>
        private int _CodItem;
        private bool FReservada;//Tecla Reservada
        private string FDescricao; 
        #endregion

        #region Construtor
        /// <summary>
        /// Sets only the description; the index stays 0 and the other fields keep their defaults.
        /// </summary>
        public TeclaTO(string descricao)
        {
            this.FDescricao = descricao;
        }
        /// <summary>
        /// Sets only the index; Descricao stays null, unlike the string fields in the other
        /// transfer objects.
        /// </summary>
        public TeclaTO(int indice)
        {
            FIndice = indice;
        }
        public TeclaTO()
        {

        }

        #endregion

        #region Propriedade

        /// <summary>
        /// Imagem  -  Imagem da Tecla. Como o campo eh um BLOB eh convertido para bytes
        /// </summary>
        public byte[] Imagem
        {
            get { return FImagem; }
            set { FImagem = value; }
        }

        /// <summary>
        /// CodTeclado  -  Recebe o Codigo do Teclado correspondete ao enumerado -148 a -156
        /// </summary>
        public int CodTeclado
        {
            get { return FCodTeclado; }
            set { FCodTeclado = value; }
        }

        /// <summary>
        /// LayerTeclado  -  Guarda o layer do teclado
        /// </summary>
        public int LayerTeclado
        {
            get { return FLayerTeclado; }
            set { FLayerTeclado = value; }
        }

        /// <summary>
        /// Indice  -  Guarda o indice da tecla
        /// </summary>
        public int Indice
        {
            get { return FIndice; }
            set { FIndice = value; }
        }

        /// <summary>
        /// CodItem  -  Recebe o codigo do item 
        /// </summary>
        public int CodItem
        {
            get { return _CodItem; }
            set { _CodItem = value; }
        }

        /// <summary>
        /// Reservada  -  Indica se a tecla esta reservada
        /// </summary>
        public bool Reservada
        {
            get { return FReservada; }
            set { FReservada = value; }
        }

        /// <summary>
        /// Descricao  -  Armazena o nome da tecla
        /// </summary>
        public string Descricao
        {
            get { return FDescricao; }
            set { FDescricao = value; }
        } 
        #endregion

        /// <summary>
        /// Always empty, not the key Descricao, so lists that use DescricaoTO show nothing for
        /// keys.
        /// </summary>
        public override string DescricaoTO
        {
            get { return String.Empty; }
        }
    }
}
