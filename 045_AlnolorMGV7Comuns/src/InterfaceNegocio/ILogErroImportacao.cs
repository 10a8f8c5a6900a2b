using System.Collections;
using Alnolor.MGV7.Comuns.Exceptions;
using Alnolor.MGV7.Comuns.TOs;

namespace Alnolor.MGV7.Comuns.InterfaceNegocio
{
    /// <summary>
    /// Esta interface serve para obrigar e padronizar a criação de log de erro
    /// dos objetos que estão envolvidos em algum tipo de importação
    /// </summary>
    public interface ILogErroImportacao
    {
        #region Propriedades
    
        /// <summary>
        /// Obtém ou define o camiho + nome do arquivo originado do processo de importacao
        /// </summary>
        string NomeArquivoLogImportacao { get; set; }

   
        /// <summary>
        /// Obtém ou define o número da unidade de negócio.
        /// </summary>
        int NumeroUnidadeNegocio { get; set; }

        /// <summary>
        /// Tells whether any error has been logged.
        /// </summary>
        bool ExisteErro { get; }

        /// <summary>
        /// Errors from web-service imports, kept in a Hashtable.
        /// </summary>
        Hashtable ListaErrosImpWS { get; set; }

        #endregion
    
        /// <summary>
        /// Grava o log da aplicação com base no arquivo de mensagens do sistema(Escopo da importação).
        /// </summary>
        /// <param name="tagMensagem">tag da mensagem no arquivo de xml de mensagens</param>
        void GravaLogErro(string tagMensagem);

        /// <summary>
        /// Grava o log da aplicação com base no arquivo de mensagens do sistema e passando outras informações auxiliares(Escopo da importação).
        /// </summary>
        /// <param name="tagMensagem">tag da mensagem no arquivo de xml de mensagens</param>
        void GravaLogErro(string tagMensagem, params string[] infoAuxiliar);

        /// <summary>
        /// Grava o log da aplicação com base no arquivo de mensagens do sistema e número da mensagem passando outras informações auxiliares(Escopo da importação).
        /// </summary>
        /// <param name="tagMensagem">tag da mensagem no arquivo de xml de mensagens</param>
        void GravaLogErro(string tagMensagem, int tagInfoMensagem, bool importado, params string[] infoAuxiliar);




        /// <summary>
        /// Writes the given text as it is, without looking up a message tag.
        /// </summary>
        void GravaLogErroMensagem(string mensagem);

        /// <summary>
        /// Lança o erro pra ser tratado pelo processo de importacao
        /// </summary>
        void LancaErro();

        /// <summary>
        /// Obém o erro para ser tratado pelo processo de importacao
        /// </summary>
        LogArquivoException RetornaErro();
        
        /// <summary>
        /// Records a log entry built from the given log information.
        /// </summary>
        void RegistraLog(InformacoesLog infoLog);
    }
}
