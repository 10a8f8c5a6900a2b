/*
 * Carries one log entry as settable properties: a 64-bit Id, numeric category and subscription,
 * text info, details and exception, a timestamp, and translation settings. Nothing here computes
 * or checks values. TraduzirLog, ParametrosTraducao and TagTraducao are only stored side by side,
 * and no code in this class links them.
 */
using System;

namespace cloud.zalvivik.comuns.portable.TO
{
    public class LogIndustriaTO
    {
        private Int64 _id;

        public Int64 Id
        {
            get { return _id; }
            set { _id = value; }
        }

        private int _categoria;

        public int Categoria
        {
            get { return _categoria; }
            set { _categoria = value; }
        }

        private string _info;

        public string Info
        {
            get { return _info; }
            set { _info = value; }
        }

        private string _detalhes;

        public string Detalhes
        {
            get { return _detalhes; }
            set { _detalhes = value; }
        }

        /// <summary>
        /// Usuario is Nullable&lt;int&gt;, so an entry with no user keeps null, which is distinct
        /// from user 0. Assinatura below is a plain int by contrast and reads 0 when unset.
        /// </summary>
        private Nullable<int> _usuario;

        public Nullable<int> Usuario
        {
            get { return _usuario; }
            set { _usuario = value; }
        }

        private int _assinatura;

        public int Assinatura
        {
            get { return _assinatura; }
            set { _assinatura = value; }
        }

        private string _versaoAPP;

        public string VersaoAPP
        {
            get { return _versaoAPP; }
            set { _versaoAPP = value; }
        }

        private string _modulo;

        public string Modulo
        {
            get { return _modulo; }
            set { _modulo = value; }
        }

        /// <summary>
        /// CodigoCadastro is nullable for the same reason: HasValue is false when no code was
        /// given, and reading .Value then throws InvalidOperationException.
        /// </summary>
        private Nullable<Int64> _codigoCadastro;

        public Nullable<Int64> CodigoCadastro
        {
            get { return _codigoCadastro; }
            set { _codigoCadastro = value; }
        }

        private string _exception;

        public string Exception
        {
            get { return _exception; }
            set { _exception = value; }
        }

        /// <summary>
        /// Data is non-nullable, so an entry built without it carries DateTime.MinValue as its
        /// timestamp.
        /// </summary>
        private DateTime _data;

        public DateTime Data
        {
            get { return _data; }
            set { _data = value; }
        }

        private bool _traduzirLog;

        public bool TraduzirLog
        {
            get { return _traduzirLog; }
            set { _traduzirLog = value; }
        }

        /// <summary>
        /// The array reference is stored and returned as is. A caller that changes its elements
        /// after setting also changes what this entry holds. It is null until assigned.
        /// </summary>
        private string[] _parametrosTraducao;

        public string[] ParametrosTraducao
        {
            get { return _parametrosTraducao; }
            set { _parametrosTraducao = value; }
        }

        private int _tagTraducao;

        /// <summary>
        /// Usado em logs que tem um ID no banco de dados, e será usado como Tag para identificar qual texto traduzido irá aparecer no sistema Interface Gateway.
        /// </summary>
        public int TagTraducao
        {
            get { return _tagTraducao; }
            set { _tagTraducao = value; }
        }
    }
}
