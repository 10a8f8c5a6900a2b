/*
 * Stores one earlier password of a user, with a sequence number and a timestamp, through
 * properties that pass straight to their backing fields.
 */
using System;

namespace Alnolor.MGV7.Comuns.TOs
{
    /// <summary>
    /// Representa os dados históricos de senhas de um Usuario.
    /// </summary>
    public class HistoricoSenhasUsuarioTO: AbstractTO
    {
        private string FSenhaAnterior = string.Empty;
        /// <summary>
        /// Set to local DateTime.Now when the object is built, so a record not filled from
        /// elsewhere carries its creation time.
        /// </summary>
        private DateTime FData = DateTime.Now;
        private int FSequencial;
        private int FCodigoUsuario;

        public string SenhaAnterior
        {
            get { return FSenhaAnterior; }
            set { FSenhaAnterior = value; }
        }
        public DateTime Data
        {
            get { return FData; }
            set { FData = value; }
        }
        public int Sequencial
        {
            get { return FSequencial; }
            set { FSequencial = value; }
        }
        public int CodigoUsuario
        {
            get { return FCodigoUsuario; }
            set { FCodigoUsuario = value; }
        }
        public override string DescricaoTO
        {
            // DescricaoTO shows the stored previous password itself, which starts as an empty
            // string.
            get { return FSenhaAnterior; }
        }
    } //-- class
}
