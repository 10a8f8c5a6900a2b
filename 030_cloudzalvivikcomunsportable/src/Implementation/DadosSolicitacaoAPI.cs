using System;
using cloud.zalvivik.comuns.portable.ViewModels;

namespace cloud.zalvivik.comuns.portable.Implementation
{
    /// <summary>
    /// Classe para conter dados da solicitação para as API's do Zalvivik Cloud.
    /// </summary>
    public class DadosSolicitacaoAPI : BaseVM
    {
        
        private string _Id;
        
        private string _Parametros;

        /// <summary>
        /// The base constructor of BaseVM runs first; nothing is set here.
        /// </summary>
        public DadosSolicitacaoAPI()
        {
        }

        /// <summary>
        /// Id: Código Guid de compromisso com o dominio, a chave e a assinatura (autenticação dos dados passados).
        /// </summary>
        public string Id
        {
            get
            {
                return this._Id;
            }
            set
            {
                this._Id = value;
            }
        }

        /// <summary>
        /// Parametros: Parametro da api informado em string JSON.
        /// </summary>
        public string Parametros
        {
            get
            {
                return this._Parametros;
            }
            set
            {
                this._Parametros = value;
            }
        }
    }
}
