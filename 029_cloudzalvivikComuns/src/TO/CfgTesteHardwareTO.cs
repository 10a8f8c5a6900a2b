/*
 * Stores one hardware test configuration: its id, the test type id, a linked reference, the
 * configuration as JSON text, the operator and user, and when it was created. JsonConteudo is kept
 * as a raw string, so any parsing is left to the code that reads it.
 */
using System;

namespace cloud.zalvivik.comuns.TO
{
	public class CfgTesteHardwareTO
	{
        #region Variaveis Locais

        int _Id;
        int _IdTipoTeste;
        string _ReferenciaVinculada;
        string _JsonConteudo;
        string _Operador;
        string _Usuario;
        DateTime _DataCriacao;
        string _DataFormatada;

        #endregion Variaveis Locais

        #region Construtores
        #endregion Construtores

        #region Propriedades

        public int Id
        {
            get { return _Id; }
            set { _Id = value; }
        }

        public int IdTipoTeste
        {
            get { return _IdTipoTeste; }
            set { _IdTipoTeste = value; }
        }

        public string ReferenciaVinculada
        {
            get { return _ReferenciaVinculada; }
            set { _ReferenciaVinculada = value; }
        }

        public string JsonConteudo
        {
            get { return _JsonConteudo; }
            set { _JsonConteudo = value; }
        }

        public string Operador
        {
            get { return _Operador; }
            set { _Operador = value; }
        }

        public string Usuario
        {
            get { return _Usuario; }
            set { _Usuario = value; }
        }

        public DateTime DataCriacao
        {
            get { return _DataCriacao; }
            set { _DataCriacao = value; }
        }

        /// <summary>
        /// DataFormatada is a separate string, not derived from DataCriacao, so the two can differ
        /// unless both are set together.
        /// </summary>
        public string DataFormatada
        {
            get { return _DataFormatada; }
            set { _DataFormatada = value; }
        }

        #endregion Propriedades
    }
}
