/*
 * Attaches an integer code array to enum members and reads it back by reflection, finding the
 * field named by the value's string form.
 */
using System;
using System.Reflection;

namespace Alnolor.MGV7.Comunicacao.RedeFast
{
	public class CampoAdicionalAttribute : Attribute
	{
		private int[] _codigo;

		public int[] Codigo
		{
			get
			{
				return _codigo;
			}
			set
			{
				_codigo = value;
			}
		}

		public CampoAdicionalAttribute(int[] codigo)
		{
			Codigo = codigo;
		}

		public static int[] RecuperaAtributo(Enum valor)
		{
			CampoAdicionalAttribute[] atributos = new CampoAdicionalAttribute[0];
			FieldInfo field = valor.GetType().GetField(valor.ToString());
			if (field != null)
			{
				atributos = (CampoAdicionalAttribute[])field.GetCustomAttributes(typeof(CampoAdicionalAttribute), inherit: false);
			}
			// An undefined enum number finds no field, and a field without the attribute finds no
			// attribute; both return null rather than an empty array.
			if (atributos.Length == 0)
			{
				return null;
			}
			return atributos[0].Codigo;
		}
	}
}
