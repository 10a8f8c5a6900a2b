/*
 * Serializable transfer object pairing an EnumProdutoTALNEVAN product with an EnumAcao action;
 * both are plain stored values, and Acao starts at zero, which matches neither Adicionar nor
 * Remover until set.
 */
using System;
using priralix.iot.cloud.prix.core.Enums;
using talnevan.lmp.comuns.Enums;

namespace talnevan.lmp.comuns.TOs
{
    [Serializable]
    public class MonitoramentoVersaoSoftwareTO
    {
        public MonitoramentoVersaoSoftwareTO()
        {
        }

        private EnumProdutoTALNEVAN _Produto;
        public EnumProdutoTALNEVAN Produto
        {
            get { return _Produto; }
            set { _Produto = value; }
        }

        private EnumAcao _Acao;
        public EnumAcao Acao
        {
            get { return _Acao; }
            set { _Acao = value; }
        }
    }
}
