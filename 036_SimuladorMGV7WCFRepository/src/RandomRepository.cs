using System;
using System.Collections.Generic;

namespace Simulador.MGV7.WCF.Repository
{
    /// <summary>
    /// Base dos repositorios do simulador: gera QuantidadeDeArquivos registros aleatorios de T.
    /// </summary>
    internal abstract class RandomRepository<T>
    {
        /// <summary>
        /// Fonte aleatoria compartilhada pelos registros gerados.
        /// </summary>
        protected readonly Random _generator = new Random();

        /// <summary>
        /// Quantidade de registros que ObtemTodos gera.
        /// </summary>
        public int QuantidadeDeArquivos { get; set; }

        /// <summary>
        /// Gera os registros.
        /// </summary>
        public abstract IEnumerable<T> ObtemTodos();
    }
}
