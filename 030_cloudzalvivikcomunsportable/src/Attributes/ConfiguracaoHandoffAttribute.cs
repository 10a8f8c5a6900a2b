/*
 * Marks an enum member with a handoff description and a fallback agent that defaults to
 * EnumAgentesIA.Triagem; both are fixed once the attribute is built. RecuperaDescricao reads back
 * only the description, by reflection.
 */
using cloud.zalvivik.comuns.portable.Enums;
using System;
using System.Reflection;

namespace cloud.zalvivik.comuns.portable.Attributes
{
	[AttributeUsage(AttributeTargets.Field)]
	public class ConfiguracaoHandoffAttribute : Attribute
	{
		string descricao;

		EnumAgentesIA agentFalloff;

		public ConfiguracaoHandoffAttribute(String descricaoFalloff, EnumAgentesIA agentFalloff = EnumAgentesIA.Triagem)
		{
			AgentFalloff = agentFalloff;
			Descricao = descricaoFalloff;
		}

		public string Descricao
		{
			get => descricao;
			private set => descricao = value;
		}

		public EnumAgentesIA AgentFalloff
		{
			get => agentFalloff;
			private set => agentFalloff = value;
		}

		public static String RecuperaDescricao(Enum valor)
		{
			// Starting from an empty array lets an unknown member and a member without the
			// attribute fall through to the same string.Empty result, where
			// AcaoDefaultAgentIAAttribute returns null.
			var attributes = new ConfiguracaoHandoffAttribute[] { };
			FieldInfo fi = valor.GetType().GetField(valor.ToString());
			if (fi != null)
				attributes = (ConfiguracaoHandoffAttribute[])fi.GetCustomAttributes(
				typeof(ConfiguracaoHandoffAttribute), false);

			if (attributes.Length == 0)
				return string.Empty;

			return attributes[0].Descricao;
		}
	}
}
