/*
 * Carries registration data: company and contact details, postal code, licence and equipment data
 * as strings, a registration date, a product from EnumProdutoTALNEVAN, a MAC address, an email
 * code and a language tag. Every member is a plain get/set pair with no checks, so empty or
 * malformed values pass through unchanged.
 */
using System;
using priralix.iot.cloud.prix.core.Enums;

namespace cloud.zalvivik.LMP.Shared.TO
{
    public class InfoRegistroLMP
    {
        string _Empresa;
        string _Contato;
        string _EmailContato;
        string _TelefoneContato;
        string _CEP;
        /// <summary>
        /// DadosLicenca and DadosEquipamento are opaque strings here. Nothing in this class parses
        /// or validates them.
        /// </summary>
        string _DadosLicenca;
        string _DadosEquipamento;
        /// <summary>
        /// No DateTime Kind is set here. Whether the value is local or UTC depends on whoever
        /// assigns it, and it is DateTime.MinValue until then.
        /// </summary>
        DateTime _DataRegistro;
        /// <summary>
        /// Until assigned, this holds the enum's value 0, which may not match any named member.
        /// </summary>
        EnumProdutoTALNEVAN _Produto;
        string _MacAddress;
        string _EmailCode;
        string _Lang;

        public string Empresa
        {
            get
            {
                return _Empresa;
            }

            set
            {
                _Empresa = value;
            }
        }

        public string Contato
        {
            get
            {
                return _Contato;
            }

            set
            {
                _Contato = value;
            }
        }

        public string EmailContato
        {
            get
            {
                return _EmailContato;
            }

            set
            {
                _EmailContato = value;
            }
        }

        public string TelefoneContato
        {
            get
            {
                return _TelefoneContato;
            }

            set
            {
                _TelefoneContato = value;
            }
        }

        public string CEP
        {
            get
            {
                return _CEP;
            }

            set
            {
                _CEP = value;
            }
        }

        public string DadosLicenca
        {
            get
            {
                return _DadosLicenca;
            }

            set
            {
                _DadosLicenca = value;
            }
        }

        public string DadosEquipamento
        {
            get
            {
                return _DadosEquipamento;
            }

            set
            {
                _DadosEquipamento = value;
            }
        }

        public DateTime DataRegistro
        {
            get
            {
                return _DataRegistro;
            }

            set
            {
                _DataRegistro = value;
            }
        }

        public EnumProdutoTALNEVAN Produto
        {
            get
            {
                return _Produto;
            }

            set
            {
                _Produto = value;
            }
        }

        public string MacAddress
        {
            get
            {
                return _MacAddress;
            }

            set
            {
                _MacAddress = value;
            }
        }

        public string EmailCode
        {
            get
            {
                return _EmailCode;
            }

            set
            {
                _EmailCode = value;
            }
        }

        public string Lang
        {
            get
            {
                return _Lang;
            }

            set
            {
                _Lang = value;
            }
        }
    }
}
