/*
 * Business object for a single row of tbHorariosCargaRemota (key HCR_CODIGO), holding a start
 * time, an end time and a configuration code. It is filled from a query DataSet or from a
 * HorariosCargaRemotaTO, and can turn a whole result table into a list of TOs. The current
 * property values are what ObtemParametros sends to the stored procedures, so a property must be
 * set before any call that builds parameters. ValidaSalvar checks the fields before saving, and
 * two delete methods remove rows either for one configuration or for the whole table.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using Alnolor.MGV7.Comuns.Exceptions;
using Alnolor.MGV7.Comuns.InterfaceNegocio;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Negocio;

namespace Alnolor.MGV7.Negocio.Persistencia
{
    /// <summary>
    /// Classe de negócio de Horario;
    /// </summary>
    public class HorariosCargaRemotaNegocio : AbstractNegocio, IHorariosCargaRemotaNegocio
    {

        #region membros

        bool FHabilitado = true;
        /// <summary>
        /// Both times start at midnight of the current day, so a fresh instance has HoraInicio
        /// equal to HoraTermino and fails ValidaSalvar until the times are set.
        /// </summary>
        DateTime FHoraInicio = System.DateTime.Now.Date;
        DateTime FHoraTermino = System.DateTime.Now.Date;
        String FCodigoConfiguracaoAplicacao = string.Empty;

        #endregion membros

        #region propriedates

        public bool Habilitado
        {
            get { return FHabilitado; }
            set { FHabilitado = value; }
        }

        public DateTime HoraInicio 
        {
            get { return FHoraInicio; }
            set { FHoraInicio = value; }
        }

        public DateTime HoraTermino 
        {
            get { return FHoraTermino; }
            set { FHoraTermino = value; }
        }

        public string CodigoConfiguracaoAplicacao
        {
            get { return FCodigoConfiguracaoAplicacao; }
            set { FCodigoConfiguracaoAplicacao = value; }
        }

		#endregion propriedates

        #region construtores

        private void ConstroiClasse()
        {
            Tabela = "tbHorariosCargaRemota";
            Chave = "HCR_CODIGO";
        }

        /// <summary>
        /// Método construtor;
        /// </summary>
        public HorariosCargaRemotaNegocio(int unidadeNegocio) : base(unidadeNegocio)
        {
            ConstroiClasse();            
        }

        /// <summary>
        /// Método construtor;
        /// </summary>
        public HorariosCargaRemotaNegocio()
        {
            ConstroiClasse();
        }

        #endregion construtores

        #region métodos públicos

        /// <summary>
        /// Método que atualiza os dados
        /// </summary>
        /// <param name="dados">DataSet com os dados.</param>
        public override void AtualizaDados(DataSet dados)
        {
            // Only the first row of the first table is read. Habilitado is not in the row and
            // keeps its previous value. With no rows the fields are cleared, which raises the
            // empty-record event before the update event below.
            if (dados.Tables[0].Rows.Count > 0)
            {
                DataRow linha = dados.Tables[0].Rows[0];
                Codigo = linha["HCR_CODIGO"].ToString();
                HoraInicio = System.Convert.ToDateTime(linha["HCR_HORA_INICIO"]);
                HoraTermino = System.Convert.ToDateTime(linha["HCR_HORA_TERMINO"]);
                CodigoConfiguracaoAplicacao = System.Convert.ToString(linha["CFG_CODIGO"]);
            }
            else
            {
                LimpaCampos();
            }
            ChamaEventoDadoAtualizado();
        }

        public void AtualizaDados(HorariosCargaRemotaTO horariosCargaRemotaTO)
        {
            if (horariosCargaRemotaTO != null)
            {
                // A null or empty Codigo marks the record as new; any other value marks it as
                // existing.
                if (string.IsNullOrEmpty(horariosCargaRemotaTO.Codigo))
                    this.NovoRegistro = true;
                else
                    this.NovoRegistro = false;

                Codigo = horariosCargaRemotaTO.Codigo;
                Habilitado = horariosCargaRemotaTO.Habilitado;
                HoraInicio = horariosCargaRemotaTO.HoraInicio;
                HoraTermino = horariosCargaRemotaTO.HoraTermino;
                CodigoConfiguracaoAplicacao = horariosCargaRemotaTO.CodigoConfiguracaoAplicacao;
            }
            else
            {
                LimpaCampos();
            }
            ChamaEventoDadoAtualizado();
        }

        public List<HorariosCargaRemotaTO> ConsultaPorCodConfiguracao(String codigoConfiguracaoAplicacao)
        {
            // The argument is stored in the property because ObtemParametros builds @CFG_CODIGO
            // from it. The other three parameters carry whatever values the instance holds at that
            // moment.
            CodigoConfiguracaoAplicacao = codigoConfiguracaoAplicacao;

            SqlParameter[] parametros = ObtemParametros();

            DataSet listaDados = Seleciona("selecionarPorCodigoConfiguracao", parametros);

            // Only the first table of the result is converted.
            return ConsultaPorCodConfiguracao(listaDados.Tables[0]);
        }

        public List<HorariosCargaRemotaTO> ConsultaPorCodConfiguracao(DataTable tabela)
        {
            HorariosCargaRemotaTO hTO;

            List<HorariosCargaRemotaTO> listaHorarios = new List<HorariosCargaRemotaTO>();

            // With no rows an empty list is returned, never null. Habilitado is not set on the
            // built TOs.
            if (tabela.Rows.Count != 0)
            {
                foreach (DataRow linha in tabela.Rows)
                {
                    hTO = new HorariosCargaRemotaTO();
                    hTO.Codigo = linha["HCR_CODIGO"].ToString();
                    hTO.HoraInicio = Convert.ToDateTime(linha["HCR_HORA_INICIO"]);
                    hTO.HoraTermino = Convert.ToDateTime(linha["HCR_HORA_TERMINO"]);
                    hTO.CodigoConfiguracaoAplicacao = Convert.ToString(linha["CFG_CODIGO"]);

                    listaHorarios.Add(hTO);
                }
            }
            return listaHorarios;
        }

        /// <summary>
        /// Método que limpa os campos;
        /// </summary>
        public override void LimpaCampos()
        {
            Habilitado = true;
            Codigo = string.Empty;
            // Both times are reset to the same fixed date. As a result, a cleared record is
            // rejected by the HoraInicio >= HoraTermino rule until real times are assigned.
            HoraInicio = Convert.ToDateTime("1753-01-01");
            HoraTermino = Convert.ToDateTime("1753-01-01");
            CodigoConfiguracaoAplicacao = string.Empty;

            // The empty-record event is raised here, so every caller of LimpaCampos triggers it.
            ChamaEventoCadastroVazio();
        }

        #endregion métodos públicos

        #region métodos protegidos

        /// <summary>
        /// Retorna os parâmetros para passar para a procedure SQL
        /// </summary>
        /// <returns>Array de parâmetros SQL</returns>
        protected override SqlParameter[] ObtemParametros()
        {
            // The parameter values are read from the properties when this method is called, so
            // parameter sets built earlier do not change later.
            return new SqlParameter[]
            {
                new SqlParameter("@HCR_CODIGO", Codigo),
                new SqlParameter("@HCR_HORA_INICIO", HoraInicio),
                new SqlParameter("@HCR_HORA_TERMINO", HoraTermino),
                new SqlParameter("@CFG_CODIGO", CodigoConfiguracaoAplicacao)
            };
        }


        #endregion métodos protegidos

        #region consistencias

        /// <summary>
        /// Método que consiste os dados;
        /// </summary>
        public override void ValidaSalvar()
        {
            // Required fields are checked before time order, so a missing configuration code
            // produces error 998 even when the times are also invalid.
            if (!CamposObrigatoriosPreenchidos())
            {
                throw new CampoObrigatorioException("998");
            }

            // The end must be strictly after the start. For example, 08:00 to 08:00 is equal, so
            // error 1501 is thrown, while 08:00 to 08:01 passes.
            if(HoraInicio >= HoraTermino)
            {
                throw new DadosInvalidosException("1501");
            }
        }

        /// <summary>
        /// Valida campos obrigatórios
        /// </summary>
        /// <returns></returns>
        bool CamposObrigatoriosPreenchidos()
        {
            // A configuration code made only of spaces counts as empty after Trim.
            if (!CodigoConfiguracaoAplicacao.Trim().Equals(string.Empty) && HoraInicio != null && HoraTermino != null)
            {
                return true;
            }
            return false;
        }

        #endregion consistencias

        public void ExcluirPorConfiguracao()
        {
            // The parameters come from the current properties, so CodigoConfiguracaoAplicacao must
            // hold the target configuration before this call.
            SqlParameter[] parametros = ObtemParametros();
            Executa("excluirPorConfiguracao", parametros, false);
        }


        internal void ExcluirTodas()
        {
            // No parameters are sent; the procedure receives an empty array.
            SqlParameter[] parametros = new SqlParameter[0];
            Executa("excluirTodos", parametros, false);
        }
    }
}
