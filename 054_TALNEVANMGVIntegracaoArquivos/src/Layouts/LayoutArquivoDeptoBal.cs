using cloud.zalvivik.MGV.Shared;
using cloud.zalvivik.MGV.Shared.TO;
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using TALNEVAN.MGV.Integracao.Arquivos.Exceptions;
using TALNEVAN.MGV.Integracao.Arquivos.Interfaces;
using TALNEVAN.MGV.Integracao.Arquivos.Log;

namespace TALNEVAN.MGV.Integracao.Arquivos.Layouts
{
    /// <summary>
    /// Export-only layout that links a scale to its main department and to any other departments
    /// associated with it.
    /// </summary>
    public class LayoutArquivoDeptoBal : ILayoutArquivo
    {
        #region Atributos

        LogErroImportacao FLogErro;

        #endregion

        #region Propriedades

        public LogErroImportacao LogErro
        {
            get { return FLogErro; }
            set { FLogErro = value; }
        }

        private IDictionary<string, AbstractTO> ListaDeBalancas = null;

        private IDictionary<string, AbstractTO> ListaDeDepartamentos = null;

        #endregion

        #region Métodos

        /// <summary>
        /// Reading this layout is not supported, so this always returns null.
        /// </summary>
        public AbstractTO LeLinha(string linha, int unidadeNegocio)
        {
            return null;
        }

        /// <summary>
        /// The line is the scale code and the main department, two digits each, followed by two
        /// digits for every other associated department. For example, scale 3, main department 7
        /// and associated departments 7 and 12 give "030712".
        /// </summary>
        public void EscreveLinha(AbstractTO TOParaTransformar, StreamWriter arquivoExportacao)
        {
            StringBuilder linhaArquivo = new StringBuilder();
            BalancaTO balanca = (BalancaTO)TOParaTransformar;

            //  Código de Balança
            string codigo = Convert.ToInt32(balanca.Codigo).ToString("00");

            //  Código do Departamento associado
            string codDepto = balanca.DepartamentoId.ToString("00");

            linhaArquivo.Append(codigo);
            linhaArquivo.Append(codDepto);

            /// Obtém a lista de associação de departamentos (produtos individuais)
            /// para a balança atual. Esses serão exportados depois do departamento
            /// principal.
            /// Caso não existam outros produtos individuais associados à balança
            /// a leitura dos departamentos avulsos será pulada.
            foreach (var l in balanca.ListaDeptosAssociados)
            {
                // The main department is already written after the scale code, so it is skipped
                // here to keep it from appearing twice.
                if (l.CodigoDepto != balanca.DepartamentoId)
                {
                    codDepto = l.CodigoDepto.ToString("00");
                    linhaArquivo.Append(codDepto);
                }
            }

            arquivoExportacao.WriteLine(linhaArquivo.ToString());
        }

        #endregion
    }
}
