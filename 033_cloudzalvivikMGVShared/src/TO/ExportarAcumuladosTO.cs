/*
 * Options for exporting accumulated data: the AbstractTO items to export, the export mode, the
 * accumulation type, the text-file layout and a separator choice. It also carries a department
 * reference and an item reference. The class holds these values and has no export logic of its
 * own.
 */
using System;
using System.Collections.Generic;
using cloud.zalvivik.MGV.Shared.Enum;

namespace cloud.zalvivik.MGV.Shared.TO
{
    public class ExportarAcumuladosTO : AbstractTO
    {

        public ExportarAcumuladosTO()
        {
            // Starting with an empty list lets callers add entries straight away without a null
            // check; the setter can still replace it with null.
            _listaAcumulados = new List<AbstractTO>();
        }

        public List<AbstractTO> ListaAcumulados
        {
            get
            {
                return _listaAcumulados;
            }

            // Stores the caller's list reference rather than a copy, so later changes to that list
            // show here.
            set
            {
                _listaAcumulados = value;
            }
        }

        /// <summary>
        /// Each enum property defaults to the enum's zero value until set.
        /// </summary>
        public EnumExportarBalancaDados ExportarBalancaDados
        {
            get
            {
                return _exportarBalancaDados;
            }

            set
            {
                _exportarBalancaDados = value;
            }
        }

        public EnumTipoAcumulado TipoAcumulado
        {
            get
            {
                return _tipoAcumulado;
            }

            set
            {
                _tipoAcumulado = value;
            }
        }

        public EnumPadraoArquivoTexto PadraoArquivoTexto
        {
            get
            {
                return _padraoArquivoTexto;
            }

            set
            {
                _padraoArquivoTexto = value;
            }
        }

        /// <summary>
        /// Only a yes/no choice is kept here; no other separator character can be stored.
        /// </summary>
        public bool SeparadorPontoVirgula
        {
            get
            {
                return _separadorPontoVirgula;
            }

            set
            {
                _separadorPontoVirgula = value;
            }
        }

        /// <summary>
        /// The department and item references are null until set and are independent of
        /// ListaAcumulados.
        /// </summary>
        public DepartamentoTO Departamento
        {
            get
            {
                return _departamento;
            }

            set
            {
                _departamento = value;
            }
        }

        public ItemTO Item
        {
            get
            {
                return _item;
            }

            set
            {
                _item = value;
            }
        }

        public override string DescricaoTO
        {
            get
            {
                throw new Exception(System.Resources.CSLangRes.NaoImplementadoEmExportarAcumuladosTO);
            }
        }

        private List<AbstractTO> _listaAcumulados;
        private EnumExportarBalancaDados _exportarBalancaDados;

        private EnumTipoAcumulado _tipoAcumulado;

        private EnumPadraoArquivoTexto _padraoArquivoTexto;

        private bool _separadorPontoVirgula;

        private DepartamentoTO _departamento;
        private ItemTO _item;

    }
}
