/*
 * Translates screen text using JSON language files kept in this assembly's folder. On first use,
 * TraduzTag resolves the language from a JSON settings file through LerConfiguracao, which creates
 * a Portuguese default when the file is missing. It then loads the matching language file into a
 * static string cache through loadTextsTranslate and looks up the tag. SalvarConfiguracao writes
 * the settings and copies the chosen language file over the default-language file. frTranslate is
 * a base form that walks its controls on Load and replaces the text of each one that has a tag.
 * All state is static, so the first language loaded stays in use until valueTextsTranslate is
 * reset.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Newtonsoft.Json;
using talnevan.lmp.comuns.Config;
using talnevan.lmp.comuns.Log;
using Alnolor.Componentes;
using Alnolor.Componentes.Logger;

namespace talnevan.lmp.comuns.Translate
{
    public static class Translate
    {
        /// <summary>
        /// Raw JSON of the loaded language file. Once it is non-null, loadTextsTranslate serves it
        /// without reading the disk, so setting it back to null is what forces a reload.
        /// </summary>
        public static string valueTextsTranslate;
        /// <summary>
        /// Language name taken from the settings and compared against the Languages constants; it
        /// is null until TraduzTag first resolves it.
        /// </summary>
        public static string valueLanguageFile;
        /// <summary>
        /// Assembly folder with a trailing separator, filled by LerConfiguracao, or by
        /// SalvarConfiguracao when LerConfiguracao has not run.
        /// </summary>
        private static string valuePathApp;
        private static string valuePathWS;
        /// <summary>
        /// Indices 0, 1 and 2 hold the Brasil, Inglesa and Espanhola files, matching the three
        /// branches in loadTextsTranslate and its idioma fallback.
        /// </summary>
        private static string[] valueLanguageFiles = new string[] { Archives.LinguagemBrasil, Archives.LinguagemInglesa, Archives.LinguagemEspanhola };
        /// <summary>
        /// Metodo para traduzir os textos da tela
        /// </summary>
        /// <param name="tag">Id de tradução da label</param>
        /// <param name="defaultText">Texto que aparecerá caso não exista tradução para o ID desejado</param>
        public static string TraduzTag(int tag, string defaultText = "")
        {
            // Resolves the language once. If LerConfiguracao returns null, Portuguese is used.
            if (valueLanguageFile == null)
            {
                valueLanguageFile = LerConfiguracao()?.LinguagemDefault ?? Languages.PortuguesBR;
            }
            // Passes 0, so a language name matching none of the three branches loads index 0.
            // Example: for tag 42 with no entry whose TID_CODIGO is 42, the result is defaultText
            // followed by '*'.
            var text = loadTextsTranslate(0).Where(x => x.TID_CODIGO.Equals(tag)).FirstOrDefault();
            if (text == null)
            {
                // A missing translation therefore shows with a trailing '*'; with the default
                // empty defaultText the control shows only '*'.
                return defaultText + "*";
            }
            return text.TID_TEXTO;
        }
        /// <summary>
        /// Retorna a configuração de linguagem atual
        /// </summary>
        /// <returns>retorna Configuracao</returns>
        public static Configuracao LerConfiguracao()
        {
            // The settings file sits next to the assembly, not in the working directory; this line
            // also fills valuePathApp for SalvarConfiguracao.
            var basePath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            var caminhoJson = "";
            valuePathApp = basePath + Path.DirectorySeparatorChar;
            caminhoJson = valuePathApp + Archives.ParameterSaveJM;
            try
            {
                if(File.Exists(caminhoJson))
                {
                    var json = File.ReadAllText(caminhoJson);
                    return JsonConvert.DeserializeObject<Configuracao>(json);
                }
                else
                {
                    // A missing file is created with Portuguese as the default, and that same
                    // object is returned without reading it back.
                    var config = new Configuracao() { LinguagemDefault = Languages.PortuguesBR };
                    SalvarConfiguracao(config);
                    return config;
                }
            }
            catch (Exception)
            {
                // Any read or parse failure returns null, which TraduzTag turns into Portuguese.
                return null;
            }
        }
        /// <summary>
        /// Atualiza as configurações e os arquivos de idiomas com a configuração recebida
        /// </summary>
        /// <param name="configuracao">Configurações com as novas informações</param>
        public static void SalvarConfiguracao(Configuracao configuracao)
        {
            // Every failure, such as a missing language file, is swallowed, and steps already
            // finished stay in place: the settings file may be written even when the
            // default-language copy is not.
            try
            {
                // Only needed when LerConfiguracao has not yet set the folder.
                if (valuePathApp == null)
                {
                    var basePath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
                    valuePathApp = basePath + Path.DirectorySeparatorChar;
                }
                var data = JsonConvert.SerializeObject(configuracao);
                File.WriteAllText(valuePathApp + Archives.ParameterSaveJM, data);
                var basePathWS = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
                valuePathWS = basePathWS + Path.DirectorySeparatorChar;
                string json;
                // Any language other than Portuguese or English falls through to the Spanish file.
                // A null LinguagemDefault throws here, after the settings were already written,
                // and the empty catch absorbs it.
                if (configuracao.LinguagemDefault.Equals(Languages.PortuguesBR))
                {
                    json = File.ReadAllText(valuePathWS + Archives.LinguagemBrasil);                    
                }
                else if (configuracao.LinguagemDefault.Equals(Languages.Ingles))
                {
                    json = File.ReadAllText(valuePathWS + Archives.LinguagemInglesa);                    
                }
                else
                {
                    json = File.ReadAllText(valuePathWS + Archives.LinguagemEspanhola);
                }
                var basePathTranslate = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
                valuePathWS = basePathTranslate + Path.DirectorySeparatorChar;
                // Overwrites Archives.LinguagemDefault with the chosen file. valueTextsTranslate
                // is not cleared, so a cache that is already loaded keeps the old language.
                File.WriteAllText(valuePathWS + Archives.LinguagemDefault, json);
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Lê o arquivo de idioma default
        /// </summary>
        /// <param name="idioma">Escolhe o idioma para a utilização da tela</param>
        /// <returns>lista de textos com as traduções fazendo o joint com o arquivo de litst do sistema</returns>
        public static List<TextTranslate> loadTextsTranslate(int idioma = 0)
        {
            // After the first load, every call deserializes a fresh list from the cached JSON and
            // ignores idioma.
            if (valueTextsTranslate != null)
            {
                return JsonConvert.DeserializeObject<List<TextTranslate>>(valueTextsTranslate);
            }
            var basePathLang = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + Path.DirectorySeparatorChar;
            // valueLanguageFile must be non-null before the first load, or Equals throws;
            // TraduzTag sets it before calling.
            if (valueLanguageFile.Equals(Languages.PortuguesBR) && valueTextsTranslate == null)
            {
                // Like the other methods, these paths come from this assembly's folder, not the
                // working directory.
                valueTextsTranslate = File.ReadAllText(basePathLang + (valueLanguageFiles[0] ?? string.Empty));
            }
            else if (valueLanguageFile.Equals(Languages.Ingles) && valueTextsTranslate == null)
            {
                valueTextsTranslate = File.ReadAllText(basePathLang + (valueLanguageFiles[1] ?? string.Empty));
            }
            else if (valueLanguageFile.Equals(Languages.Espanhol) && valueTextsTranslate == null)
            {
                valueTextsTranslate = File.ReadAllText(basePathLang + (valueLanguageFiles[2] ?? string.Empty));
            }
            else
            {
                // Fallback for an unknown language name, using idioma as the array index; any
                // value outside 0 to 2 throws IndexOutOfRangeException.
                valueTextsTranslate = File.ReadAllText(basePathLang + (valueLanguageFiles[idioma] ?? string.Empty));
            }
            return JsonConvert.DeserializeObject<List<TextTranslate>>(valueTextsTranslate);
        }
    }
    /// <summary>
    /// Base form that translates its own controls when it loads, matching each control by an
    /// integer Tag.
    /// </summary>
    public class frTranslate : Form
    {
        private System.ComponentModel.IContainer components = null;

        public frTranslate()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Depth-first walk over child controls, and Tag 18 is never translated. A Tag that cannot
        /// convert to int throws inside the try and is logged, and because the recursion is inside
        /// the same try, that control's children are skipped.
        /// </summary>
        private void TranslateComponents(Control container)
        {
            foreach (Control c in container.Controls)
            {
                try
                {
                    if (c.Tag != null && Convert.ToInt32(c.Tag) != 18)
                    {
                        // The control's current text is the fallback, so a tag with no entry shows
                        // that text plus '*'.
                        c.Text = Translate.TraduzTag(Convert.ToInt32(c.Tag), c.Text);
                    }
                    if (c.Controls.Count > 0)
                    {
                        TranslateComponents(c);
                    }
                }
                catch (Exception ex)
                {                    
                    // Errors are logged one control at a time, so one bad Tag does not stop its
                    // siblings from being translated.
                    LoggerLMP.GeraLog($"Falha traduzir objeto LabelTag: {JsonConvert.SerializeObject(ex.Message)}, Tag: {c?.Tag}, Label: {c?.Text}", CategoriaLogAplicacao.Erro);
                }
            }
        }
        private void frTranslate_Load(object sender, EventArgs e)
        {
            // Runs only at Load, so controls added afterwards keep their text untranslated.
            TranslateComponents(this);
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Wires frTranslate_Load to the Load event; without that subscription TranslateComponents
        /// never runs.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // frTranslate
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 450);
            this.ImeMode = System.Windows.Forms.ImeMode.On;
            this.Name = "frTranslate";
            this.ShowIcon = false;
            this.Text = "Traduz Formularios Aplicação";
            this.Load += new System.EventHandler(this.frTranslate_Load);
            this.ResumeLayout(false);

        }
    }
}
