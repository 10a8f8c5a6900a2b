/*
 * A BalancaAclas variant that only sets which model text and TipoBalancaEnum the status query
 * recognizes.
 */
using System.Collections.Generic;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.TOs;
using static Alnolor.MGV7.Comunicacao.Balancas.BalancaPrixTransferenciaArquivo;
using Metodos = Alnolor.Componentes.Metodos;

namespace Alnolor.MGV7.Comunicacao.Balancas
{
    public class BalancaAclasTS5X : BalancaAclas
    {
        public BalancaAclasTS5X() : base()
        {
            // The key is compared with the model field of the status JSON in
            // VerificaEstadoDetalhadoBalanca.
            ModeloAclas = new KeyValuePair<string, TipoBalancaEnum>(Metodos.Texto(1150039858), TipoBalancaEnum.BalancaAclasTS5X);
            DadosFast.RecebeSobrecarga = false;
        }
    }
}
