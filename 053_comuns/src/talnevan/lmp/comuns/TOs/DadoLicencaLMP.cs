/*
 * Plain carrier for one licence's data as strings: identifier, key, current licences, user email,
 * connection string, subscription identifier, product description and integration settings, plus a
 * flag for a manual backup request. Every string stays null until a caller sets it, and no setter
 * validates or converts what it stores.
 */
namespace talnevan.lmp.comuns.TOs
{
    public class DadoLicencaLMP
    {
        private string id;

        public string Id
        {
            get { return id; }
            set { id = value; }
        }

        private string chave;

        public string Chave
        {
            get { return chave; }
            set { chave = value; }
        }

        /// <summary>
        /// Held as text rather than a number; this class fixes no format for it.
        /// </summary>
        private string licencasAtuais;

        public string LicencasAtuais
        {
            get { return licencasAtuais; }
            set { licencasAtuais = value; }
        }

        private string emailUsuario;
        public string EmailUsuario
        {
            get { return emailUsuario; }
            set { emailUsuario = value; }
        }

        private string stringConexao;

        public string StringConexao
        {
            get { return stringConexao; }
            set { stringConexao = value; }
        }

        private string idAssinatura;

        public string IdAssinatura
        {
            get { return idAssinatura; }
            set { idAssinatura = value; }
        }

        private string produtoDescricao;

        public string ProdutoDescricao
        {
            get { return produtoDescricao; }
            set { produtoDescricao = value; }
        }

        private string configuracaoIntegracao;

        public string ConfiguracaoIntegracao
        {
            get { return configuracaoIntegracao; }
            set { configuracaoIntegracao = value; }
        }

        /// <summary>
        /// Starts false, so a new instance asks for no manual backup until a caller sets it.
        /// </summary>
        private bool pedidoBackupManual = false;

        public bool PedidoBackupManual
        {
            get { return pedidoBackupManual; }
            set { pedidoBackupManual = value; }
        }
    }
}
