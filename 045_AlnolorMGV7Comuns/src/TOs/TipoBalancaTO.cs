/*
 * Describes a scale type: its name, photo bytes, capability flags, communication means and a set
 * of hardware codes. It carries no serialization attributes. Its languages load lazily: the first
 * read of Idiomas calls SelecionaIdiomaToPorIdHandler with the numeric Codigo and
 * NumeroDaUnidadeDeNegocio and then caches the result.
 */
using System;
using System.Collections.Generic;
using System.Collections;

namespace Alnolor.MGV7.Comuns.TOs
{
	public class TipoBalancaTO : AbstractTO
	{
		private string FNome = string.Empty;
		private byte[] FFotobalanca;
		private bool FPossuiMensagem = false;
		private bool FPossuiTeclado = false;
		private bool FPossuiMemoria = false;
		private bool FPossuiEtiqueta = false;
		private bool FAcumulaTransacao = false;
		private bool FAcumulaEtiqueta = false;
		private bool FSobrecarga = false;
		private bool FTolerancia = false;
		private DateTime FData = DateTime.Now;
		private string FObservacoes = string.Empty;
		private int? FCodigoModeloTecladoAssociado;
		/// <summary>
		/// Starts as an empty list, so it is non-null unless the setter assigns null.
		/// </summary>
		private List<MeioComunicacaoTO> FListaMeioComunicacaoTipoBal = new List<MeioComunicacaoTO>();


		private string FCodigoDoHardwareAutoManager;
		private string FCodigoTipoHardwareAutoManager;
		private string FModeloTerminalAutoManager;
		private int FValorTipoInformativaAutoManager;

		public string Nome
		{
			get { return this.FNome; }
			set { this.FNome = value; }
		}

		public byte[] Fotobalanca
		{
			get { return this.FFotobalanca; }
			set { this.FFotobalanca = value; }
		}

		public bool PossuiMensagem
		{
			get { return this.FPossuiMensagem; }
			set { this.FPossuiMensagem = value; }
		}

		public bool PossuiTeclado
		{
			get { return this.FPossuiTeclado; }
			set { this.FPossuiTeclado = value; }
		}

		public bool PossuiMemoria
		{
			get { return this.FPossuiMemoria; }
			set { this.FPossuiMemoria = value; }
		}

		public bool PossuiEtiqueta
		{
			get { return this.FPossuiEtiqueta; }
			set { this.FPossuiEtiqueta = value; }
		}

		public bool AcumulaTransacao
		{
			get { return this.FAcumulaTransacao; }
			set { this.FAcumulaTransacao = value; }
		}

		public bool AcumulaEtiqueta
		{
			get { return this.FAcumulaEtiqueta; }
			set { this.FAcumulaEtiqueta = value; }
		}

		public bool Sobrecarga
		{
			get { return this.FSobrecarga; }
			set { this.FSobrecarga = value; }
		}

		public bool Tolerancia
		{
			get { return this.FTolerancia; }
			set { this.FTolerancia = value; }
		}

		public DateTime Data
		{
			get { return this.FData; }
			set { this.FData = value; }
		}

		public string Observacoes
		{
			get { return this.FObservacoes; }
			set { this.FObservacoes = value; }
		}

		public int? CodigoModeloTecladoAssociado
		{
			get { return this.FCodigoModeloTecladoAssociado; }
			set { this.FCodigoModeloTecladoAssociado = value; }
		}

		public bool Ativo { get; set; }

		public List<MeioComunicacaoTO> ListaMeioComunicacaoTipoBal
		{
			get { return this.FListaMeioComunicacaoTipoBal; }
			set { this.FListaMeioComunicacaoTipoBal = value; }
		}

		public override string DescricaoTO
		{
			get { return this.Nome; }
		}

		public string CodigoDoHardwareAutoManager
		{
			get { return this.FCodigoDoHardwareAutoManager; }
			set { this.FCodigoDoHardwareAutoManager = value; }
		}

		public string CodigoTipoHardwareAutoManager
		{
			get { return this.FCodigoTipoHardwareAutoManager; }
			set { this.FCodigoTipoHardwareAutoManager = value; }
		}
		public string ModeloTerminalAutoManager
		{
			get { return this.FModeloTerminalAutoManager; }
			set { this.FModeloTerminalAutoManager = value; }
		}

		public int ValorTipoInformativaAutoManager
		{
			get { return this.FValorTipoInformativaAutoManager; }
			set { this.FValorTipoInformativaAutoManager = value; }
		}

		public int NumeroDaUnidadeDeNegocio { get; set; }


		/// <summary>
		/// Public field that the owner sets so that Idiomas can fetch languages; while it is null,
		/// Idiomas returns only what was assigned through its setter.
		/// </summary>
		public SelecionaTOsPorIdHandler<TipoIdiomaBalancaTO> SelecionaIdiomaToPorIdHandler;

        public int? TipoBalancaCompativel { get; set; }

		private IEnumerable<TipoIdiomaBalancaTO> _idiomas;
		public IEnumerable<TipoIdiomaBalancaTO> Idiomas
		{
			get
			{
				if (this.SelecionaIdiomaToPorIdHandler != null)
				{
					// The handler runs only while the cache is null, so if it returns null it is
					// asked again on the next read. The result is stored as returned, without
					// being copied into a list, so a deferred query would run again on each
					// enumeration. A non-numeric Codigo makes Convert.ToInt32 throw.
					this._idiomas = this._idiomas ?? SelecionaIdiomaToPorIdHandler(Convert.ToInt32(this.Codigo), this.NumeroDaUnidadeDeNegocio);
				}

				return this._idiomas;
			}

			set
			{
				this._idiomas = value;
			}
		}
	}
}
