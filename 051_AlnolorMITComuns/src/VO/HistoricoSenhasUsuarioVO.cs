/*
 * Declares PadraoVO, the base that gives the VO classes deriving from it Sequencial and Data. It
 * also declares HistoricoSenhasUsuarioVO, which adds SenhaAnterior and CodigoUsuario, starting
 * empty and 0.
 */
using System;

namespace Alnolor.MIT.Comuns.VO
{
    /// <summary>
    /// SerializableAttribute is not inherited, so this attribute alone does not mark classes
    /// derived from PadraoVO as serializable.
    /// </summary>
    [Serializable]
    public class PadraoVO
    {
        private int _Sequencial;
        public int Sequencial { set { _Sequencial = value; } get { return _Sequencial; } }
        private DateTime _Data;
        /// <summary>
        /// Data has no initializer and reads DateTime.MinValue until set.
        /// </summary>
        public DateTime Data { set { _Data = value; } get { return _Data; } }
 
    }

    public class HistoricoSenhasUsuarioVO : PadraoVO
    {
        private string FSenhaAnterior = string.Empty;
        public string SenhaAnterior
        {
            get { return FSenhaAnterior; }
            set { FSenhaAnterior = value; }
        }

        private int FCodigoUsuario = 0;
        public int CodigoUsuario
        {
            get { return FCodigoUsuario; }
            set { FCodigoUsuario = value; }
        }
    }
}
