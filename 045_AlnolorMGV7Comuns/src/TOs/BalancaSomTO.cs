/*
 * Carries one sound entry's slot range, order, note, sound type, raw data bytes and timestamp as
 * settable properties on top of EntidadeAssociavelTO. No property checks its value or updates
 * another, so callers must keep SlotInicio, SlotFinal and Slots consistent themselves.
 */
using System;
using Alnolor.MGV7.Comuns.Enums;

namespace Alnolor.MGV7.Comuns.TOs
{
    public class BalancaSomTO : EntidadeAssociavelTO
    {
        private int FSlotInicio;

        public int SlotInicio
        {
            get { return FSlotInicio; }
            set { FSlotInicio = value; }
        }
        private int FSlotFinal;

        public int SlotFinal
        {
            get { return FSlotFinal; }
            set { FSlotFinal = value; }
        }
        private int FOrdem;

        public int Ordem
        {
            get { return FOrdem; }
            set { FOrdem = value; }
        }
        private string FObservacao = string.Empty;

        public string Observacao
        {
            get { return FObservacao; }
            set { FObservacao = value; }
        }
        private TipoSomEnum FTipo;

        public TipoSomEnum Tipo
        {
            get { return FTipo; }
            set { FTipo = value; }
        }
        private int FSlots;

        public int Slots
        {
            get { return FSlots; }
            set { FSlots = value; }
        }
        /// <summary>
        /// Starts as a one-element byte array rather than null, so Dados can be read without a null
        /// check until a caller assigns null.
        /// </summary>
        private byte[] FDados = { default(byte) };

        public Byte[] Dados
        {
            get { return FDados; }
            set { FDados = value; }
        }
        /// <summary>
        /// Filled from the local clock at construction, so a new instance carries its creation time
        /// unless Data is assigned.
        /// </summary>
        private DateTime FData = DateTime.Now;

        public DateTime Data
        {
            get { return FData; }
            set { FData = value; }
        }
        /// <summary>
        /// Returns an empty string, so this type supplies no display text through DescricaoTO.
        /// </summary>
        public override string DescricaoTO
        {
            get { return ""; }
        }
    }
}
