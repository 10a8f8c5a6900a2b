/*
 * Wraps the import of a scale load file for the business unit; the persistence members required by
 * the base class and interface (ObtemParametros, AtualizaDados, LimpaCampos, Exibe) all throw
 * NotSupportedException, so only Importa is usable.
 */
using System;
using System.Data;
using Alnolor.MGV6.Negocio.Importacao;
using System.IO;
using Alnolor.MGV6.Comuns.Utils;
using Alnolor.Componentes;
using Alnolor.MGV6.Comuns.Enums;
using System.Data.SqlClient;

namespace Alnolor.MGV6.Negocio.Persistencia
{
    public class CargaBalancaNegocio : AbstractNegocio, IInformacoesEntidade
    {
        #region Métodos de inicialização

        /// <summary>
        /// Shared by both constructors and has no body.
        /// </summary>
        private void ConstroiClasse()
        {

        }

        public CargaBalancaNegocio()
        {
            ConstroiClasse();
        }

        public CargaBalancaNegocio(int unidadeNegocio)
            : base(unidadeNegocio)
        {
            ConstroiClasse();
        }

        #endregion

        #region Métodos Empresa

        #region Métodos de persistência
        #region Métodos obrigatórios EBS
        protected override SqlParameter[] ObtemParametros()
        {
            throw new NotSupportedException();
        }

        #endregion

        #endregion

        #region Utils
        public override void AtualizaDados(DataSet dados)
        {
            throw new NotSupportedException();
        }

        public override void LimpaCampos()
        {
            throw new NotSupportedException();
        }
        #endregion

        #endregion

        /// <summary>
        /// Importa a carga da Balança
        /// </summary>
        /// <param name="stream">Stream do arquivo a ser importado</param>
        /// <param name="qtdeLinhas">Quantidade de linhas do arquivo, pra controlar a barra de progresso</param>
        public void Importa(StreamReader stream, int qtdeLinhas, EstadoImportacaoNegocio estadoImportacaoNegocio)
        {
            // The import is delegated to ImportacaoCargaBalanca with the load-file layout and this
            // business unit; qtdeLinhas is forwarded unchanged and the state object is attached
            // before Importa runs.
            ImportacaoCargaBalanca impCarga = new ImportacaoCargaBalanca(new LayoutArquivoCargaBalanca(), this.NumeroUnidadeNegocio);
            // BarraProgresso.exibindoBarraProgresso is a static flag and is not restored
            // afterwards, so it stays false for other code after this call.
            BarraProgresso.exibindoBarraProgresso = false;
            impCarga.EstadoImportNegocio = estadoImportacaoNegocio;
            impCarga.Importa(stream,qtdeLinhas);
        }

        public string Exibe(string codigo)
        {
            throw new NotSupportedException();
        }
    }
}
