/*
 * V3 import request that adds to the store, credentials and import number the same compression,
 * manual, macro and text-file flags baseImportacao has, plus an entity type and a file name.
 * Unlike ParametrosEntradaBaseImpV3, it extends ParametrosEntradaBaseComLojaENumeroImp directly,
 * and its conteudoCompactado has no JsonIgnore, so System.Text.Json does serialize that field.
 */
using cloud.zalvivik.MGV.Shared.Enum;

namespace cloud.zalvivik.MGV.Shared.Integracao.ParametrosIntegracaoAPI
{
    public class ParametrosEntradaBaseImpTDBV3 : ParametrosEntradaBaseComLojaENumeroImp
    {
        public ParametrosEntradaBaseImpTDBV3()
        {
        }


        bool rr;
        public bool macroMT1
        {
            get { return this.rr; }
            set { this.rr = value; }
        }
        bool rs;
        public bool importacaoManual
        {
            get { return this.rs; }
            set { this.rs = value; }
        }
        bool rt;
        public bool compactado
        {
            get { return this.rt; }
            set { this.rt = value; }
        }
        string ru;
        public string conteudoCompactado
        {
            get { return this.ru; }
            set { this.ru = value; }
        }
        bool rv;
        public bool importacaodeArquivosTexto
        {
            get { return this.rv; }
            set { this.rv = value; }
        }

        //Parâmetros para o processamento de Arquivos TALNEVAN
        EnumEntidadeImportacao rw;
        /// <summary>
        /// When left unset, it reads as the EnumEntidadeImportacao member whose value is 0.
        /// </summary>
        public EnumEntidadeImportacao EntidadeImportacao
        {
        get { return this.rw; }
        set { this.rw = value; }
        }
        string rx;
        public string NomeArquivo
        {
        get { return this.rx; }
        set { this.rx = value; }
        }
    }
}
