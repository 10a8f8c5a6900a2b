using System.Linq;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using Alnolor.Componentes;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;
using static Alnolor.MGV7.Comuns.BD_SQL.Tabela;

namespace Alnolor.MGV7.Negocio.Persistencia
{
    public class AcessosPerfilLojaNegocio : AbstractNegocio
    {
        private AcessosPerfilLojaTO FAcessosPerfilLojaTO;
        /// <summary>
        /// Método de construção padrão da Classe
        /// </summary>
        private void ConstroiClasse()
        {
            UtilizaConexaoMatriz = InformacoesMGV.ModoCentral || InformacoesMGV.ModoCentralLoja;
            // Guarda as informações da tabela
            SQLObj = new tbAcessosLojaPerfil();
            Tabela = SQLObj.Nome;
            Chave = SQLObj.Identity;
            FAcessosPerfilLojaTO = new AcessosPerfilLojaTO();
        }

        /// <summary>
        /// Construtor Padrão da Classe
        /// </summary>
        public AcessosPerfilLojaNegocio()
        {
            ConstroiClasse();
        }

        /// <summary>
        /// Construtor da Classe AcessosPerfilLojaNegocio
        /// </summary>
        /// <param name="unidadeNegocio">Número da unidade de negócio</param>
        public AcessosPerfilLojaNegocio(Int32 unidadeNegocio)
            : base(unidadeNegocio)
        {
            ConstroiClasse();
        }


        /// <summary>
        /// Classe de Transferência de Objetos de AcessosPerfilLoja
        /// </summary>
        public AcessosPerfilLojaTO AcessosPerfilLojaTO
        {
            get { return FAcessosPerfilLojaTO; }
            set { FAcessosPerfilLojaTO = value; }
        }

        /// <summary>
        /// Retorna Sql Parameters
        /// </summary>
        protected override SqlParameter[] ObtemParametros()
        {
            SqlParameter[] parametros = new SqlParameter[3];
            parametros[0] = new SqlParameter(TabelaBase.GetParametro("LOJ_CODIGO"), FAcessosPerfilLojaTO.Loja.Codigo);
            parametros[1] = new SqlParameter(TabelaBase.GetParametro("PRF_SEQUENCIAL"), FAcessosPerfilLojaTO.SequenciaPerfil);
            parametros[2] = new SqlParameter(TabelaBase.GetParametro("ALP_DATA"), FAcessosPerfilLojaTO.Data);
            return parametros;
        }

        /// <summary>
        /// Retorna todas as lojas, indicando quais estão associadas ao perfil.
        /// </summary>
        /// <param name="codPerfil">Codigo do Perfil</param>
        /// <returns>Lista de AcessosPerfilLojaTO com a loja e a associação ao perfil</returns>
        public List<AcessosPerfilLojaTO> SelecionaAcessoLojaPorPerfil(Int32 codPerfil)
        {
            var lista = new List<AcessosPerfilLojaTO>();
            var listaoPerfilLoja = MontaListaPorPerfil(codPerfil);

            foreach (var loja in LojaNegocio.RetornaListaSomenteLojas(""))
            {
                var acesso = new AcessosPerfilLojaTO();
                acesso.Loja = loja;
                if (listaoPerfilLoja.ContainsKey(loja.Codigo))
                {
                    acesso.Associado = true;
                    acesso.SequenciaPerfil = listaoPerfilLoja[loja.Codigo].SequenciaPerfil;
                    acesso.Data = listaoPerfilLoja[loja.Codigo].Data;
                }
                lista.Add(acesso);
            }


            return lista;
        }


        /// <summary>
        /// Stores granted to the user through the profiles the user holds; each entry carries the store code as its Codigo.
        /// </summary>
        public List<AcessosPerfilLojaTO> SelecionaAcessoLojaPorUsuario(Int32 codigoUsuario)
        {
            var lista = new List<AcessosPerfilLojaTO>();
            using (var perfilUsuarioNegocio = new PerfilUsuarioNegocio(NumeroUnidadeNegocio))
            {
                foreach (var perfil in perfilUsuarioNegocio.SelecionaPerfisDisponiveis(codigoUsuario).Where(p => p.AcessoCalculado))
                {
                    foreach (var acesso in SelecionaAcessoLojaPorPerfil(Convert.ToInt32(perfil.Codigo)).Where(a => a.Associado))
                    {
                        acesso.Codigo = acesso.Loja.Codigo;
                        if (!lista.Any(a => a.Codigo == acesso.Codigo))
                            lista.Add(acesso);
                    }
                }
            }
            return lista;
        }

