/*
 * Keeps the fast-transfer behavior inherited from BalancaPrix6 but swaps the firmware file key and
 * turns off display firmware updates and offline operators, so the inherited offline-operator
 * check returns false while that flag stays cleared.
 */
using System;

using Alnolor.MGV6.Comuns;
using Alnolor.MGV6.Comuns.Utils;
using Alnolor.MGV6.Comuns.Enums;

namespace Alnolor.MGV6.Comunicacao.Balancas
{
    public class BalancaPrix6DuploDisplay : BalancaPrix6
    {
        public BalancaPrix6DuploDisplay()
        {
            DadosFast.ArquivoFirmwareBalanca = Dic.Get("arq.firmwareUpdateBalnPrix6");
            DadosFast.PodeAtualizarDisplay = false;
            DadosFast.TrabalhaComOperadoresOffLine = false;
            DadosFast.RecebeSobrecarga = true;
            DadosFast.VersaoBalancaCompativelOperadoresOffLine = String.Empty;
        }
    }
}
