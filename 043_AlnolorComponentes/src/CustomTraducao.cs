using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Text;

namespace Alnolor.Componentes
{
    /// <summary>
    /// Translates numeric message codes into text using the language in IdiomaPadrao. All instances
    /// share the static language, combo path and ErrorProvider.
    /// </summary>
    public class CustomTraducao
    {
        public struct CONSTANTES
        {
            /// <summary>
            /// Fallback code handled by TraduzErroAntigo when the translation lookup returns an
            /// empty string.
            /// </summary>
            public const int ERRO_NUMERICO_INVALIDO = 118;
            public const string ERRO_TIPO_NUMERICO_INVALIDO = "Campo do tipo numérico";
        }

        private static int _idioma;
        private static string _xmlComBO;

        public class getErroProvader
        {
            /// <summary>
            /// A single static ErrorProvider is used for every control, across all instances and
            /// forms.
            /// </summary>
            public static System.Windows.Forms.ErrorProvider errorP = new System.Windows.Forms.ErrorProvider();
        }
        private static Alnolor.Componentes.CustomTraducao _singleTrad;

        /// <summary>
        /// Lazily creates one shared instance on first access. The null check has no lock around
        /// it.
        /// </summary>
        public static Alnolor.Componentes.CustomTraducao Objeto
        {
            get
            {
                if (_singleTrad == null)
                {
                    _singleTrad = new CustomTraducao();
                }

                return _singleTrad;
            }
        }

        /// <summary>
        /// obtem ou atribui o idioma interno - apenas interno!! 
        /// nao altera as mensagens ja carregadas em algum dataset 
        /// </summary>
        /// <returns></returns>
        public static int IdiomaPadrao
        {
            get { return _idioma; }
            set { _idioma = value; }
        }

        /// <summary>
        /// exibe uma messagebox com o erro traduzido  
        /// </summary>
        /// <param name="CostErro">Codigo do erro (numérico)</param>
        public void ExibeErroMensagem(int CostErro)
        {
            // Shows only the translated text. For an unknown code this may be an empty box.
            MessageBox.Show(TraduzTag(CostErro));
        }

        /// <summary>
        /// retorna o erro traduzido caso ele seja maior que 0 
        /// </summary>
        /// <param name="tag">Codigo do erro</param>
        /// <returns></returns>
        public string TraduzTag(int tag)
        {
            // A new Traducao is created and disposed on every call, so there is no caching between
            // calls.
            using (Traducao t = new Alnolor.Componentes.Traducao())
            {
                t.Idioma = IdiomaPadrao;
                string retorno = t.PegaMensagem(tag);
                if (retorno == string.Empty)
                {
                    retorno = TraduzErroAntigo(tag);
                }
                return retorno;
            }
        }
        /// <summary>
        /// retorna a mensagem traduzida caso o codigo ainda nao esteja carregado no sistema 
        /// </summary>
        /// <param name="iderro">codigo do erro</param>
        /// <returns></returns>
        private string TraduzErroAntigo(int iderro)
        {
            switch (iderro)
            {
                /*erro de digitaçao 118 */
                case CONSTANTES.ERRO_NUMERICO_INVALIDO:
                    return CONSTANTES.ERRO_TIPO_NUMERICO_INVALIDO;
                default:
                    return String.Empty;
            }
           
        }
        /// <summary>
        /// realiza um set em um erro provider 
        /// </summary>
        /// <param name="ctrl">controle a receber a msg de erro</param>
        /// <param name="CostErro">codigo do erro</param>
        public void ExiteErroProvider(Control ctrl, int CostErro)
        {
            if (CostErro == 0)
            {
                getErroProvader.errorP.SetError(ctrl, string.Empty);
            }
            else
            {
                getErroProvader.errorP.SetError(ctrl, TraduzTag(CostErro));
            }

        }
        /// <summary>
        /// retorna o erro traduzido 
        /// </summary>
        /// <param name="erroOne">codigo do erro a ser traduzido</param>
        /// <returns></returns>
        public string TraduzMsgs(int erroOne)
        {
            return TraduzTag(erroOne);
        }

