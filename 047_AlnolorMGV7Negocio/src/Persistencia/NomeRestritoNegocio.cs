/*
 * Keeps restricted names in tbNomeRestrito, each tied to a user security policy through
 * PSU_CODIGO, using the same AbstractNegocio pattern: Inicializa sets the table and key,
 * ObtemParametros maps Entidade to four parameters, and MontaTO maps rows back. Importa(string[])
 * parses text lines through LayoutArquivoNomeRestrito and drops repeated names case-insensitively.
 * Exporta writes objects back out through the same layout, and Importa(DataRow) saves one row
 * through Novo and Salva.
 */
using System;
using System.IO;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using Alnolor.Componentes;
using Alnolor.Componentes.Logger;
using Alnolor.MGV7.Comuns;
using static Alnolor.MGV7.Comuns.BD_SQL.Tabela;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.Exceptions;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Negocio.Importacao;
using System.Linq;

namespace Alnolor.MGV7.Negocio.Persistencia
{
    public class NomeRestritoNegocio : AbstractNegocio
    {
        public NomeRestritoTO Entidade { get; set; }

        public NomeRestritoNegocio() { Inicializa(); }
        public NomeRestritoNegocio(int numeroUnidade)
            : base(numeroUnidade) { Inicializa(); }

        private void Inicializa()
        {
            UtilizaConexaoMatriz = InformacoesMGV.ModoCentral || InformacoesMGV.ModoCentralLoja;           
            SQLObj = new tbNomeRestrito();
            Tabela = SQLObj.Nome;
            Chave = "NRE_CODIGO";
            Entidade = new NomeRestritoTO();
        }
        protected override SqlParameter[] ObtemParametros()
        {
            var parametros = new SqlParameter[4];
            parametros[0] = new SqlParameter(TabelaBase.GetParametro("NRE_CODIGO"), Entidade.Codigo);
            parametros[1] = new SqlParameter(TabelaBase.GetParametro("NRE_NOME"), Entidade.Nome);
            parametros[2] = new SqlParameter(TabelaBase.GetParametro("NRE_DATA"), Entidade.Data);
            parametros[3] = new SqlParameter(TabelaBase.GetParametro("PSU_CODIGO"), Entidade.CodigoDaPoliticaDeSegurancaDoUsuario);
            return parametros;
        }
        /// <summary>
        /// Only the first row of the first table is mapped; with no rows the fields are cleared
        /// instead, and the data-updated event fires in both cases.
        /// </summary>
        public override void AtualizaDados(DataSet dados)
        {
            if (dados.Tables[0].Rows.Count > 0)
            {
                DataRow row = dados.Tables[0].Rows[0];
                Codigo = row["NRE_CODIGO"].ToString();
                Entidade = MontaTO(row);
            }
            else
                LimpaCampos();
            ChamaEventoDadoAtualizado();
        }
        public override List<AbstractTO> SelecionaTOs()
        {
            List<AbstractTO> ret = new List<AbstractTO>();
            DataSet dados = ListaRegistros(Tabela, "1 = 1", false);
            if (dados.Tables.Count > 0)
            {
                foreach (DataRow row in dados.Tables[0].Rows)
                    ret.Add(MontaTO(row));
            }
            return ret;
        }
        /// <summary>
        /// PSU_CODIGO is read as a string here, even though
        /// SelecionaTOsPorPoliticaDeSegurancaDoUsuario filters by an int code.
        /// </summary>
        private NomeRestritoTO MontaTO(DataRow linha)
        {
            var nomeRestritoTO = new NomeRestritoTO();
            nomeRestritoTO.Codigo = Metodos.DBNullAsString(linha["NRE_CODIGO"]);
            nomeRestritoTO.Nome = Metodos.DBNullAsString(linha["NRE_NOME"]);
            nomeRestritoTO.Data = Metodos.DBNullAsDateTime(linha["NRE_DATA"]);
            nomeRestritoTO.CodigoDaPoliticaDeSegurancaDoUsuario = Metodos.DBNullAsString(linha["PSU_CODIGO"]);
            return nomeRestritoTO;
        }
        /// <summary>
        /// Clears the current instance in place and sets the date to today, not to an empty value.
        /// </summary>
        public override void LimpaCampos()
        {            
            Entidade.Codigo = string.Empty;
            Entidade.Nome = string.Empty;
            Entidade.Data = DateTime.Today;
            Entidade.CodigoDaPoliticaDeSegurancaDoUsuario = string.Empty;
        }

