using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;

namespace Alnolor.MGV7.Negocio.Persistencia
{
    public class AcessosPerfilNegocio : AbstractNegocio
    {
        /// <summary>
        /// Classe de Transferência de Objetos de AcessosPerfil
        /// </summary>
        public AcessosPerfilTO FAcessosPerfilTO;

        /// <summary>
        /// Método de construção padrão da Classe
        /// </summary>
        private void ConstroiClasse()
        {
            UtilizaConexaoMatriz = InformacoesMGV.ModoCentral || InformacoesMGV.ModoCentralLoja;
            //Guarda as informações da tabela
            Tabela = "tbAcessosPerfil";
            Chave = "APR_SEQUENCIAL";

            //Instancia a classe de tranferencia de objetos
            FAcessosPerfilTO = new AcessosPerfilTO();
        }

        /// <summary>
        /// Construtor Padrão da Classe
        /// </summary>
        public AcessosPerfilNegocio()
        {
            ConstroiClasse();
        }

        /// <summary>
        /// Construtor da Classe AcessosPerfilNegocio
        /// </summary>
        /// <param name="unidadeNegocio">Número da unidade de negócio</param>
        public AcessosPerfilNegocio(Int32 unidadeNegocio)
            : base(unidadeNegocio)
        {
            ConstroiClasse();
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
                Codigo = dr["APR_SEQUENCIAL"].ToString();
                FAcessosPerfilTO = MontaTo(dr);
            }
            else
                LimpaCampos();
            //Chama o Evento DadoAtualizado
            ChamaEventoDadoAtualizado();
        }

        private AcessosPerfilTO MontaTo(DataRow drAtual)
        {
            AcessosPerfilTO TO = new AcessosPerfilTO();
            TO.Codigo = drAtual["APR_SEQUENCIAL"].ToString();
            TO.SequenciaPerfil = Convert.ToInt32(drAtual["PRF_SEQUENCIAL"]);
            TO.SequenciaTipoAcesso = Convert.ToInt32(drAtual["TAC_SEQUENCIAL"]);
            TO.Data = Convert.ToDateTime(drAtual["APR_DATA"]);
            return TO;
        }

        /// <summary>
        /// Chama o LimpaCampos da classe abstrata
        /// </summary>
        public override void LimpaCampos()
        {
            Codigo = String.Empty;
            ValorPadrao();
            ChamaEventoCadastroVazio();
        }

        /// <summary>
        /// Carrega valores padrão no objeto de transferência
        /// </summary>
        public AcessosPerfilTO ValorPadrao()
        {
            FAcessosPerfilTO.Codigo = String.Empty;
            FAcessosPerfilTO.Data = DateTime.Now;
            FAcessosPerfilTO.SequenciaPerfil = 0;
            FAcessosPerfilTO.SequenciaTipoAcesso = 0;

            return FAcessosPerfilTO;
        }

        /// <summary>
        /// Retorna Sql Parameters
        /// </summary>
        protected override SqlParameter[] ObtemParametros()
        {
            SqlParameter[] parametros = new SqlParameter[4];
            parametros[0] = new SqlParameter("@APR_SEQUENCIAL", FAcessosPerfilTO.Codigo);
            parametros[1] = new SqlParameter("@TAC_SEQUENCIAL", FAcessosPerfilTO.SequenciaTipoAcesso);
            parametros[2] = new SqlParameter("@PRF_SEQUENCIAL", FAcessosPerfilTO.SequenciaPerfil);
            parametros[3] = new SqlParameter("@APR_DATA", FAcessosPerfilTO.Data);
            return parametros;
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
        /// Faz a seleção dos acessos do perfil
        /// </summary>
        /// <param name="codigoPerfil">Código do Perfil</param>
        public List<GenericTO> SelecionaTipoAcessoPorPerfil(Int32 codigoPerfil)
        {
            SqlParameter[] parametros = new SqlParameter[1];
            parametros[0] = new SqlParameter("@PRF_SEQUENCIAL", codigoPerfil);
            List<GenericTO> retorno = new List<GenericTO>();
            DataSet ds = Seleciona("selecionarAcessosPorPerfil", parametros);
            if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    GenericTO resultado = new GenericTO();
                    resultado.Codigo = dr["TAC_SEQUENCIAL"].ToString();
                    resultado.Descricao = dr["TID_TEXTO"].ToString();
                    resultado.Acesso = dr["ASSOCIADO"].ToString().Equals("S");
                    retorno.Add(resultado);
                }
            }

            return retorno;
        }

        /// <summary>
        /// Método que exclui todos os de um determinado perfil.
        /// </summary>
        public void ExcluirTodosAcessosDoPerfis(Int32 codigoPerfil)
        {
            SqlParameter[] parameters = new SqlParameter[1];
            parameters[0] = new SqlParameter("@PRF_SEQUENCIAL", codigoPerfil);
            this.ExecutaEscalar("excluirPorCodigoPerfil", parameters, false, false);
        }

        /// <summary>
        /// Realiza a ativação dos acessos do perfil Administrador.
        /// (Método inserido para a implantação, adicionado novas permissões que não havia).
        /// </summary>
        public void AtivaAcessosPerfilAdministrador()
        {
            using (var o_PerfilUsuarioNegocio = new PerfilUsuarioNegocio(NumeroUnidadeNegocio))
            {
                o_PerfilUsuarioNegocio.TrabalharDesconectado = this.TrabalharDesconectado; // Passar o estado antes de Link, para Link poder verificar o estado
                o_PerfilUsuarioNegocio.Link(this);

                PerfilUsuarioTO perfilAdministrador = o_PerfilUsuarioNegocio.SelecionaPorCodigoPerfil("ADM01");
                if (perfilAdministrador != null)
                {
                    //Verifica quais tios de acesso não estão associados ao perfil Administrador
                    SqlParameter[] parametros = new SqlParameter[1];
                    parametros[0] = new SqlParameter("@PRF_SEQUENCIAL", Convert.ToInt32(perfilAdministrador.Codigo));

                    DataSet ds = Seleciona("selecionarAcessosNaoAssociadosPorPerfil", parametros);
                    if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
                    {
                        foreach (DataRow dr in ds.Tables[0].Rows)
                        {
                            AcessosPerfilTO o_AcessosPerfilTO =
                                    new AcessosPerfilTO
                                    {
                                        SequenciaPerfil = Convert.ToInt32(perfilAdministrador.Codigo),
                                        SequenciaTipoAcesso = Convert.ToInt32(dr["TAC_SEQUENCIAL"]),
                                        Data = DateTime.Now
                                    };
                            this.NovoRegistro = true;
                            this.FAcessosPerfilTO = o_AcessosPerfilTO;
                            this.Salva();
                        }
                    }
                }
            }
        }
    }
}
