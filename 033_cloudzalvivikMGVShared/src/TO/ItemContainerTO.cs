/*
 * Bundles several item lists with one int option for a single transfer. Each property only stores
 * or returns a List reference, so every list is null until assigned and callers must check for
 * null. A getter returns the same list it holds, so edits made through it change the container.
 * ListaExcluidos holds plain ints rather than ItemTO objects.
 */
using System.Collections.Generic;

namespace cloud.zalvivik.MGV.Shared.TO;

public class ItemContainerTO
{
	private List<ItemTO> listaCompleta;

	private List<ItemTO> listaAlterados;

	private List<int> listaExcluidos;

	private List<ItemTO> precosItensBalanca;

	private int opcaoComunicacaoDefinica;

	public List<ItemTO> ListaCompleta
	{
		get
		{
			return listaCompleta;
		}
		set
		{
			listaCompleta = value;
		}
	}

	public List<ItemTO> ListaAlterados
	{
		get
		{
			return listaAlterados;
		}
		set
		{
			listaAlterados = value;
		}
	}

	public List<int> ListaExcluidos
	{
		get
		{
			return listaExcluidos;
		}
		set
		{
			listaExcluidos = value;
		}
	}

	public List<ItemTO> PrecosItensBalanca
	{
		get
		{
			return precosItensBalanca;
		}
		set
		{
			precosItensBalanca = value;
		}
	}

	public int OpcaoComunicacaoDefinica
	{
		get
		{
			return opcaoComunicacaoDefinica;
		}
		set
		{
			opcaoComunicacaoDefinica = value;
		}
	}
}
