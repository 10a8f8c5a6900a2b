/*
 * Bundles what an export needs: the entity type, the records as AbstractTO, the destination
 * folder, the mode (Completa, Alterados or Excluidos), a load number and an optional scale object.
 */
using System.Collections.Generic;
using cloud.zalvivik.MGV.Shared.Enum;
using cloud.zalvivik.MGV.Shared.TO;
using cloud.zalvivik.comuns.Attributes;
using cloud.zalvivik.comuns.portable.Static;

namespace cloud.zalvivik.MGV.Shared.RedeFast_Handlers
{
    public class DadosExportacao
    {
        /// <summary>
        /// This overload also sets Balanca. Passing null as the fifth argument selects it, because
        /// null converts to object but not to int.
        /// </summary>
        public DadosExportacao(EntidadeExportacaoEnumTemp _entidadeExportacao, List<AbstractTO> _listaVO, string _pastaExportacao, TipoExportacaoEnum _tipoExportacao, object _balanca, int _numeroCarga = 0)
        {
            this.EntidadeExportacao = _entidadeExportacao;
            this.ListaVO = _listaVO;
            this.PastaParaExportar = _pastaExportacao;
            this.TipoExportacao = _tipoExportacao;
            this.NumeroCarga = _numeroCarga;
            this.Balanca = _balanca;
        }

        /// <summary>
        /// This overload leaves Balanca null. With an int as the fifth argument, as in new
        /// DadosExportacao(e, lista, pasta, TipoExportacaoEnum.Completa, 5), the call binds here
        /// with NumeroCarga 5, because an int-to-int conversion beats int-to-object in overload
        /// resolution.
        /// </summary>
        public DadosExportacao(EntidadeExportacaoEnumTemp _entidadeExportacao, List<AbstractTO> _listaVO, string _pastaExportacao, TipoExportacaoEnum _tipoExportacao, int _numeroCarga = 0)
        {
            this.EntidadeExportacao = _entidadeExportacao;
            this.ListaVO = _listaVO;
            this.PastaParaExportar = _pastaExportacao;
            this.TipoExportacao = _tipoExportacao;
            this.NumeroCarga = _numeroCarga;
        }

        /// <summary>
        /// With no explicit values, Completa is 0, Alterados 1 and Excluidos 2, so an unset
        /// TipoExportacao reads Completa.
        /// </summary>
        public enum TipoExportacaoEnum
        {
            Completa,
            Alterados,
            Excluidos            
        }

        EntidadeExportacaoEnumTemp tk;
        public EntidadeExportacaoEnumTemp EntidadeExportacao
        {
        get { return this.tk; }
        set { this.tk = value; }
        }
        List<AbstractTO> tl;
        public List<AbstractTO> ListaVO
        {
        get { return this.tl; }
        set { this.tl = value; }
        }
        string tm;
        public string PastaParaExportar
        {
            get { return this.tm; }
            set { this.tm = value; }
        }
        TipoExportacaoEnum tn;
        public TipoExportacaoEnum TipoExportacao
        {
        get { return this.tn; }
        set { this.tn = value; }
        }
        int to;
        public int NumeroCarga
        {
            get { return this.to; }
            set { this.to = value; }
        }
        object tp = null;
        public object Balanca
        {
            get { return tp; }
            set { tp = value; }
        }
    }
}
