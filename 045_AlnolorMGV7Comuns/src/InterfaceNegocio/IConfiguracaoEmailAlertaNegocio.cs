/*
 * Declares the business contract for e-mail alert configuration. It holds the current record,
 * loads values from a DataRow and looks records up by communication type.
 */
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.TOs;
using System.Data;

namespace Alnolor.MGV7.Comuns.InterfaceNegocio
{
    public interface IConfiguracaoEmailAlertaNegocio : IAbstractNegocio, INegocio, ICadastro, IAcessoBanco, System.IDisposable
    {
        EmailAlertaTO Entidade { get; set; }

        /// <summary>
        /// A settable flag whose name refers to inserting the identity column.
        /// </summary>
        bool InsertCampoIdentity { get; set; }

        void CarregaValoresDataRow(DataRow drAtual);
        
        /// <summary>
        /// The nullable return leaves room for a communication type with no e-mail code.
        /// </summary>
        int? SelecionaCodigoEmailPorTipoComunicao(EnumTipoEmailComunicao tipoComunicao);

        DataSet SelecionaPorTipoDeComunicacao(EnumTipoEmailComunicao tipoComunicao);
    }
}
