using System.Collections.Generic;
using System.Data;
using Alnolor.MGV7.Comuns.TOs;

namespace Alnolor.MGV7.Comuns.InterfaceNegocio
{
    /// <summary>
    /// Departments tied to a communication setting.
    /// </summary>
    public interface IConfComunicacaoDeptoNegocio : IAbstractNegocio, INegocio, ICadastro, IAcessoBanco, System.IDisposable
    {
        int CodComunicacao { get; set; }

        int CodDepartamento { get; set; }

        void ExcluirPorCodigoConfComunicacao(ConfiguracaoComunicacaoTO configuracaoComunicacaoTO);

        /// <summary>
        /// When a DataSet is passed, the department codes come from it, as with the scale variant.
        /// </summary>
        List<int> ConsultaCodigosDepartamentos(int codigoConfComunicacao, DataSet dsDadosCfg = null);

        /// <summary>
        /// Exporta para o arquivo de configuração de comunicação de acordo com as entidades presentes
        /// no dataset recebido por parâmetro.
        /// </summary>
        /// <param name="ds">Dataset de configuração de comunicação</param>
        void ExportaCfgAgendamento(DataSet ds);
    }
}
