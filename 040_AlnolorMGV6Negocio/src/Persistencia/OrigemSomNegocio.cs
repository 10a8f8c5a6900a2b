using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using Alnolor.MGV6.Comuns.Exceptions;
using Alnolor.MGV6.Comuns.TOs;

namespace Alnolor.MGV6.Negocio.Persistencia
{
    /// <summary>
    /// Classe de Negócio para manipular as Informações da origem do som no Banco de Dados
    /// </summary>
    public class OrigemSomNegocio : AbstractNegocio
    {
        #region Atributos
        private string FNome = string.Empty;
        public string Nome
        {
            get { return FNome; }
            set { FNome = value; }
        }

        private string FArquivo = string.Empty;
        public string Arquivo
        {
            get { return FArquivo; }
            set { FArquivo = value; }
        }

        private int FCodigoSom = 0;
        public int CodigoSom
        {
            get { return FCodigoSom; }
            set { FCodigoSom = value; }
        }
        #endregion

        ///<summary>
        ///Configura a classe de acordo com o Banco de Dados
        ///</summary>
        private void ConstroiClasse()
        {
            Tabela = "tbOrigemSons";
            Chave = "OSM_CODIGO";
        }

        public OrigemSomNegocio() : base()
        {
            ConstroiClasse();
        }

        public OrigemSomNegocio(int unidadeNegocio) : base(unidadeNegocio) 
        {
            ConstroiClasse();
        }
        
        /// <summary>
        /// Atualiza os dados da OrigemSom com base no DataSet passado.
        /// </summary>
        public override void AtualizaDados(DataSet dados)
        {
            // Verifica se há resultados
            if (dados.Tables[0].Rows.Count > 0)
            {
                // Se sim, pega a primeira linha de resultados;
                DataRow dc = dados.Tables[0].Rows[0];

                // ... e atualiza os dados do objeto
                Codigo = dc["OSM_CODIGO"].ToString();
                Arquivo = Convert.ToString(dc["OSM_ARQUIVO"]);
                Nome = Convert.ToString(dc["OSM_DESCRICAO"]); 
                // A null SOM_CODIGO throws here, because DBNull cannot be converted to int.
                CodigoSom = Convert.ToInt32(dc["SOM_CODIGO"]);
            }
            // Caso não haja dados, limpa os dados da origem do som
            else
            {
                LimpaCampos();
            }

            // Chama o evento, informando que os dados foram atualizados
            ChamaEventoDadoAtualizado();
        }

        /// <summary>
        /// Sets CodigoSom as a side effect. The code must parse as an int. Only the file name and
        /// the description are filled into each TO.
        /// </summary>
        public List<OrigemSomTO> ConsultaPorCodSom(string codigoSom)
        {
            List<OrigemSomTO> origemSOm = new List<OrigemSomTO>();
            CodigoSom = Convert.ToInt32(codigoSom);
            // Sends all four entity parameters, including the current Codigo, Arquivo and Nome,
            // even though the query is by sound code.
            SqlParameter[] parametros = ObtemParametros();

            DataSet ds = this.Seleciona("selecionarPorCodigoSom", parametros);

            // Verifica se foi encontrado algum registro.
            if (ds.Tables.Count > 0)
            {
                DataTable dt = ds.Tables[0];

                foreach (DataRow row in dt.Rows)
                {
                    OrigemSomTO origem = new OrigemSomTO();
                    origem.Arquivo = Convert.ToString(row["OSM_ARQUIVO"]);
                    origem.Nome = Convert.ToString(row["OSM_DESCRICAO"]);
                    origemSOm.Add(origem); 
                }
            }

            // Retorna a lista de Origem Som
            return origemSOm;
        }

        /// <summary>
        /// Limpa os dados da Origem Som
        /// </summary>
        public override void LimpaCampos()
        {
            this.Codigo = string.Empty;
            this.Nome = string.Empty;
            this.Arquivo = string.Empty;
            this.CodigoSom = 0;

            ChamaEventoCadastroVazio();
        }

        /// <summary>
        /// Retorna os dados da Origem Som
        /// </summary>
        /// <returns>SqlParameter[] com o os nomess eo valor dos campos</returns>
        protected override SqlParameter[] ObtemParametros()
        {
            SqlParameter[] parametros = new SqlParameter[4];

            parametros[0] = new SqlParameter("@OSM_CODIGO", this.Codigo);
            parametros[1] = new SqlParameter("@OSM_ARQUIVO", this.Arquivo);
            parametros[2] = new SqlParameter("@SOM_CODIGO", this.CodigoSom);
            parametros[3] = new SqlParameter("@OSM_DESCRICAO", this.Nome);

            return parametros;
        }

        /// <summary>
        /// Verifica se o preenchimento está de acordo com as exigências
        /// </summary>
        public override void ValidaSalvar()
        {
            //Verifica se o arquivo e o codigo do som foram preenchidos
            if (!CamposObrigatoriosPreenchidos())
                throw new CampoObrigatorioException("998");         
        }

        /// <summary>
        /// Verifica se os campos obrigatorios foram preenchidos.
        /// </summary>
        private bool CamposObrigatoriosPreenchidos()
        {
            // Arquivo must be non-blank and CodigoSom must be positive. A null Arquivo throws
            // instead of failing validation.
            return !this.Arquivo.Trim().Equals(string.Empty) && this.CodigoSom > 0;
        }
    }
}
