using System;
using System.Reflection;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Comuns.Exceptions;
using Alnolor.MGV7.Formularios.Controles.ProvedoresValidacao;

namespace Alnolor.MGV7.Formularios.Controles.Atributos
{
	/// <summary>
	/// classe que define qual sera o provedor a ser utilizado para validar entrada e todo o texto.
	/// Para definir o provedor desejado se deve especificar a propriedade <see cref="System.Type" />,
	/// ela deve estar definida no assembly da aplicacao e implementar (herdar) <see cref="AbstractProvedorValidacao" />
	/// </summary>
	[AttributeUsage(AttributeTargets.Field)]
	public class ProvedorValidacaoAttribute : Attribute
	{
		private Type FTipoProvedorValidacao;
		private AbstractProvedorValidacao FProvedorValidacao;
		
		public Type TipoProvedorDeValidacao {
			get { return FTipoProvedorValidacao; }
			set { 
				FTipoProvedorValidacao = value; 
				DefineProvedorValidacaoPeloTipo(value);
			}
		}		
		
		public AbstractProvedorValidacao ProvedorValidacao {
			get { return FProvedorValidacao; }
			set { FProvedorValidacao = value; }
		}
		
		public ProvedorValidacaoAttribute(Type tipoProvedorValidacao)
		{
			FTipoProvedorValidacao = tipoProvedorValidacao;
			DefineProvedorValidacaoPeloTipo(tipoProvedorValidacao); // chama aqui para nao perder a assinatura do membro
		}
		
		private void DefineProvedorValidacaoPeloTipo(Type tipo) 
		{
			try {
				Assembly aplicacao = tipo.Assembly;
				object provedorValidacao = aplicacao.CreateInstance(tipo.FullName);
				
				if (!(provedorValidacao is AbstractProvedorValidacao)) {
					TraducaoAlnolor t = TraducaoAlnolor.ObtemInstancia();
					throw new AtlanticoComponenteException(t.TraduzTag(20003));
				}
				
				FProvedorValidacao = (AbstractProvedorValidacao) provedorValidacao;
			} catch (NullReferenceException) {
				throw new ArgumentNullException("validationProviderType");
			}
		}
	}
}
