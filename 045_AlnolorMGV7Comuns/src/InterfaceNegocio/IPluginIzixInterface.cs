using System;

namespace Alnolor.MGV7.Comuns.InterfaceNegocio
{
    /// <summary>
    /// Contract for a plugin. The plugin object and its parameter are untyped.
    /// </summary>
    public interface IPluginIzixInterface
    {
        /// <summary>
        /// Acionado para obter o plugin
        /// </summary>
        object GetPluginObject(object pluginParameter);

        /// <summary>
        /// Quando o plugin retornar algum erro
        /// o erro é enviado na chamada deste evento
        /// </summary>
        event Action<string, string, Exception> OnPluginError;

        /// <summary>
        /// Este evento pode ser acionao caso o SGM tenha configurado com o solicitar login.
        /// Caso este evento não seja acionado deve-se considerar que o login foi efetuado
        /// </summary>
        event RequisitarAutorizacaoHandler OnRequisitarAutorizacao;
    }
}
