/*
 * Reads label file records through the "selecionarDestino" query and maps each row to an
 * ArquivosTO. Both selection methods build the @destino path from the \Etiquetas\ folder.
 * ObtemParametros reads the arquivosTO property, which the constructor does not create.
 * AtualizaDados and LimpaCampos throw NotSupportedException.
 */
namespace Alnolor.MGV7.Negocio.Persistencia
{
    #region Usings

    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;

    using Alnolor.Componentes;
    using Alnolor.MGV7.Comuns;
    using static Alnolor.MGV7.Comuns.BD_SQL.Tabela;
    using Alnolor.MGV7.Comuns.InterfaceNegocio;
    using Alnolor.MGV7.Comuns.TOs;
    using Alnolor.MGV7.Comuns.Utils;

    using talnevan.lmp.comuns;

    #endregion

    [DBAnnotationNamespace(NomeTabela = "Arquivos")]
    [DBAnnotationDatabase(BD = EnumBancoRelatorios.MGV7_MASTER)]
    public class ArquivosNegocio : AbstractNegocio, IArquivosNegocio
    {
        #region Propriedades

        /// <summary>
        /// The constructor leaves this null, so callers must assign it before anything calls
        /// ObtemParametros.
        /// </summary>
        public ArquivosTO arquivosTO { get; set; }

        #endregion

        #region Construtores

        public ArquivosNegocio(int numeroUnidade)
            : base(numeroUnidade)
        {
        }

        #endregion

        #region Metodos
        
        /// <summary>
        /// Prefixes the label name with the folder, so "a.prn" becomes "\Etiquetas\a.prn". Only the
        /// first returned row is mapped; with no rows the method returns null.
        /// </summary>
        public ArquivosTO SelecionaTO(string nomeEtiqueta)
        {
            string destino = $@"\Etiquetas\" + nomeEtiqueta;

            SqlParameter[] parametros = new SqlParameter[1];
            parametros[0] = new SqlParameter("@destino", destino);

            DataSet ds = this.Seleciona("selecionarDestino", parametros);
            if (ds.Tables[0].Rows.Count > 0)
            {
                return this.MontaTo(ds.Tables[0].Rows[0]);
            }

            return null;
        }

        /// <summary>
        /// Sends the bare folder path "\Etiquetas\" to the same query. Every returned row is
        /// mapped, and an empty list comes back when the query returns no table.
        /// </summary>
        public List<ArquivosTO> SelecionaTOs()
        {
            List<ArquivosTO> ListaRetorno = new List<ArquivosTO>();
            string destino = $@"\Etiquetas\";

            SqlParameter[] parametros = new SqlParameter[1];
            parametros[0] = new SqlParameter("@destino", destino);

            DataSet ds = this.Seleciona("selecionarDestino", parametros);
            if (ds.Tables.Count > 0)
            {
                foreach (DataRow dataRow in ds.Tables[0].Rows)
                {
                    ArquivosTO arquivoTo = new ArquivosTO();
                    arquivoTo = this.MontaTo(dataRow);
                    ListaRetorno.Add(arquivoTo);
                }
            }
            return ListaRetorno;
        }

        public override void AtualizaDados(DataSet dados)
        {
            throw new NotSupportedException();
        }

        public override void LimpaCampos()
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// A null conteudo becomes a null array through the as cast. tipo must be text of exactly
        /// one character, or Convert.ToChar throws FormatException. id and tamanho must hold
        /// integer text.
        /// </summary>
        private ArquivosTO MontaTo(DataRow drAtual)
        {           
            return new ArquivosTO
            {
                Id = Convert.ToInt32(drAtual["id"].ToString()),
                ArquivoOrigem = drAtual["arquivoOrigem"].ToString(), 
                Destino = drAtual["destino"].ToString(), 
                Conteudo = drAtual["conteudo"] as byte[],
                Tipo = Convert.ToChar(drAtual["tipo"].ToString()),
                NomeServico = Metodos.DBNullAsString(drAtual["nomeServico"].ToString()),
                Tamanho = Convert.ToInt64(drAtual["tamanho"].ToString()),
            };
        }

        /// <summary>
        /// The parameter names match the @ names used by the queries, and every value comes from
        /// arquivosTO.
        /// </summary>
        protected override SqlParameter[] ObtemParametros()
        {
            SqlParameter[] parametros = new SqlParameter[]
            {
                new SqlParameter("@id", this.arquivosTO.Id),
                new SqlParameter("@arquivoOrigem", this.arquivosTO.ArquivoOrigem),
                new SqlParameter("@destino", this.arquivosTO.Destino),
                new SqlParameter("@tamanho",this.arquivosTO.Tamanho),
                new SqlParameter("@conteudo",this.arquivosTO.Conteudo),
                new SqlParameter("@tipo",this.arquivosTO.Tipo),
                new SqlParameter("@nomeServico",this.arquivosTO.NomeServico),
            };

            return parametros;
        }
        #endregion
    }
}
