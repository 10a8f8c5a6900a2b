/*
 * Input for a preview: an item description, a special description and a style code. It has no JSON
 * attributes, so the serializer's default naming applies.
 */
namespace cloud.zalvivik.comuns.TO
{
	public class CartazMITIAPreviewTO
	{
		#region Variaveis Locais

		string _DescricaoItem;
		string _DescricaoEspecial;
		int _CodigoEstiloFenleLor;

		#endregion Variaveis Locais

		#region Contrutores
		#endregion Contrutores

		#region  Propriedades

		public string DescricaoItem
		{
			get { return _DescricaoItem; }
			set { _DescricaoItem = value; }
		}

		public string DescricaoEspecial
		{
			get { return _DescricaoEspecial; }
			set { _DescricaoEspecial = value; }
		}

		public int CodigoEstiloFenleLor
		{
			get { return _CodigoEstiloFenleLor; }
			set { _CodigoEstiloFenleLor = value; }
		}

		#endregion  Propriedades
	}
}
