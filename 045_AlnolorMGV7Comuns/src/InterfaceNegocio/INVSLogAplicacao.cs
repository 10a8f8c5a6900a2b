using System;
using System.Data;
using Alnolor.Componentes.Logger;

namespace Alnolor.MGV7.Comuns.InterfaceNegocio
{
    /// <summary>
    /// Contract for the application log. Unlike most contracts here, it does not inherit
    /// IAbstractNegocio or INegocio.
    /// </summary>
    public interface INVSLogAplicacao : ICadastro, IAcessoBanco, IDisposable
    {
        #region Propriedades

        /// <summary>
        /// Holds the current log record as a logger entity rather than as a transfer object.
        /// </summary>
        LogAplicacaoEntidade Entidade { get; set; }
        #endregion

        #region Metodos

        /// <summary>
        /// Obtem um registro do log de aplicaçăo cujo o código seja igual ao código passado como parâmetro 
        /// </summary>
        /// <param name="CodigoLog">Código do Log</param>
        LogAplicacaoEntidade ConsultaLog(int CodigoLog);

        /// <summary>
        /// Obtem um Log da aplicacao
        /// </summary>
        LogAplicacaoEntidade GetData(DataRow linha);

        /// <summary>
        /// Obtem uma tabela com os registros do log de aplicaçăo cujo campo de mensagem contenha o texto especificado no filtro 
        /// </summary>
        /// <param name="Filtro">Texto que deve ser encontrado no campo megagem</param>
        /// <param name="qtdeMaximaRegistros">Quantidade de Registros que serăo exibidos</param>
        DataTable ListaLogAplicacao(string Filtro, int qtdeMaximaRegistros);

        /// <summary>
        /// Obtem uma tabela com os registros de log da aplicaçăo cujo campo de mensagem contenha os dados passados como parâmetro
        /// </summary>
        /// <param name="qtdeMaximaRegistros"> Quantidade máxima de registros que será retornado</param>
        /// <param name="filtraData"> Será feito filtragem de data? defina true ou false </param>
        /// <param name="datainicio"> Obrigatório se "filtraData" = true, define a data incial da filtragem</param>
        /// <param name="datafim"> Obrigatório se "filtraData" = true, define a data final da filtragem</param>
        DataTable ListaLogAplicacao(string Filtro, int qtdeMaximaRegistros, bool filtraData, DateTime datainicio, DateTime datafim);

        /// <summary>
        /// Validaçăo para "exibir dica do dia" ao abrir o MGV (Verifica se existe um log de um determinado dia e qual é esse id do log)
        /// </summary>
        DataTable PossuiLogParaExibicao(DateTime data);

        #endregion
    }
}
