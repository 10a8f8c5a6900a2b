using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Alnolor.Componentes;
using static Alnolor.MGV7.Comuns.BD_SQL;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.Atributos;
using Alnolor.MGV7.Comuns.InterfaceNegocio;

namespace Alnolor.MGV7.Negocio.Persistencia
{
    public class AcessosAPIPerfilNegocio : AbstractNegocio, IAcessosAPIPerfilNegocio
    {
        private struct Campo
        {
            public const string SEQUENCIAL = "AAP_SEQUENCIAL";
        }

        public AcessosPerfilAPITO FAcessosPerfilAPITO { get; set; }

        /// <summary>
        /// Metodo que constroi a classe do negócio
        /// </summary>
        private void ConstroiClasse()
        {
            UtilizaConexaoMatriz = (InformacoesMGV.ModoCentral || InformacoesMGV.ModoCentralLoja);

            Tabela = Componentes.Metodos.Tabela.tbAcessosAPIPerfil;
            Chave = Campo.SEQUENCIAL;

            FAcessosPerfilAPITO = new AcessosPerfilAPITO();
        }

        /// <summary>
        /// Construtor
        /// </summary>
        public AcessosAPIPerfilNegocio()
        {
            ConstroiClasse();
        }

        public AcessosAPIPerfilNegocio(int unidadeNegocio) : base(unidadeNegocio)
        {
            ConstroiClasse();
        }

        /// <summary>
        /// Método para montar o DataSet no TO
        /// </summary>
        /// <param name="dados">DataSet para montar o TO</param>
        public override void AtualizaDados(DataSet dados)
        {
            if (dados.Tables[0].Rows.Count > 0)
            {
                DataRow drAtual = dados.Tables[0].Rows[0];

                Codigo = drAtual["AAP_SEQUENCIAL"].ToString();
                this.FAcessosPerfilAPITO = MontaTo(drAtual);
            }
            else
            {
                LimpaCampos();
            }
            ChamaEventoDadoAtualizado();
        }

        /// <summary>
        /// Metodo que monta o objeto de acesso por perfil do tipo <see cref="AcessosPerfilAPITO" />
        /// </summary>
        /// <param name="drAtual">Row do datatable dataset</param>       
        /// <returns><see cref="AcessosPerfilAPITO" /> com os valores extraídos do DataSet</returns>
        private AcessosPerfilAPITO MontaTo(DataRow drAtual)
        {
            AcessosPerfilAPITO acessoPerfil = new AcessosPerfilAPITO();

            acessoPerfil.Codigo = drAtual["AAP_SEQUENCIAL"].ToString();
            acessoPerfil.SequencialPerfil = Convert.ToInt32(drAtual["PRF_SEQUENCIAL"]);
            acessoPerfil.API = Convert.ToInt32(drAtual["AAP_API"]);
            acessoPerfil.Data = Convert.ToDateTime(drAtual["AAP_DATA"]);

            return acessoPerfil;
        }

        /// <summary>
        /// Método para limpar os campos do cadastro de acessos
        /// </summary>
        public override void LimpaCampos()
        {
            Codigo = String.Empty;
            ValorPadrao();
            ChamaEventoCadastroVazio();
        }

        /// <summary>
        /// Metodo para montar o valores padrões do cadastro.
        /// </summary>
        /// <returns></returns>
        public AcessosPerfilAPITO ValorPadrao()
        {
            FAcessosPerfilAPITO.Codigo = String.Empty;
            FAcessosPerfilAPITO.Data = DateTime.Now;
            FAcessosPerfilAPITO.SequencialPerfil = 0;
            FAcessosPerfilAPITO.API = 0;
            return FAcessosPerfilAPITO;
        }

        /// <summary>
        /// Método para obter os parâmetros do Stored Procedure.    
        /// </summary>
        /// <returns>Retorna um array com os parâmetros</returns>
        protected override SqlParameter[] ObtemParametros()
        {
            SqlParameter[] parametros =
            {
                new SqlParameter("@AAP_SEQUENCIAL", FAcessosPerfilAPITO.Codigo),
                new SqlParameter("@AAP_API", FAcessosPerfilAPITO.API),
                new SqlParameter("@PRF_SEQUENCIAL", FAcessosPerfilAPITO.SequencialPerfil),
                new SqlParameter("@AAP_DATA", FAcessosPerfilAPITO.Data),        
                new SqlParameter("@AAP_TIPO_API", FAcessosPerfilAPITO.TipoAPI)
            };

            return parametros;
        }

        /// <summary>
        /// Método que realiza a inserção de um novo registro na tabela de acessos API por perfil
        /// </summary>
        internal override void Insere()
        {
            InsereComAutoincremento();
        }


        /// <summary>
        /// Método para selecionar uma lista de acessos API de acordo com o código de perfil de usuario
        /// </summary>
        /// <param name="codigoPerfil">Código de perfil de usuario</param>
        /// <returns>Retorna uma lista de AcessosPerfilAPITO</returns>
        public List<AcessosPerfilAPITO> SelecionaAcessoAPIPorPerfil(int codigoPerfil)
        {
            SqlParameter[] parametro = { new SqlParameter("@PRF_SEQUENCIAL", codigoPerfil) };
            List<AcessosPerfilAPITO> lstRetorno = new List<AcessosPerfilAPITO>();
            AcessosPerfilAPITO apiTO;
            DataSet ds = Seleciona("selecionarAcessosAPIPorPerfil", parametro);

            if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    apiTO = new AcessosPerfilAPITO();

                    apiTO.API = Metodos.TryConvert(dr["AAP_API"].ToString(), 0);
                    apiTO.TipoAPI = Metodos.TryConvert(dr["AAP_TIPO_API"].ToString(), 0);
                    
                    lstRetorno.Add(apiTO);
                }
            }

