using System;
using System.Collections.Generic;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.TOs;

namespace Alnolor.MGV7.Comuns.InterfaceNegocio
{
    /// <summary>
    /// Contract for operators, covering password checks, deletion and export.
    /// </summary>
    public interface IOperadorNegocio : IAbstractNegocio, INegocio, ICadastro, IAcessoBanco, IDisposable
    {
        #region Propriedades

        /// <summary>
        /// Current operator that single-record operations act on.
        /// </summary>
        OperadorTO Entidade { get; set; }

        #endregion

        #region Metodos

        /// <summary>
        /// Returns an operator filled with default values.
        /// </summary>
        OperadorTO ValorPadrao();

        /// <summary>
        /// Retorna o código para o próóximo operador.
        /// </summary>
        int ProximoOperadorParaCadastro();

        /// <summary>
        /// Retorna a lista que foi armazena na ultima execução do SelecionaDicionarioTOs
        /// </summary>
        /// <returns>IDictionary<string,AbstractTO></returns>

        IDictionary<string, AbstractTO> SelecionaDicionarioTOs();

        /// <summary>
        /// Valida a senha
        /// </summary>
        /// <param name="senha">Senha</param>
        bool ValidaSenha(string senha, string confirmacao);

        /// <summary>
        /// Apaga o operador setado na instancia do objeto
        /// </summary>
        /// <param name="excluiTransacoes">Atibuto que configura se parte da exclusão será apagar a tabela de transações do operador que se deseja apagar.</param>
        bool Exclui(bool excluiTransacoes);

        /// <summary>
        /// Metodo que verifica a existencia de algum operador com o hashcode passado
        /// </summary>
        /// <param name="operador">String contendo hashCode</param>
        bool ConsultaOperadorExiste(string operador, out int QtdOperadores);

        /// <summary>
        /// Metodo que apaga todos os operadores do sistema.
        /// </summary>
        /// <param name="ApagaTransacoesOperador">Atributo que configura se parte da exclusão será apagar a tabela de transações do operador que se deseja apagar.</param>
        void ExcluiTodosOperadores(bool ApagaTransacoesOperador);

        /// <summary>
        /// Atualiza com o se fosse nulo.
        /// </summary>
        void LimpaBalancasOperadores();

        /// <summary>
        /// Preenche a senha padrão em todos os operadores mesmo que pré datados.
        /// </summary>
        void PreencheSenhaPadraoNosOperadores();

        /// <summary>
        /// Exporta os operadores gravando-os em arquivo TXT.
        /// </summary>
        void ExportaOperadores(ExportaArquivoTO exportaArquivoTO, EnumTipoExportacao tipoExportacao);
        /// <summary>
        /// Overload that exports only the given items. The other overload takes no item list.
        /// </summary>
        void ExportaOperadores(List<AbstractTO> itensParaExportar, ExportaArquivoTO exportaArquivoTO, EnumTipoExportacao tipoExportacao);
        #endregion
    }
}
