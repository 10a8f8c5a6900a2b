/*
 * Reports a MIT status: a description, an update marker, a version string and the time of last
 * contact. All three strings default to empty.
 */
using System;
using Alnolor.Componentes;

namespace Alnolor.MIT.Comuns.VO
{
    public class MITStatusVO : PadraoVO
    {
        private string _Descricao = string.Empty;
        private string _Atualizado = string.Empty;
        private string _Versao = string.Empty;

        public DateTime DataUltimaComunicacao { get; set; }

        public string Descricao
        {
            get { return _Descricao; }
            set { _Descricao = value; }
        }

        public string Atualizado
        {
            get { return _Atualizado; }
            set { _Atualizado = value; }
        }

        public string Versao
        {
            get { return _Versao; }
            set { _Versao = value; }
        }

        /// <summary>
        /// Also resets the inherited Data and Sequencial: Data takes Metodos.DateTimeMinSQL() and
        /// Sequencial 0, while DataUltimaComunicacao keeps default(DateTime).
        /// </summary>
        public MITStatusVO()
        {
            Data = Metodos.DateTimeMinSQL();
            Descricao = string.Empty;
            Atualizado = string.Empty;
            Sequencial = 0;
            _Versao = string.Empty;
        }
    }
}