            return lstRetorno;
        }

        /// <summary>
        /// Método para selecionar os códigos das APIs acessíveis de acordo com o código do usuario
        /// </summary>
        /// <param name="codigoUsuario">Código do usuario</param>
        /// <returns>Retorna uma lista com os códigos das APIs</returns>
        public List<int> SelecionaCodigoAcessosAPIPorPerfil(int codigoUsuario)
        {
            SqlParameter[] parametro = { new SqlParameter("@USR_SEQUENCIAL", codigoUsuario) };
            List<int> lstRetorno = new List<int>();
            DataSet ds = Seleciona("selecionarAcessosAPIPorCodigoUsuario", parametro);

            if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    lstRetorno.Add(Metodos.TryConvert(dr["AAP_API"].ToString(), 0));
                }
            }

            return lstRetorno;
        }

		/// <summary>
		/// Método para remover todos os acessos de um perfil
		/// </summary>
		/// <param name="codigoPerfil"></param>
		public void ExcluirTodosAcessosDoPerfis(int codigoPerfil)
		{
			SqlParameter[] parametro = { new SqlParameter("@PRF_SEQUENCIAL", codigoPerfil) };

			ExecutaEscalar("excluirAcessoAPIPorCodigoPerfil", parametro, false, false);
		}

		/// <summary>
		/// Método que retorna a lista de APIs presentes no sistema
		/// </summary>
		/// <returns>Retorna a lista de Enums das APIs</returns>
		public static List<AcessoAPIsEnum> ObtemAPIs()
		{
			List<AcessoAPIsEnum> lstRetorno = new List<AcessoAPIsEnum>();

			// Busca todos os membros do enum
			foreach (var campo in typeof(AcessoAPIsEnum).GetFields(System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.Public))
			{
				var atributoPermissionavel = campo.GetCustomAttribute<PermissionavelAttribute>();

				// Verifica se o campo possui o atributo PermissionavelAttribute
				if (atributoPermissionavel != null)
				{
					// Pega o valor do enum
					AcessoAPIsEnum valor = (AcessoAPIsEnum)campo.GetValue(null);

					// Adiciona na lista
					lstRetorno.Add(valor);
				}
			}

			return lstRetorno;
		}

		/// <summary>
		/// Método para injetar os novos acessos APIs no perfil Administrador
		/// </summary>
		public void AtivaAcessosPerfilAdministrador()
		{
			using (PerfilUsuarioNegocio perfilUsuarioNegocio = new PerfilUsuarioNegocio(this.NumeroUnidadeNegocio))
			{
				perfilUsuarioNegocio.TrabalharDesconectado = TrabalharDesconectado;
				perfilUsuarioNegocio.Link(this);
				PerfilUsuarioTO perfilAdministrador = perfilUsuarioNegocio.SelecionaPorCodigoPerfil("ADM01");

				List<AcessoAPIsEnum> lstAPIs = ObtemAPIs();

				if(perfilAdministrador != null)
				{
					SqlParameter[] parametro = { new SqlParameter("@PRF_SEQUENCIAL", Convert.ToInt32(perfilAdministrador.Codigo)) };
					DataSet dsAcessos = Seleciona("selecionarAcessosAPIPorPerfil", parametro);

					if((dsAcessos.Tables.Count > 0 && dsAcessos.Tables[0].Rows.Count > 0))
					{
						var apiComAcesso = dsAcessos.Tables[0].Rows.Cast<DataRow>().Select(row => Convert.ToInt32(row["AAP_API"])).ToHashSet();
						var apisSemAcesso = lstAPIs.Where(api => !apiComAcesso.Contains((int)api)).ToList();

						if (apisSemAcesso.Any())
						{
							foreach (AcessoAPIsEnum acesso in apisSemAcesso)
							{
								AcessosPerfilAPITO novoAcesso = new AcessosPerfilAPITO 
								{ 
									SequencialPerfil = Convert.ToInt32(perfilAdministrador.Codigo), 
									API = (int)acesso,
									TipoAPI = ObtemTipoAPI(acesso),
									Data = DateTime.Now
                                }; 
                                this.NovoRegistro = true;
								this.FAcessosPerfilAPITO = novoAcesso;

								this.Salva();
							}

							return;
						}
					}
					else
					{
						foreach (AcessoAPIsEnum acesso in lstAPIs)
						{
							AcessosPerfilAPITO novoAcesso = new AcessosPerfilAPITO 
                            { 
                                SequencialPerfil = Convert.ToInt32(perfilAdministrador.Codigo), 
                                API = (int)acesso,
                                TipoAPI = ObtemTipoAPI(acesso),
                                Data = DateTime.Now
                            };	
                            this.NovoRegistro = true;
							this.FAcessosPerfilAPITO = novoAcesso;
							this.Salva();
						}

						return;
					}
				}
			}
		}

		/// <summary>
		/// Método para atribuir tipo de acesso API 
		/// </summary>
		private int ObtemTipoAPI(AcessoAPIsEnum acessoAPI)
		{
			int retorno = 0;
			var campo = typeof(AcessoAPIsEnum).GetField(acessoAPI.ToString());
			if(campo != null)
			{
				var atributoTipoAPI = campo.GetCustomAttribute<TipoAPIAttribute>();
				if(atributoTipoAPI != null)
				{
					retorno = (int)atributoTipoAPI.TipoAPI;
				}
			}
			return retorno;
		}
	}
}
