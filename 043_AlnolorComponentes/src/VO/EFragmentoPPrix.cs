namespace Alnolor.Componentes.VO
{
    /// <summary>
    /// Plain data holder; ID and OpCode are single bytes, so values range from 0 to 255.
    /// </summary>
    public class EFragmentoPPrix
    {
        /// <summary>
        /// Identificador do Fragmento
        /// </summary>
        private byte ide_Id;
        /// <summary>
        /// Tipo da Operacao
        /// </summary>
        private byte ide_OpCode;
        /// <summary>
        /// Fragmento
        /// </summary>
        private byte[] ide_Fragmento;
        public EFragmentoPPrix () { }

        /// <summary>
        /// Identificador
        /// </summary>
        public byte ID
        {
            get { return ide_Id; }
            set { ide_Id = value; }
        }
        /// <summary>
        /// Instrucao
        /// </summary>
        public byte OpCode
        {
            get { return ide_OpCode; }
            set { ide_OpCode = value; }
        }
        /// <summary>
        /// Fragmento
        /// </summary>
        public byte[] Fragmento
        {
            // The array is stored by reference; changes made by the caller show through.
            get { return ide_Fragmento; }
            set { ide_Fragmento = value; }
        }
    }
}