        public Dictionary<string, AcessosPerfilLojaTO> MontaListaPorPerfil(Int32 codPerfil)
        {

            var lista = new Dictionary<string, AcessosPerfilLojaTO>();
            FAcessosPerfilLojaTO.SequenciaPerfil = codPerfil;
            var ds = Seleciona(tbAcessosLojaPerfil.QueryConsultaPorPerfil, ObtemParametros());
            var TO = new AcessosPerfilLojaTO();
            foreach (DataRow ro in ds.Tables[0].Rows)
            {
                TO = MontaTO(ro);
                lista.Add(TO.Loja.Codigo, TO);
            }
            return lista;
        }

        private AcessosPerfilLojaTO MontaTO(DataRow dr)
        {
            var lPerfil = new AcessosPerfilLojaTO();
            lPerfil.Codigo = dr["ALP_SEQUENCIAL"].ToString();
            lPerfil.Loja.Codigo = dr["LOJ_CODIGO"].ToString();
            lPerfil.SequenciaPerfil = Convert.ToInt32(dr["PRF_SEQUENCIAL"]);
            lPerfil.Data = Convert.ToDateTime(dr["ALP_DATA"]);
            return lPerfil;
        }


        //-----------------------------------------------------------------------------------
        //  Método: Insere
        //  Descrição: Adiciona um novo registro no banco
        //-----------------------------------------------------------------------------------
        internal override void Insere()
        {
            InsereComAutoincremento();
        }


        /// <summary>
        /// Responsável por tratar DataSet
        /// </summary>
        /// <param name="dados">Dados para serem tratados</param>
        public override void AtualizaDados(DataSet dados)
        {
            //Verifica se existe dados no Dataset
            if (dados.Tables[0].Rows.Count > 0)
            {
                DataRow dr = dados.Tables[0].Rows[0];
                Codigo = dr["ALP_SEQUENCIAL"].ToString();
                FAcessosPerfilLojaTO = MontaTO(dr);
            }
            else
                LimpaCampos();
            //Chama o Evento DadoAtualizado
            ChamaEventoDadoAtualizado();

        }


        /// <summary>
        /// Chama o LimpaCampos da classe abstrata
        /// </summary>
        public override void LimpaCampos()
        {
            Codigo = string.Empty;
            FAcessosPerfilLojaTO.Codigo = string.Empty;
            FAcessosPerfilLojaTO.Data = DateTime.Now;
            FAcessosPerfilLojaTO.SequenciaPerfil = 0;
            FAcessosPerfilLojaTO.Loja.Codigo = string.Empty;

            ChamaEventoCadastroVazio();
        }

        /// <summary>
        /// Método que exclui todos os de um determinado perfil.
        /// </summary>
        public void ExcluirTodosAcessosDoPerfis(Int32 codigoPerfil)
        {
            var parameters = new SqlParameter[1];
            parameters[0] = new SqlParameter("PRF_SEQUENCIAL", codigoPerfil);
            this.ExecutaEscalar(tbAcessosLojaPerfil.QueryExcluirPorCodigoPerfil, parameters, false, false);
        }

        /// <summary>
        /// Exclui todos os perfis de uma determinada loja
        /// </summary>
        /// <param name="codigoLoja">Código da loja</param>
        public void ExcluirTodosPerfisDaLoja(Int32 codigoLoja)
        {
            SqlParameter[] parameters = new SqlParameter[1];
            parameters[0] = new SqlParameter("LOJ_CODIGO", codigoLoja);
            this.ExecutaEscalar(tbAcessosLojaPerfil.QueryExcluirPorCodigoLoja, parameters, false, false);
        }

        public void PermissionarLoja(Int32 codigoLoja)
        {
        }

    }
}
