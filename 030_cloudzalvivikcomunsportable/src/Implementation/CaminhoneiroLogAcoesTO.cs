/*
 * Data holder for one logged action: ids for the person, subscription and vehicle, a timestamp and
 * a description text.
 */
using System;
namespace cloud.zalvivik.comuns.portable.Implementation
{
	public class CaminhoneiroLogAcoesTO
	{
		private int lyCaminhoneiroSequencial;

		/// <summary>
		/// Data is a DateTime, so an unset value is DateTime.MinValue rather than null.
		/// </summary>
		private DateTime ltData;

		private int lyAssinaturaSequencial;

		/// <summary>
		/// VeiculoSequencial is a long, while the other ids are int.
		/// </summary>
		private long lyVeiculoSequencial;


		private string lsDescricao;


		public CaminhoneiroLogAcoesTO()
		{
		}

		public int CaminhoneiroSequencial
		{
			get => lyCaminhoneiroSequencial;
			set => lyCaminhoneiroSequencial = value;
		}

		public DateTime Data
		{
			get => ltData;
			set => ltData = value;
		}

		public int AssinaturaSequencial
		{
			get => lyAssinaturaSequencial;
			set => lyAssinaturaSequencial = value;
		}

		public long VeiculoSequencial
		{
			get => lyVeiculoSequencial;
			set => lyVeiculoSequencial = value;
		}

		public string Descricao
		{
			get => lsDescricao;
			set => lsDescricao = value;
		}
	}
}
