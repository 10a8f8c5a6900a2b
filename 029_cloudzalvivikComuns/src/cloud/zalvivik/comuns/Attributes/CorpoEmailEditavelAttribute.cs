using System;
using System.Reflection;

namespace cloud.zalvivik.comuns.Attributes
{
    /// <summary>
    /// Atributo aplicado em enums de corpo de e-mail para indicar que o conteúdo deve ser editável via rota administrativa.
    /// Cada valor de enum com este atributo gera uma linha na tabela CFG_CONFIGURACOES_CORPO_EMAIL.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field, AllowMultiple = false)]
    public class CorpoEmailEditavelAttribute : Attribute
    {
        /// <summary>
        /// TextoPadrao defaults to an empty string, so an editable body without text still gets a
        /// row.
        /// </summary>
        public CorpoEmailEditavelAttribute(int tagTraducao, int tagTraducaoPlaceholder, string textoPadrao = "")
        {
            TagTraducao = tagTraducao;
            TagTraducaoPlaceholder = tagTraducaoPlaceholder;
            TextoPadrao = textoPadrao;
        }

        /// <summary>
        /// Código da tag de tradução para o corpo HTML do e-mail.
        /// </summary>
        public int TagTraducao { get; set; }

        /// <summary>
        /// Código da tag de tradução com placeholders do corpo HTML.
        /// Ex: "Olá, {0}! Seu pedido {1} foi aprovado."
        /// </summary>
        public int TagTraducaoPlaceholder { get; set; }

        /// <summary>
        /// Texto padrão que será copiado para o campo editável na carga inicial.
        /// </summary>
        public string TextoPadrao { get; set; }

        /// <summary>
        /// Returns null when the enum has no such attribute or the value is not a named member,
        /// such as a combined or undefined value.
        /// </summary>
        public static CorpoEmailEditavelAttribute? RecuperaAttribute(Enum enumValue)
        {
            // ToString gives the member name, which reflection needs to reach the field carrying
            // the attribute.
            var membro = enumValue.GetType().GetMember(enumValue.ToString());
            if (membro.Length > 0)
            {
                var atributo = membro[0].GetCustomAttributes(typeof(CorpoEmailEditavelAttribute), false);
                if (atributo.Length > 0)
                {
                    // AllowMultiple is false, so at most one instance exists and the first one is
                    // taken.
                    return (CorpoEmailEditavelAttribute)atributo[0];
                }
            }
            return null;
        }
    }
}