        public IEnumerable<AbstractTO> SelecionaTOsPorPoliticaDeSegurancaDoUsuario(int codigo)
        {
            List<AbstractTO> ret = new List<AbstractTO>();
            // With codigo 7 the filter is "PSU_CODIGO = 7"; it is unquoted because the argument is
            // numeric.
            string filtro =string.Format("{0} = {1}", "PSU_CODIGO", codigo); 
            DataSet dados = ListaRegistros(Tabela, filtro, false);
            if (dados.Tables.Count > 0)
            {
                foreach (DataRow row in dados.Tables[0].Rows)
                    ret.Add(MontaTO(row));
            }
            return ret;
        }

        /// <summary>
        /// Each line is parsed on its own; nothing is saved here, and the caller receives the
        /// parsed objects. A line that fails is skipped and logged, and tagErro is overwritten each
        /// time, so only the last failure's text is kept.
        /// </summary>
        public IEnumerable<AbstractTO> Importa(string[] linhas, out string tagErro)
        {
            List<AbstractTO> listaToRetorno = new List<AbstractTO>();
            tagErro = string.Empty;            
            var layOut = new LayoutArquivoNomeRestrito(NumeroUnidadeNegocio);
            foreach (string linha in linhas)
            {
                try
                {
                    var nomeRestritoTO = (NomeRestritoTO)layOut.LeLinha(linha, NumeroUnidadeNegocio);
                    nomeRestritoTO.Nome = nomeRestritoTO.Nome.Trim();
                    // Every imported name gets the import moment as its date, whatever the line
                    // held.
                    nomeRestritoTO.Data = DateTime.Now;
                    
                    if (nomeRestritoTO != null)
                    {
                        // Names are compared trimmed and upper-cased, so "Ana " and "ANA" count as
                        // one name: the first one read is kept and the later one is dropped.
                        var nomeRestritoJaExisteNaLista = listaToRetorno.Where(p => (((NomeRestritoTO)p).Nome.Trim().ToUpper() == nomeRestritoTO.Nome.Trim().ToUpper()));

                        if (nomeRestritoJaExisteNaLista == null || nomeRestritoJaExisteNaLista.Count() <= 0)
                            listaToRetorno.Add(nomeRestritoTO);
                    }
                }
                catch (Exception ex)
                {                    
                    // For ImportarException, the message is used as a translation tag, and
                    // InfoAuxiliar is filled into the translated text. Any other error uses one
                    // fixed tag.
                    if (ex is ImportarException)
                    {
                        tagErro = string.Format(TraducaoAlnolor.TraduzTagCache(ex.Message), ((ImportarException)ex).InfoAuxiliar);
                    }
                    else
                        tagErro = TraducaoAlnolor.TraduzTagCache("116975");
                    LoggerApp.GeraLog(tagErro, CategoriaLogAplicacao.Erro, false, true);                   
                }
            }
            return listaToRetorno;
        }
        /// <summary>
        /// Returns true only if every object was written. An exception at any point gives false,
        /// and lines already written stay in the writer, which this method does not close.
        /// </summary>
        public bool Exporta(IEnumerable<NomeRestritoTO> nomesRestritos, StreamWriter streamWriter)
        {
            bool sucesso = false;
            try
            {
                var layOut = new LayoutArquivoNomeRestrito(NumeroUnidadeNegocio);               
                foreach (var nomeRestritoTO in nomesRestritos)
                {
                    layOut.EscreveLinha(nomeRestritoTO, streamWriter);
                }
                sucesso = true;
            }
            catch (Exception)
            {
                LogErro.GravaLogErro("116975");
            }
            return sucesso;
        }
        /// <summary>
        /// Entidade is assigned after Novo, so whatever Novo does to the current record cannot
        /// replace the row's values before Salva runs. Exceptions are not caught here.
        /// </summary>
        public void Importa(DataRow row)
        {
            this.Novo();            
            var nomeRestritoTO = MontaTO(row);            
            this.Entidade = nomeRestritoTO;
            this.Salva();            
        }
    }
}
