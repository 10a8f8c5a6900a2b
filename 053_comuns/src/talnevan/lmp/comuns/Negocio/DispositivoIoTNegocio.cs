/*
 * Persists DispositivoIoT records of the tbDispositivo table through CadastroBase, with Entidade
 * as the current record. ObtemParametros turns Entidade into fourteen SQL parameters.
 * CarregaEntidade rebuilds a DispositivoIoT from a row using the same decoded names and can
 * optionally replace Entidade. When OnErroCadastro fires with a message containing the Dados
 * parameter name, the handler calls ExecutaUpdateTabela, which runs a command through a second
 * instance sharing the connection string. SelecionaDispositivosACriar lists rows without touching
 * Entidade.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using static talnevan.lmp.comuns.BD_SQL.Tabela;
using System.Collections.Generic;
using Alnolor.Componentes;
using talnevan.lmp.comuns.TOs;
using talnevan.lmp.comuns.Enums;
using priralix.iot.cloud.prix.core.Enums;

namespace talnevan.lmp.comuns.Negocio
{
    public class DispositivoIoTNegocio : CadastroBase
    {

        #region Atributos Publicos
        public DispositivoIoT Entidade;

        #endregion

        #region Construtores
        public DispositivoIoTNegocio() : base()
        {
            InicializaNegocio();
        }

        public DispositivoIoTNegocio(int unidadeNegocio)
            : base(unidadeNegocio)
        {
            InicializaNegocio();
        }
        #endregion

        #region Metodos Privados

        private void InicializaNegocio()
        {
            this.Entidade = new DispositivoIoT();
            // Chave is the decoded name shared with the Sequencial parameter and column, so rows
            // are keyed by the integer Sequencial.
            this.Chave = StringDecoder.ff(-400547842);
            this.SQLObj = new tbDispositivo() as TabelaBase;
            this.Tabela = this.SQLObj.Nome;

            base.UtilizaConexaoMatriz = false;

            // Removing before adding keeps exactly one subscription even if InicializaNegocio runs
            // again on the same instance.
            this.OnErroCadastro -= DispositivoIotNegocio_OnErroCadastro;
            this.OnErroCadastro += DispositivoIotNegocio_OnErroCadastro;
        }

        private void DispositivoIotNegocio_OnErroCadastro(object sender, EventArgs e)
        {


            // The message is matched against the same decoded string used as the Dados parameter
            // name. Other errors trigger nothing here.
            if (MensagemErroCadastro.Contains(StringDecoder.ff(-400544994)))
            {
                this.ExecutaUpdateTabela();
            }
        }

        public void ExecutaUpdateTabela()
        {

            // A separate instance, disposed when the using block ends, runs the command with this
            // instance's connection string, so this instance's Entidade is not replaced.
            using (DispositivoIoTNegocio neg = new DispositivoIoTNegocio())
            {
                neg.StringConexao = this.StringConexao;
                neg.ExecutaComando(StringDecoder.ff(-400545010), null);
            }


        }

        #endregion

        #region Metodos Publicos


        public override void AtualizaDados(DataSet dados)
        {
  
            // Only the first row is used, and with no rows LimpaCampos leaves an empty
            // DispositivoIoT. Tables[0] is read without a count check, so the DataSet must hold at
            // least one table.
            if (dados.Tables[0].Rows.Count > 0)
            {
                DataRow dr = dados.Tables[0].Rows[0];

                this.CarregaEntidade(dr, true);
            }
            else
            {
                ((Cadastro)this).LimpaCampos();
            }
        }

        public override void LimpaCampos()
        {
            this.Entidade = new DispositivoIoT();

        }

        protected override SqlParameter[] ObtemParametros()
        {
            // Nullable members go through Metodos.NullAsDBNull. The two enums are cast to int to
            // match the integer values CarregaEntidade reads back.
            return new SqlParameter[] { Funcoes.CriaParametro(StringDecoder.ff(-400547842), Metodos.NullAsDBNull(this.Entidade.Sequencial))
                                       ,Funcoes.CriaParametro(StringDecoder.ff(-400545029), this.Entidade.Codigo)
                                       ,Funcoes.CriaParametro(StringDecoder.ff(-400547951), this.Entidade.DeviceId)
                                       ,Funcoes.CriaParametro(StringDecoder.ff(-400545046), this.Entidade.Chave)
                                       ,Funcoes.CriaParametro(StringDecoder.ff(-400545126), Metodos.NullAsDBNull(this.Entidade.DispositivoPai))
                                       ,Funcoes.CriaParametro(StringDecoder.ff(-400550055), this.Entidade.Principal)
                                       ,Funcoes.CriaParametro(StringDecoder.ff(-400545103), (int)this.Entidade.SituacaoCadastro)
                                       ,Funcoes.CriaParametro(StringDecoder.ff(-400545114), (int)this.Entidade.TipoDispositivo), 
                                       Funcoes.CriaParametro(StringDecoder.ff(-400545469),this.Entidade.Estado),
                                       Funcoes.CriaParametro(StringDecoder.ff(-400545422), this.Entidade.Frequencia),
                                       Funcoes.CriaParametro(StringDecoder.ff(-400545435),Metodos.NullAsDBNull(this.Entidade.Vigencia)),
                                       Funcoes.CriaParametro(StringDecoder.ff(-400545510), Metodos.NullAsDBNull(this.Entidade.Ambiente)),
                                       Funcoes.CriaParametro(StringDecoder.ff(-400545521), Metodos.NullAsDBNull(this.Entidade.StatusComunicacao)),
                                       Funcoes.CriaParametro(StringDecoder.ff(-400544994), Metodos.NullAsDBNull(this.Entidade.Dados))
                                      };
        }

        protected override EBase ObtemEntidade()
        {
            return this.Entidade;
        }

        protected override Boolean SalvaEntidadesFilhas()
        {
            return true;
        }

        protected override string ValidaCamposExclusivos()
        {
            // No field checks are appended, so the result is always an empty string.
            StringBuilder retorno = new StringBuilder(string.Empty);

            return retorno.ToString();
        }

        #endregion

        #region SelecaoObjeto
        #region CarregaEntidade
        public override EBase CarregaEntidade(DataRow linha, Boolean preencherEntidadeNVS)
        {
            DispositivoIoT entidade = new DispositivoIoT();

            // Sequencial and Frequencia use Convert.ToInt32, which throws on DBNull, so these two
            // columns must be filled.
            entidade.Sequencial = Convert.ToInt32(linha[StringDecoder.ff(-400547842)]);
            entidade.Codigo = linha[StringDecoder.ff(-400545029)].ToString();
            entidade.DeviceId = linha[StringDecoder.ff(-400547951)].ToString();
            entidade.Chave = linha[StringDecoder.ff(-400545046)].ToString();
            entidade.DispositivoPai = Metodos.DBNullAsIntNullable(linha[StringDecoder.ff(-400545126)]);
            entidade.Principal = Metodos.DBNullAsBoolean(linha[StringDecoder.ff(-400550055)]);
            // .Value needs the helper to return a number. A null result throws
            // InvalidOperationException instead of falling back to a default enum value.
            entidade.SituacaoCadastro = (EnumSituacaoCadastroDispositivo)Metodos.DBNullAsIntNullable(linha[StringDecoder.ff(-400545103)]).Value;
            entidade.TipoDispositivo = (EnumProdutoTALNEVAN)Metodos.DBNullAsIntNullable(linha[StringDecoder.ff(-400545114)]).Value;
            entidade.Estado = Metodos.DBNullAsBoolean(linha[StringDecoder.ff(-400545469)]);
            entidade.Frequencia = Convert.ToInt32(linha[StringDecoder.ff(-400545422)]);
            entidade.Vigencia = Metodos.DBNullAsDateTimeNullable(linha[StringDecoder.ff(-400545435)]);
            entidade.Ambiente = Metodos.DBNullAsString(linha[StringDecoder.ff(-400545510)]);
            entidade.StatusComunicacao = Metodos.DBNullAsBoolean(linha[StringDecoder.ff(-400545521)]);
            entidade.Dados = Metodos.DBNullAsString(linha[StringDecoder.ff(-400544994)]);
        

            // With preencherEntidadeNVS false the entity is only returned, which is how
            // SelecionaDispositivosACriar reads many rows without replacing Entidade.
            if (preencherEntidadeNVS)
            {
                Entidade = entidade;
            }

            return entidade;
        }

        #endregion

        #region LimpaEntidade
        protected override EBase LimpaEntidade(Boolean preencherEntidadeNVS)
        {
            DispositivoIoT entidade = new DispositivoIoT();

            if (preencherEntidadeNVS)
            {
                Entidade = entidade;
            }

            return entidade;
        }
        #endregion
        #endregion

        protected override void AtualizaCampoSequencial(int valorCampoSequencial)
        {
            // Only Sequencial is set because it is the key column here. Codigo keeps whatever
            // value the caller gave it.
            Entidade.Sequencial = valorCampoSequencial;
        }

        public List<DispositivoIoT> SelecionaDispositivosACriar()
        {
            var ret = new List<DispositivoIoT>();

            // The decoded string in the fourth position is the same one used for the Codigo
            // column. Each row is loaded with preencherEntidadeNVS false.
            DataSet ds = ListaRegistros(StringDecoder.ff(-400545494), this.SQLObj.Nome, StringDecoder.ff(-400545326), StringDecoder.ff(-400545029), false);
            // When the query returns no table, the list comes back empty rather than null.
            if (ds.Tables.Count > 0)
            {
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    ret.Add((DispositivoIoT)this.CarregaEntidade(dr, false));
                }
            }

            return ret;
        }
    }
}
