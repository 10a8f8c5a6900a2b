using System;
using cloud.zalvivik.comuns.portable.ViewModels;

namespace cloud.zalvivik.comuns.portable.Implementation
{
    /// <summary>
    /// Classe para retornar dados das API's do ZALVIVIK Cloud.
    /// </summary>
    public class DadosRetornoAPI 
    {
        
        /// <summary>
        /// The string and object results are separate and not kept in sync.
        /// </summary>
        private string _RetornoString;
        
        private object _RetornoObj;
        
        private Exception _Erro; 
        
        private string _MsgErro;

        private Boolean _Sucesso;

        private int _IdAssinatura;

        /// <summary>
        /// Set on construction; the constructor sets it again right after, so timing starts when
        /// the constructor body runs.
        /// </summary>
        private DateTime _DataHoraUTCInicio = DateTime.UtcNow;

        /// <summary>
        /// Also starts at creation, so before RegistraDataHoraFim the elapsed time is close to
        /// zero.
        /// </summary>
        private DateTime _DataHoraUTCFim = DateTime.UtcNow;

        private int _TotalMilissecondsProcessamentoAPI;

        /// <summary>
        /// A new instance reports Sucesso false and IdAssinatura 0 until they are set.
        /// </summary>
        public DadosRetornoAPI()
        {
            DataHoraUTCInicio = DateTime.UtcNow;
        }

        /// <summary>
        /// RetornoString: retorno da string de JSON
        /// </summary>
        public string RetornoString
        {
            get
            {
                return this._RetornoString;
            }
            set
            {
                this._RetornoString = value;
            }
        }

        /// <summary>
        /// RetornoObj: retorno do objeto DTO
        /// </summary>
        public object RetornoObj
        {
            get
            {
                return this._RetornoObj;
            }
            set
            {
                this._RetornoObj = value;
            }
        }

        /// <summary>
        /// Erro: retorna o objeto Exception
        /// </summary>
        public Exception Erro
        {
            get
            {
                return this._Erro;
            }
            set
            {
                this._Erro = value;
            }
        }

        /// <summary>
        /// MsgErro: Mensagem de erro do método do tipo CatchBase
        /// </summary>
        public string MsgErro
        {
            get
            {
                return this._MsgErro;
            }
            set
            {
                this._MsgErro = value;
            }
        }

        /// <summary>
        /// Sucesso: Se true, deu tudo certo. Se falso dca uma olhada na propriedadd MsErro
        /// </summary>
        public Boolean Sucesso
        {
            get
            {
                return this._Sucesso;
            }
            set
            {
                this._Sucesso = value;
            }
        }


        /// <summary>
        /// IdAssinatura: IdAssinatura do registro retornado pela API
        /// </summary>
        public int IdAssinatura
        {
            get
            {
                return this._IdAssinatura;
            }
            set
            {
                this._IdAssinatura = value;
            }
        }

        /// <summary>
        /// DataHoraUTCInicio: DataHoraUTC que inicio o processamento da solicitação na API
        /// </summary>
        public DateTime DataHoraUTCInicio
        {
            get
            { 
                return _DataHoraUTCInicio;
            }
            set
            {
                _DataHoraUTCInicio = value;
            }
        }

        /// <summary>
        /// DataHoraUTCFim: DataHoraUTC que terminou o processamento da solicitação na API.
        /// Na classe DadosRetornoAPI você pode utilizar o método RegistraDataHoraFim() para atualizar esta propriedade de acordo com a hora atual.
        /// </summary>
        public DateTime DataHoraUTCFim
        {
            get
            {
                return _DataHoraUTCFim;
            }
            set
            {
                _DataHoraUTCFim = value;
            }
        }

        /// <summary>
        /// TotalMilissecondsProcessamentoAPI: Total de Milissegundos que a API levou para processar.
        /// Na classe DadosRetornoAPI você pode utilizar o método RegistraDataHoraFim() para atualizar esta propriedade de acordo com a hora atual.
        /// </summary>
        public int TotalMilissecondsProcessamentoAPI
        {
            get
            {
                return _TotalMilissecondsProcessamentoAPI;
            }
            set
            {
                _TotalMilissecondsProcessamentoAPI = value;
            }
        }

        /// <summary>
        /// Must be called after processing; calling it again moves the end time forward and
        /// recomputes the total.
        /// </summary>
        public void RegistraDataHoraFim()
        {
            DataHoraUTCFim = DateTime.UtcNow;
            // The cast truncates the fraction, so 1234.9 ms is stored as 1234; if
            // DataHoraUTCInicio is changed to a later value, the result is negative.
            TotalMilissecondsProcessamentoAPI = (int)DataHoraUTCFim.Subtract(DataHoraUTCInicio).TotalMilliseconds;
        }
    }
}
