using System;
using System.Collections.Generic;
using Alnolor.MGV7.Comuns.TOs;

namespace Alnolor.MGV7.Comuns.InterfaceNegocio
{
    /// <summary>
    /// Negocio para preços futuros
    /// </summary>
    public interface IPrecoFuturoNegocio : IAbstractNegocio, INegocio, ICadastro, IAcessoBanco, IDisposable
    {
        #region Propriedades

        /// <summary>
        /// Obtem ou define entidade de preco futuro
        /// </summary>
        PrecoFuturoTO Entidade { get; set; }
        #endregion

        #region Metodos

        /// <summary>
        /// Retorna a lista que foi armazena na ultima execução do SelecionaDicionarioTOs
        /// </summary>
        /// <returns>IDictionary<string,AbstractTO></returns>
        IDictionary<string, PrecoFuturoTO> SelecionaDicionarioTOs();

        /// <summary>
        /// Seleciona o preco futuro por data
        /// </summary>
        /// <param name="data">Data a ser filtrada</param>
        /// <returns>Coleção com os preços escolhidos</returns>
        List<AbstractTO> SelecionaPrecoPorData(DateTime data);
        /// <summary>
        /// Exclui os preços menor do que a data especificada
        /// </summary>
        /// <param name="data">Data a ser utilizada como parâmetro</param>
        void ExcluiPrecoAntigos(DateTime data);
        /// <summary>
        /// Atualiza os preços futuros
        /// </summary>
        /// <param name="precoComCentavos">Preço com 2 casas decimais</param>
        void AtualizaPrecos(bool precoComCentavos);

        #endregion
    }
}
