/*
 * Reads and updates mirroring links between player rows in tbMitPlayerLight, and merges a master
 * player's region configuration with a follower's custom content. Each instance method opens the
 * inherited connection, runs one parameterized command and closes the connection in a finally
 * block, so each call stands alone. A follower row points at its master through MPL_PLAYER_REF.
 * The merge methods deserialize both JSON lists, overlay custom regions onto the master's regions
 * by area identifier, and serialize the master list back. RealizaDesassociacaoPlayes uses that
 * merge to turn each follower into an independent player before saving it.
 */
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using Alnolor.MIT.Comuns.VO;
using Alnolor.MIT.Comuns.Implementation;
using Alnolor.Componentes;

namespace Alnolor.MIT.Comuns
{
    public class MITPlayerEspelhamento : CadastroMIT
    {
        /// <summary>
        /// Returns sequential-to-description pairs for players whose mirroring flag is false,
        /// leaving out the row whose sequential equals codigoExceto. If a result row repeated a
        /// sequential, Dictionary.Add would throw.
        /// </summary>
        public Dictionary<int, string> SelecionaPlayerDisponiveisParaEspelhamento(int codigoExceto)
        {
            Dictionary<int, string> dicPlayer = new Dictionary<int, string>();

            try
            {
                AbreConexao();

                string txtsql = "SELECT MPL_SEQUENCIAL, MPL_DESCRICAO FROM tbMitPlayerLight WHERE MPL_ESPELHA_PLAYER = @MPL_ESPELHA_PLAYER AND MPL_SEQUENCIAL <> @MPL_SEQUENCIAL ORDER BY MPL_CODIGO";

                using (SqlCommand cmd = new SqlCommand(txtsql, Conexao))
                {
                    cmd.Parameters.AddWithValue(TabelaBase.GetParametro("MPL_SEQUENCIAL"), codigoExceto);
                    cmd.Parameters.AddWithValue(TabelaBase.GetParametro("MPL_ESPELHA_PLAYER"), false);
                    SqlDataAdapter adap = new SqlDataAdapter(cmd);
                    DataTable dtblLigacoes = new DataTable();
                    adap.Fill(dtblLigacoes);

                    if (dtblLigacoes.Rows.Count > 0)
                    {
                        foreach (DataRow dr in dtblLigacoes.Rows)
                        {
                            dicPlayer.Add((int)dr["MPL_SEQUENCIAL"], dr["MPL_DESCRICAO"].ToString());
                        }
                    }
                }
            }
            finally
            {
                // Runs on success and on failure, so the connection opened above is always
                // released.
                FechaConexao();
            }
            return dicPlayer;
        }

