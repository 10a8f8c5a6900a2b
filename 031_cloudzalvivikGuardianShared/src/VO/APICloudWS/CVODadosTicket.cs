/*
 * Extends CVODados with one DataMember-marked CVOPreCadastro reference; the property keeps the
 * object reference it is given and stays null until set.
 */
using cloud.zalvivik.Guardian.Shared.VO.APICloudWS.VOsBase;
using System.Runtime.Serialization;

namespace cloud.zalvivik.Guardian.Shared.VO.APICloudWS
{
    public class CVODadosTicket : CVODados
    {
        #region [ Atributos ]

        private CVOPreCadastro _vOPreCadastro;

        #endregion

        #region [ Construtores ]

        public CVODadosTicket()
        {
        }

        #endregion

        #region [ Propriedades ]

        [DataMember]
        public CVOPreCadastro VOPreCadastro
        {
            set { _vOPreCadastro = value; }
            get { return _vOPreCadastro; }
        }

        #endregion
    }
}
