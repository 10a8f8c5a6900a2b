/*
 * Reads and writes pre-configuration XML files kept in the folder returned by
 * Funcoes.GetPreConfigPath(). In each file, the first row of the first table holds a note, a
 * change date and the application type. Saving creates or updates that row. Listing and loading
 * accept only files whose type matches the requested one. CarregaListaArqConfig drives the read
 * path: ListaArquivos filters the folder through ArquivoValido, and each file that passes is then
 * loaded by CarregaArquivoConfiguracao, which checks it again.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Data;
using Alnolor.MGV6.Comuns.Enums;
using Alnolor.MGV6.Comuns.Utils;

namespace Alnolor.MGV6.Formularios.Comuns.WizardConfigMgv
{
    public class PreConfig
    {
        public static DataTable CriaDtArquivoCfg()
        {
            return new DataTable
            {
                TableName = "ARQUIVOCFG",
                Columns =
                {
                    new DataColumn { DataType = typeof (string), ColumnName= "ARQCFG_OBSERVACOES"},
                    new DataColumn { DataType = typeof (DateTime), ColumnName= "ARQCFG_DATA_ALTERACAO"},
                    new DataColumn { DataType = typeof (TipoAppEnum), ColumnName= "ARQCFG_TIPO_APP"}
                }
            };
        }

        public static DataSet CriaDataSetPreConfig()
        {
            DataSet dsRetorno = new DataSet("DSCONFIG");
            dsRetorno.Tables.Add(CriaDtArquivoCfg());
            return dsRetorno;
        }

        /// <summary>
        /// Creates the file or updates it in place. An existing file is read whole, and only row 0
        /// of its first table is overwritten, with a row added if there is none. Everything is then
        /// written back, so other rows and tables are kept. The date is the local time of each
        /// save.
        /// </summary>
        public static void SalvaArquivoCfg(string obs, string nomeArqECaminho, TipoAppEnum tipoApp)
        {
            DataSet ds;
            if (File.Exists(nomeArqECaminho))
            {
                ds = new DataSet();
                ds.ReadXml(nomeArqECaminho);
            }
            else
            {
                ds = CriaDataSetPreConfig();
            }
            if (ds.Tables[0].Rows.Count == 0)
            {
                DataRow dr = ds.Tables[0].NewRow();
                ds.Tables[0].Rows.Add(dr);
            }
            ds.Tables[0].Rows[0]["ARQCFG_OBSERVACOES"] = obs;
            ds.Tables[0].Rows[0]["ARQCFG_DATA_ALTERACAO"] = DateTime.Now;
            ds.Tables[0].Rows[0]["ARQCFG_TIPO_APP"] = tipoApp;
            ds.WriteXml(nomeArqECaminho);
        }

        public static List<string> ListaArquivos(TipoAppEnum tipoWizard)
        {
            // Creating the folder on first use means a fresh setup gets an empty list instead of
            // an exception.
            if (!Directory.Exists(Funcoes.GetPreConfigPath()))
                Directory.CreateDirectory(Funcoes.GetPreConfigPath());

            string[] arquivos = Directory.GetFiles(Funcoes.GetPreConfigPath(), "*.XML", SearchOption.TopDirectoryOnly);
            List<string> listaRetorno = new List<string>();
            foreach (string arquivo in arquivos)
            {
                // Only the bare file name is kept, so callers must add the folder again to open
                // it.
                if (ArquivoValido(arquivo, tipoWizard))
                    listaRetorno.Add(Path.GetFileName(arquivo));
            }

            return listaRetorno;
        }

        /// <summary>
        /// True only when the file can be read and row 0 of its first table has an ARQCFG_TIPO_APP
        /// value naming tipoWizard. Any failure, such as a missing or malformed file, no table, no
        /// row, no such column or an unknown name, yields false.
        /// </summary>
        private static bool ArquivoValido(string file, TipoAppEnum tipoWizard)
        {
            try
            {
                DataSet ds = new DataSet();
                ds.ReadXml(file);
                // ReadXml without a schema gives string columns, so the type is parsed back from
                // text by name, ignoring case.
                string tipoAppStr = ds.Tables[0].Rows[0]["ARQCFG_TIPO_APP"].ToString();
                TipoAppEnum tp = (TipoAppEnum)Enum.Parse(typeof(TipoAppEnum), tipoAppStr, true);
                return tp == tipoWizard;
            }
            catch
            {
                return false;
            }
        }

        public static DataSet CarregaArquivoConfiguracao(string fullpath, TipoAppEnum tipoWizard)
        {
            // Files of another application type, or files that cannot be read, give null rather
            // than an exception.
            if (!ArquivoValido(fullpath, tipoWizard))
            {
                return null;
            }
            DataSet dsRetorno = new DataSet("DSCONFIG");
            if (!Directory.Exists(Funcoes.GetPreConfigPath()))
                Directory.CreateDirectory(Funcoes.GetPreConfigPath());
            if (File.Exists(fullpath))
            {
                dsRetorno.ReadXml(fullpath);
                return dsRetorno;
            }
            else
                return CriaDataSetPreConfig();

        }

        public static Dictionary<string, DataSet> CarregaListaArqConfig(TipoAppEnum tipoWizard)
        {
            List<string> arquivos = ListaArquivos(tipoWizard);
            DataSet ds;
            Dictionary<string, DataSet> dicRetorno = new Dictionary<string, DataSet>();
            foreach (string file in arquivos)
            {
                // The file name is appended straight to the folder text, with no separator
                // inserted.
                string completNameWInDir = Funcoes.GetPreConfigPath() + file;
                ds = CarregaArquivoConfiguracao(completNameWInDir, tipoWizard);
                // Keys are file names from a single folder listing, so they cannot repeat.
                dicRetorno.Add(file,ds);
            }
            return dicRetorno;
        }

    }
}
