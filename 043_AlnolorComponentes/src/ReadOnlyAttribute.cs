/*
 * Marker attribute that can be applied only to fields and holds no data.
 */
namespace Alnolor.Componentes {
	using System;


	[AttributeUsage(AttributeTargets.Field)]
	public class ReadOnlyAttribute : Attribute {
		public ReadOnlyAttribute() {
			
		}
	}
}
