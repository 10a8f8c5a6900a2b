using cloud.zalvivik.comuns.Enums;

namespace cloud.zalvivik.LMP.Shared.TO
{
    /// <summary>
    /// One feature entry with its free-use and paid-use flags and the policy it is tied to.
    /// </summary>
    public class FuncionalidadeLicenciamento
    {
        private EnumFuncionalidades _TipoFuncionalidade;
        /// <summary>
        /// Both flags start false, so a missing JSON field counts as not free and not tied to the
        /// subscription.
        /// </summary>
        private bool _DisponivelGratis = false;
        private bool _AtivaParaAssinatura = false;
        private string _PoliticaAssociada;

        /// <summary>
        /// An enum value that is not defined still deserializes as a number, so range checks are up
        /// to the reader.
        /// </summary>
        public EnumFuncionalidades TipoFuncionalidade
        {
            get
            {
                return _TipoFuncionalidade;
            }

            set
            {
                _TipoFuncionalidade = value;
            }
        }


        /// <summary>
        /// Indica que a funcionalidade está disponivel para uso sem pagar licença. 
        /// Apenas a primeira funcionalidade do tipo será efetiva.
        /// Se estiver marcado nos serviços da nuvem é usado
        /// Se não estiver marcado nos serviços da nuvem é usado os configurados localmente no servidor.
        /// </summary>
        public bool DisponivelGratis
        {
            get
            {
                return _DisponivelGratis;
            }

            set
            {
                _DisponivelGratis = value;
            }
        }

        /// <summary>
        /// Indica que a funcionalidade depende do pagamento da licença.
        /// </summary>
        public bool AtivaParaAssinatura
        {
            get
            {
                return _AtivaParaAssinatura;
            }

            set
            {
                _AtivaParaAssinatura = value;
            }
        }
        
        /// <summary>
        /// Id retornado pela API da controleAcesso do prix
        /// </summary>
        public string PoliticaAssociada
        {
            // Kept as the string received, with no format check here.
            get
            {
                return _PoliticaAssociada;
            }
            set
            {
                _PoliticaAssociada = value;
            }
        }
    }
}
