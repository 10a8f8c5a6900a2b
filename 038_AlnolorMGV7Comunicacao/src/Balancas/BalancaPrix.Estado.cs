using System;
using Alnolor.Componentes;
using Alnolor.MGV7.Comunicacao.Handlers;

namespace Alnolor.MGV7.Comunicacao.Balancas
{
  public partial class BalancaPrix
  {
    /// <summary>
    /// Size of the state fields after the scale address: load number (4), version (8), program
    /// version (8) and labels printed (6), ASCII.
    /// </summary>
    private const int TAMANHO_CAMPOS_ESTADO = 26;

    /// <summary>
    /// Reads the state reply ("SA", scale address in BCD, then the fields above) into
    /// InformacoesBalanca and raises OnEstadoDetalhadoBalanca. A reply of another shape (a load
    /// acknowledge) or of another scale is not a state: false.
    /// </summary>
    protected virtual bool TrataEstadoDetalhadoBalanca(byte[] linha, bool dadosDMP = false)
    {
      EstadoBalanca estado = LeEstadoBalanca(linha);
      if (estado == null)
        return false;

      InformacoesBalanca = estado;
      GeraEventoEstadoDetalhadoBalanca();
      chegouEstadoDetalhadoBalanca = true;
      return true;
    }

    /// <summary>
    /// Simple state ("SB" reply): same fields, kept without raising the detailed event.
    /// </summary>
    protected virtual void TrataEstadoBalanca(byte[] linha)
    {
      EstadoBalanca estado = LeEstadoBalanca(linha);
      if (estado != null)
      {
        InformacoesBalanca = estado;
        chegouEstadoBalanca = true;
      }
    }

    private EstadoBalanca LeEstadoBalanca(byte[] linha)
    {
      if (linha == null || linha.Length < 3 + TAMANHO_CAMPOS_ESTADO || linha[2] != balBCD[0])
        return null;

      string campos = Metodos.ConvertByteListToString(linha).Substring(3, TAMANHO_CAMPOS_ESTADO);
      int numeroCarga, etiquetas;
      if (!int.TryParse(campos.Substring(0, 4), out numeroCarga) || !int.TryParse(campos.Substring(20, 6), out etiquetas))
        return null;

      EstadoBalanca estado = new EstadoBalanca();
      estado.Balanca = Codigo;
      estado.Transceptor = Transceptor;
      estado.NumeroCargaBalanca = numeroCarga.ToString();
      estado.Versao = campos.Substring(4, 8).Trim();
      estado.VersaoPrograma = campos.Substring(12, 8).Trim();
      estado.NumeroEtiquetasImpressas = etiquetas.ToString();
      return estado;
    }
  }
}
