/*
 * Describes an import to start for a store: the file count, an integer import type, the manual and
 * macro flags, a processing mode and the import's origin, with the inherited credentials.
 */
using cloud.zalvivik.MGV.Shared.Enum;
using cloud.zalvivik.comuns.Attributes;
using cloud.zalvivik.comuns.portable.Static;

namespace cloud.zalvivik.MGV.Shared.Integracao.ParametrosIntegracaoAPI
{
    public class ParametrosEntradaImportacao : ParametrosEntradaBaseComLoja
    {
        public ParametrosEntradaImportacao()
        {
        }

        int sb;
        public int quantidadeDeArquivos
        {
            get { return this.sb; }
            set { this.sb = value; }
        }
        int sc;
        public int tipoDeImportacao
        {
            get { return this.sc; }
            set { this.sc = value; }
        }
        bool sd;
        public bool macroMT1
        {
            get { return this.sd; }
            set { this.sd = value; }
        }
        bool se;
        public bool importacaoManual
        {
            get { return this.se; }
            set { this.se = value; }
        }
        /// <summary>
        /// Starts at Sincrono, so a request that never sets the mode keeps that value.
        /// </summary>
        EnumTipoProcessamentoAPIMGV sf = EnumTipoProcessamentoAPIMGV.Sincrono;
        public EnumTipoProcessamentoAPIMGV tipoProcessamentoAPI
        {
            get { return this.sf; }
            set { this.sf = value; }
        }
        /// <summary>
        /// Starts at ImportacaoViaAPI, which an object built without setting the origin keeps.
        /// </summary>
        EnumProcedenciaImportacao sg = EnumProcedenciaImportacao.ImportacaoViaAPI;
        public EnumProcedenciaImportacao ProcedenciaImportacao
        {
            get { return this.sg; }
            set { this.sg = value; }
        }
    }
}
