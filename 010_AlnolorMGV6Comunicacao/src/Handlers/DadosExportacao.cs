/*
 * Bundles the inputs for one export into a mutable object: an entity enum, a list of AbstractTO
 * items, a folder path, an export kind, a load number and, optionally, a BalancaPrixRedeFast. The
 * two constructors differ only in whether that object is supplied. Every property is a plain
 * get/set with no validation.
 */
namespace Alnolor.MGV6.Comunicacao.Handlers
{
	using System.Collections.Generic;
	using System.Runtime.CompilerServices;
	using Alnolor.MGV6.Comunicacao.Balancas;
	using Alnolor.MGV6.Comuns.Enums;
	using Alnolor.MGV6.Comuns.TOs;

	public class DadosExportacao
	{
		private EntidadeExportacaoEnum _EntidadeExportacao;
		private List<AbstractTO> _ListaVO;
		private string _PastaParaExportar;
		private TipoExportacaoEnum _TipoExportacao;
		private int _NumeroCarga;
		private BalancaPrixRedeFast _Balanca;

		/// <summary>
		/// NumeroCarga is 0 when omitted. The list and the path are stored as given, so a null list
		/// is kept as is, and later changes to a shared list show through ListaVO.
		/// </summary>
		public DadosExportacao(EntidadeExportacaoEnum _entidadeExportacao, List<AbstractTO> _listaVO, string _pastaExportacao, TipoExportacaoEnum _tipoExportacao, BalancaPrixRedeFast _balanca, int _numeroCarga = 0)
		{
			this.EntidadeExportacao = _entidadeExportacao;
			this.ListaVO = _listaVO;
			this.PastaParaExportar = _pastaExportacao;
			this.TipoExportacao = _tipoExportacao;
			this.NumeroCarga = _numeroCarga;
			this.Balanca = _balanca;
		}

		/// <summary>
		/// Leaves Balanca null, so code that reads Balanca after using this overload must handle a
		/// missing object.
		/// </summary>
		public DadosExportacao(EntidadeExportacaoEnum _entidadeExportacao, List<AbstractTO> _listaVO, string _pastaExportacao, TipoExportacaoEnum _tipoExportacao, int _numeroCarga = 0)
		{
			this.EntidadeExportacao = _entidadeExportacao;
			this.ListaVO = _listaVO;
			this.PastaParaExportar = _pastaExportacao;
			this.TipoExportacao = _tipoExportacao;
			this.NumeroCarga = _numeroCarga;
		}

		public EntidadeExportacaoEnum EntidadeExportacao
		{
			get
			{
				return this._EntidadeExportacao;
			}
			set
			{
				this._EntidadeExportacao = value;
			}
		}

		public List<AbstractTO> ListaVO
		{
			get
			{
				return this._ListaVO;
			}
			set
			{
				this._ListaVO = value;
			}
		}

		public string PastaParaExportar
		{
			get
			{
				return this._PastaParaExportar;
			}
			set
			{
				this._PastaParaExportar = value;
			}
		}

		public TipoExportacaoEnum TipoExportacao
		{
			get
			{
				return this._TipoExportacao;
			}
			set
			{
				this._TipoExportacao = value;
			}
		}

		public int NumeroCarga
		{
			get
			{
				return this._NumeroCarga;
			}
			set
			{
				this._NumeroCarga = value;
			}
		}

		public BalancaPrixRedeFast Balanca
		{
			get
			{
				return this._Balanca;
			}
			set
			{
				this._Balanca = value;
			}
		}

		/// <summary>
		/// Nested enum with three members, numbered by default as Completa = 0, Alterados = 1 and
		/// Excluidos = 2. A default-initialised field of this type therefore holds Completa.
		/// </summary>
		public enum TipoExportacaoEnum
		{
			Completa,
			Alterados,
			Excluidos
		}
	}
}
