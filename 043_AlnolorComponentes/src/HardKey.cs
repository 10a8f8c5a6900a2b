/*
 * Declares three abstract int-returning operations, keyed by a system number or by software name
 * and code, for a Component subclass to implement.
 */
using System;
using System.ComponentModel;

namespace Alnolor.Componentes
{
	/// <summary>
	/// Contem as declaracoes para HardKey
	/// </summary>
	public abstract class HardKey : System.ComponentModel.Component
	{
	    public abstract int LiberaSistema(int Sistema);

        public abstract int ValidaSistema(int Sistema, string Software, string Codigo);

        public abstract int ObtemFuncionalidades(string Software, string Codigo, Byte[] Funcionalidades);
	}
}
