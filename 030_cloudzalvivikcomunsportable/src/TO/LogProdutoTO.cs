/*
 * Holds one product log row in which each numeric code (Assinatura, Produto, Categoria) travels
 * with its own description string, alongside free text, a user and a sequence number. It only
 * stores values. No member derives one value from another or checks that a code matches its
 * description.
 */
namespace cloud.zalvivik.comuns.portable.TO
{
    public class LogProdutoTO
    {
        private int _assinatura;

        public int Assinatura
        {
            get { return _assinatura; }
            set { _assinatura = value; }
        }

        private string _assinaturaDescricao;

        public string AssinaturaDescricao
        {
            get { return _assinaturaDescricao; }
            set { _assinaturaDescricao = value; }
        }

        private int _produto;

        public int Produto
        {
            get { return _produto; }
            set { _produto = value; }
        }

        private int _categoria;

        public int Categoria
        {
            get { return _categoria; }
            set { _categoria = value; }
        }

        private string _categoriaDescricao;

        public string CategoriaDescricao
        {
            get { return _categoriaDescricao; }
            set { _categoriaDescricao = value; }
        }

        private string _produtoDescricao;

        public string ProdutoDescricao
        {
            get { return _produtoDescricao; }
            set { _produtoDescricao = value; }
        }

        /// <summary>
        /// Usuario is text here, unlike the nullable int Usuario in LogIndustriaTO, so the two log
        /// types cannot share a user value without conversion.
        /// </summary>
        private string _usuario;

        public string Usuario
        {
            get { return _usuario; }
            set { _usuario = value; }
        }

        private string _info;

        public string Info
        {
            get { return _info; }
            set { _info = value; }
        }

        /// <summary>
        /// Data is a string, not a DateTime, so whatever format the producer wrote is kept
        /// verbatim. No date parsing or validation happens here.
        /// </summary>
        private string _data;

        public string Data
        {
            get { return _data; }
            set { _data = value; }
        }

        private int _sequencialLog;

        public int SequencialLog
        {
            get { return _sequencialLog; }
            set { _sequencialLog = value; }
        }
    }
}
