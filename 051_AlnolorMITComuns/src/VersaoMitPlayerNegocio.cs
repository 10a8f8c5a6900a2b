/*
 * Maps the version table to a VersaoMitPlayerVO and back. It binds the seven version columns as
 * SQL parameters for saving, and builds the VO from a data row when loading. AtualizaDados and
 * SelecionaVersaoMitPlayer both read only the first row and set the inherited Codigo from its key.
 * LimpaCampos swaps in a default VO when there is nothing to load.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Alnolor.Componentes;
using Alnolor.MIT.Comuns.VO;

namespace Alnolor.MIT.Comuns {
    public class VersaoMitPlayerNegocio : CadastroBaseMIT {
        public VersaoMitPlayerVO Entidade;

        public VersaoMitPlayerNegocio() {
            Entidade = new VersaoMitPlayerVO();
            SQLOBJ = new BD_SQL.Tabela.tbVersaoMitPlayer();

            Tabela = SQLOBJ.Nome;
            Chave = "VMP_SEQUENCIAL";
        }

        protected override SqlParameter[] ObtemParametros() {
            var parameters = new SqlParameter[7];

            parameters[0] = new SqlParameter("VMP_SEQUENCIAL", Entidade.Sequencial);
            // The two player versions go through a "{0:000000}" format string, while the two cast
            // versions are bound as they are.
            parameters[1] = new SqlParameter("VMP_MIT_PLAYER_VERSAO", string.Format("{0:000000}", Entidade.VersaoMitPlayer));
            parameters[2] = new SqlParameter("VMP_DATA_ATUALIZACAO", Entidade.Data);
            parameters[3] = new SqlParameter("VMP_MIT_PLAYERW_VERSAO", string.Format("{0:000000}", Entidade.VersaoMitPlayerW));
            parameters[4] = new SqlParameter("VMP_DATA_ATUALIZACAO_MITW", Entidade.DataMitPlayerW);
            parameters[5] = new SqlParameter("VMP_MIT_CAST_EASY_VERSAO", Entidade.VersaoMitCastEasy);
            parameters[6] = new SqlParameter("VMP_MIT_CAST_PRO_VERSAO", Entidade.VersaoMitCastPro);
            return parameters;
        }

        public override void AtualizaDados(DataSet dados) {
            if (dados.Tables[0].Rows.Count > 0) {
                var dataRowAtual = dados.Tables[0].Rows[0];
                // Codigo takes the loaded key before Entidade is replaced, and with no rows
                // LimpaCampos resets both.
                Codigo = dataRowAtual["VMP_SEQUENCIAL"].ToString();
                Entidade = MontaTo(dataRowAtual);
            }
            else {
                LimpaCampos();
            }
            InvocaDadoAtualizado();
        }

        private static VersaoMitPlayerVO MontaTo(DataRow drAtual) {
            var versao = new VersaoMitPlayerVO();

            versao.Sequencial = Convert.ToInt32(drAtual["VMP_SEQUENCIAL"].ToString());
            versao.Data = Convert.ToDateTime(drAtual["VMP_DATA_ATUALIZACAO"]);
            versao.VersaoMitPlayer = drAtual["VMP_MIT_PLAYER_VERSAO"].DBNullAsString();
            versao.DataMitPlayerW = Convert.ToDateTime(drAtual["VMP_DATA_ATUALIZACAO_MITW"]);
            versao.VersaoMitPlayerW = drAtual["VMP_MIT_PLAYERW_VERSAO"].DBNullAsString();
            versao.VersaoMitCastEasy = drAtual["VMP_MIT_CAST_EASY_VERSAO"].DBNullAsString();
            versao.VersaoMitCastPro = drAtual["VMP_MIT_CAST_PRO_VERSAO"].DBNullAsString();

            return versao;
        }

        public override void LimpaCampos() {
            Codigo = string.Empty;
            Entidade = ValorPadrao();

            InvocaCadastroVazio();
        }

        private static VersaoMitPlayerVO ValorPadrao() {
            // Only the player fields are defaulted, so the two cast version fields keep whatever
            // the VO's own initialisation gives them.
            var ttVersao = new VersaoMitPlayerVO
            {
                VersaoMitPlayer = string.Empty,
                Data = DateTime.Now,
                Sequencial = 0,
                VersaoMitPlayerW = string.Empty,
                DataMitPlayerW = DateTime.Now
            };

            return ttVersao;
        }

        public VersaoMitPlayerVO SelecionaVersaoMitPlayer() {

            var dsTabelas = Seleciona(SQLOBJ.QuerySelecionaTodos);

            // Expects the query to return a table. With no rows, the current Entidade is returned
            // as it is, without being cleared.
            if (dsTabelas.Tables[0].Rows.Count > 0) {

                var drAtual = dsTabelas.Tables[0].Rows[0];

                Codigo = drAtual["VMP_SEQUENCIAL"].ToString();
                Entidade = MontaTo(drAtual);
            }

            return Entidade;
        }

    }
}
