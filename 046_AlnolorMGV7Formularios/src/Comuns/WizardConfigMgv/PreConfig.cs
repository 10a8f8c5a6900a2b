/*
 * Saves and reads wizard pre-configuration XML files, each a DataSet whose first table's first row
 * holds notes, the time of the last change and an app type. SalvaArquivoCfg creates or updates
 * that row in a file. ListaArquivos scans the pre-configuration folder, creating it if missing,
 * and keeps only the XML files whose stored app type matches the wizard's. CarregaListaArqConfig
 * then loads each of those files into a dictionary keyed by file name.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Windows.Forms;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.Utils;

namespace Alnolor.MGV7.Formularios.Comuns.WizardConfigMgv
{
    public class PreConfig
    {
        /// <summary>
        /// Builds the single-table schema; these column names are the ones SalvaArquivoCfg writes
        /// and ArquivoValido reads back.
        /// </summary>
        public static DataTable CriaDtArquivoCfg()
        {
            var dtArquivo = new DataTable { TableName = "ARQUIVOCFG" };
            DataColumn colObs = new DataColumn { DataType = typeof(string), ColumnName = "ARQCFG_OBSERVACOES" };
            dtArquivo.Columns.Add(colObs);
            DataColumn colData = new DataColumn { DataType = typeof(DateTime), ColumnName = "ARQCFG_DATA_ALTERACAO" };
            dtArquivo.Columns.Add(colData);
            DataColumn colTipoApp = new DataColumn { DataType = typeof(TipoAppEnum), ColumnName = "ARQCFG_TIPO_APP" };
            dtArquivo.Columns.Add(colTipoApp);
            return dtArquivo;
        }

        public static DataSet CriaDataSetPreConfig()
        {
            DataSet dsConfiguracao = new DataSet("DSCONFIG");
            DataTable dtArquivo = CriaDtArquivoCfg();
            dsConfiguracao.Tables.Add(dtArquivo);
            return dsConfiguracao;
        }

        public static void SalvaArquivoCfg(string obs, string nomeArqECaminho, TipoAppEnum tipoApp)
        {
            // An existing file is read as-is, so its schema comes from the XML; only a new file
            // gets the empty schema. Either way only table 0, row 0 is changed.
            DataSet ds = File.Exists(nomeArqECaminho) ? new DataSet() : CriaDataSetPreConfig();
            if (File.Exists(nomeArqECaminho))
                ds.ReadXml(nomeArqECaminho);

            // Adds a row to an empty table so that Rows[0] below exists.
            if (ds.Tables[0].Rows.Count == 0)
            {
                DataRow dr = ds.Tables[0].NewRow();
                ds.Tables[0].Rows.Add(dr);
            }
            ds.Tables[0].Rows[0]["ARQCFG_OBSERVACOES"] = obs;
            ds.Tables[0].Rows[0]["ARQCFG_DATA_ALTERACAO"] = DateTime.Now;
            ds.Tables[0].Rows[0]["ARQCFG_TIPO_APP"] = tipoApp;
            // Rewrites the whole file, including any other rows or tables that were read from it.
            ds.WriteXml(nomeArqECaminho);
        }

        public static List<String> ListaArquivos(TipoAppEnum tipoWizard)
        {
            if (!Directory.Exists(Funcoes.GetPreConfigPath()))
                Directory.CreateDirectory(Funcoes.GetPreConfigPath());

            string[] arquivosLidos = System.IO.Directory.GetFiles(Funcoes.GetPreConfigPath(), "*.XML", SearchOption.TopDirectoryOnly);
            var listaRetorno = new List<String>();
            foreach (var file in arquivosLidos)
                if (ArquivoValido(file, tipoWizard))
                    listaRetorno.Add(Path.GetFileName(file));
      
            return listaRetorno;
        }

        /// <summary>
        /// Any exception yields false: unreadable XML, no table, no row, no ARQCFG_TIPO_APP column,
        /// or text that is not a TipoAppEnum name. Enum parsing ignores case.
        /// </summary>
        private static bool ArquivoValido(string file, TipoAppEnum tipoWizard)
        {
            try
            {
                var dsConfiguracao = new DataSet();
                dsConfiguracao.ReadXml(file);
                var tipoLido = dsConfiguracao.Tables[0].Rows[0]["ARQCFG_TIPO_APP"].ToString();
                return (TipoAppEnum)Enum.Parse(typeof(TipoAppEnum), tipoLido, true) == tipoWizard;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public static DataSet CarregaArquivoConfiguracao(string fullpath, TipoAppEnum tipoWizard)
        {
            // A file that is missing or has another app type gives null, not an empty DataSet.
            if (ArquivoValido(fullpath, tipoWizard) == false)
                return null;

            var dsConfiguracao = new DataSet("DSCONFIG");
            if (!Directory.Exists(Funcoes.GetPreConfigPath()))
                Directory.CreateDirectory(Funcoes.GetPreConfigPath());

            if (File.Exists(fullpath))
            {
                dsConfiguracao.ReadXml(fullpath);
                return dsConfiguracao;
            }
            else
                return CriaDataSetPreConfig();
        }

        public static Dictionary<String, DataSet> CarregaListaArqConfig(TipoAppEnum tipoWizard)
        {
            var arquivos = ListaArquivos(tipoWizard);
            DataSet ds;
            var dc = new Dictionary<string, DataSet>();
            foreach (string arquivo in arquivos)
            {
                // The folder string and the file name are joined directly, with no separator
                // added.
                ds = CarregaArquivoConfiguracao(Funcoes.GetPreConfigPath() + arquivo, tipoWizard);
                // Keys are bare file names; a file that stops matching between listing and loading
                // is stored with a null value.
                dc.Add(arquivo, ds);
            }
            return dc;

        }

    }
}