        /// <summary>
        /// Answers whether any row names this sequential in MPL_PLAYER_REF, that is, whether some
        /// player follows it as its master.
        /// </summary>
        public bool MITPlayerUtilizadoComoMestre(int sequencial)
        {
            bool retorno = false;

            try
            {
                AbreConexao();

                string txtsql = "SELECT * FROM tbMitPlayerLight WHERE MPL_PLAYER_REF = @MPL_PLAYER_REF";
                using (SqlCommand cmd = new SqlCommand(txtsql, Conexao))
                {
                    cmd.Parameters.AddWithValue(TabelaBase.GetParametro("MPL_PLAYER_REF"), sequencial);
                    SqlDataAdapter adap = new SqlDataAdapter(cmd);
                    DataTable dtblLigacoes = new DataTable();
                    adap.Fill(dtblLigacoes);

                    // Every column is fetched, but only the row count decides the answer.
                    retorno = dtblLigacoes.Rows.Count > 0;
                }
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
            finally
            {
                FechaConexao();
            }
            return retorno;
        }

        /// <summary>
        /// Sets MPL_DATA to the database server's current time on every follower of the given
        /// master. The only effect is on those rows; nothing is returned.
        /// </summary>
        public void AtualizaDataMITsDependentes(int sequencial)
        {
            try
            {
                AbreConexao();

                string txtsql = "update tbMitPlayerLight set MPL_DATA = GETDATE() WHERE MPL_PLAYER_REF  = @MPL_PLAYER_REF";
                using (SqlCommand cmd = new SqlCommand(txtsql, Conexao))
                {
                    cmd.Parameters.AddWithValue(TabelaBase.GetParametro("MPL_PLAYER_REF"), sequencial);
                    SqlDataAdapter adap = new SqlDataAdapter(cmd);
                    cmd.ExecuteNonQuery();
                }
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
            finally
            {
                FechaConexao();
            }
        }  

        /// <summary>
        /// Loads the master player by sequential through its own MITPlayerLight instance on the
        /// given connection string. If no master is found, an empty string is returned instead of
        /// merged data.
        /// </summary>
        public static string FazMergeDadosConfiguracao(int codigoMITMestre, string DadosCustomizados, string stringConexao)
        {
            string ConteudoFinal = string.Empty;
            using (MITPlayerLight mitLight = new MITPlayerLight())
            {
                mitLight.StringConexao = stringConexao;
                MitPlayerLightVO mitlightVO = mitLight.SelecionaPlayerPorSequencial(codigoMITMestre);
                if (mitlightVO != null)
                    ConteudoFinal = FazMergeDadosConfiguracao(mitlightVO.DadosConfiguracaoModelo, DadosCustomizados);
            }
            return ConteudoFinal;
        }

        /// <summary>
        /// For each master region, the first custom region with the same IdentificadorArea replaces
        /// its content fields. Example: master areas A and B with custom data for A yields A with
        /// custom content and B unchanged. Custom areas absent from the master are dropped. Empty
        /// master data makes the loop fail, while empty custom data leaves the master regions
        /// unchanged.
        /// </summary>
        public static string FazMergeDadosConfiguracao(string DadosMITMestre, string DadosCustomizados)
        {                       
            var DadosConfigMestre = DeserializaDadosDasRegioes(DadosMITMestre);
            var DadosConfigAssociados = DeserializaDadosDasRegioes(DadosCustomizados);

            foreach (var dados in DadosConfigMestre)
            {
                // A null custom list means there is nothing to overlay.
                var DadoRegiaoCustom = DadosConfigAssociados == null ? null : DadosConfigAssociados.Find(o => o.IdentificadorArea == dados.IdentificadorArea);
                if (DadoRegiaoCustom != null)
                {
                    dados.SequencialConteudo = DadoRegiaoCustom.SequencialConteudo;
                    dados.TipoConteudo = DadoRegiaoCustom.TipoConteudo;
                    dados.DescricaoConteudo = DadoRegiaoCustom.DescricaoConteudo;
                    dados.ConteudoCustomizado = DadoRegiaoCustom.ConteudoCustomizado;
                }
            }

            var StringDadosSerializados = FuncoesGerais.SerializaEmJSON(DadosConfigMestre);

            return StringDadosSerializados;
        }

        /// <summary>
        /// Maps a null or empty string to null rather than to an empty list, so callers must handle
        /// null.
        /// </summary>
        static List<DadosAssociadosRegiao> DeserializaDadosDasRegioes(string strDadosSerializados)
        {
            if (string.IsNullOrEmpty(strDadosSerializados)) return null;
            return (List<DadosAssociadosRegiao>)FuncoesGerais.DeserializaDeJSON(strDadosSerializados, typeof(List<DadosAssociadosRegiao>));
        }

        /// <summary>
        /// Detaches each follower from its master and saves it through a MITPlayerLight linked to
        /// this instance.
        /// </summary>
        public void RealizaDesassociacaoPlayes(string DadosMITMestre, List<MitPlayerLightVO> playerFilhos)
        {
            using (MITPlayerLight mitLight = new MITPlayerLight())
            {
                mitLight.LinkCadastroMIT(this);
                foreach (MitPlayerLightVO mitPlayerFilho in playerFilhos)
                {
                    // The merge reads ConteudoEditavelEspelhamento, so it must run before that
                    // field is cleared on the next line.
                    mitPlayerFilho.DadosConfiguracaoModelo = FazMergeDadosConfiguracao(DadosMITMestre, mitPlayerFilho.ConteudoEditavelEspelhamento);
                    mitPlayerFilho.ConteudoEditavelEspelhamento = string.Empty;
                    // Clearing the base reference together with the mirroring flag ends the
                    // follower relationship for this player.
                    mitPlayerFilho.MITPlayerBase = null;
                    mitPlayerFilho.EspelhaMITPlayer = false;

                    mitLight.Entidade = mitPlayerFilho;
                    // Entidade and Codigo are set for each follower before Salva, so each save
                    // targets the current child.
                    mitLight.Codigo = mitPlayerFilho.Codigo;
                    mitLight.Salva();
                }
            }
        }
    }
}