        /// <summary>
        /// retorna um conjunto de erros em um string builder 
        /// </summary>
        /// <param name="ConstErro">array de codigo de erros </param>
        /// <returns></returns>
        public System.Text.StringBuilder TraduzErroTexto(string[] ConstErro)
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            int contalinha = 0;
            foreach (string s in ConstErro)
            {
                if (contalinha != 0)
                {
                    sb.Append('\n');
                }
                sb.Append(TraduzTag(Convert.ToInt32(s)));
                contalinha = contalinha + 1;
            }
            return sb;
        }
        /// <summary>
        /// refaz um dataset com suas mensagens traduzidas 
        /// </summary>
        /// <param name="Ds">dataset - mandaar vazio </param>
        /// <param name="Xml">caminho a recuperar o dataset</param>
        /// <returns></returns>
        public DataSet TraduzDataset(DataSet Ds, string Xml)
        {
            try
            {
                using (Traducao t = new Alnolor.Componentes.Traducao())
                {
                    t.Idioma = IdiomaPadrao;
                    Ds.ReadXml(Xml);
                    return t.FazTraducaoDataSet(Ds);
                }
            }
            catch
            {
            }
            return Ds;
        }

        /// <summary>
        /// Path to the XML file read by TraduzXml. It must be set before TraduzXml is called.
        /// </summary>
        public static string XmlCombo
        {
            get { return CustomTraducao._xmlComBO; }
            set { CustomTraducao._xmlComBO = value; }
        }

        /// <summary>
        /// Requires a table named nomeTabela with columns TAG and CODTAG, where every CODTAG is
        /// numeric. A missing table makes ds.Tables return null, and the Copy call then throws.
        /// </summary>
        public DataSet TraduzXml(string nomeTabela)
        {
            DataSet ds = new DataSet();
            ds.ReadXml(_xmlComBO);
            DataTable dt = new DataTable(nomeTabela);
            // A copy is needed because a DataTable can belong to only one DataSet. The original
            // table is still owned by ds.
            dt = ds.Tables[nomeTabela].Copy();
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                dt.Rows[i]["TAG"] = TraduzTag(Convert.ToInt32(dt.Rows[i]["CODTAG"].ToString()));
            }
            // CODTAG is removed only after every row's TAG has been filled from it.
            dt.Columns.Remove("CODTAG");
            DataSet dst = new DataSet();
            // After AcceptChanges the translated rows are reported as Unchanged, not Modified.
            dt.AcceptChanges();
            dst.Tables.Add(dt);
            return dst;
        }

        /// <summary>
        /// Translates column headers and combo box items only when they parse as integers. Text
        /// that is already translated fails to parse and is left alone, so calling this twice is
        /// harmless.
        /// </summary>
        public void TraduzDataGridView(System.Windows.Forms.DataGridView dgv)
        {
            int iCodErro;
            foreach (DataGridViewColumn dgvcol in dgv.Columns)
            {
                int codErro;
                if (Int32.TryParse(dgvcol.HeaderText, out codErro))
                {
                    dgvcol.HeaderText = TraduzTag(codErro);
                }
                if (dgvcol is DataGridViewComboBoxColumn)
                {
                    for (iCodErro = 0; iCodErro < (dgvcol as DataGridViewComboBoxColumn).Items.Count; iCodErro++)
                    {
                        // Items are converted with ToString, so non-string items that print as
                        // numbers are translated too. The translated item replaces the original
                        // object.
                        if (Int32.TryParse((dgvcol as DataGridViewComboBoxColumn).Items[iCodErro].ToString(), out codErro))
                        {
                            (dgvcol as DataGridViewComboBoxColumn).Items[iCodErro] = TraduzTag(codErro);
                        }
                    }
                }
            }
        }
    }
}
