/*
 * One log record: message, numeric type, subscription number, class and method names, gateway info
 * and a timestamp. Tipo is an int, not EnumTipoLog, so any number fits. An unset Tipo holds 0,
 * which matches no EnumTipoLog member.
 */
using System;
using cloud.zalvivik.LMP.Shared.Enum;
using cloud.zalvivik.comuns.portable.TO;

namespace cloud.zalvivik.LMP.Shared.TO
{
    public class LogLMP
    {
        private string _Mensagem;
        private int _Tipo;
        private int _Assinatura;
        private string _Classe;
        private string _Metodo;
        /// <summary>
        /// Type from the comuns portable library. It stays null until assigned.
        /// </summary>
        private InfoGatewayTO _InfoLMP;
        /// <summary>
        /// No DateTime Kind is set here, and the value is DateTime.MinValue until assigned.
        /// </summary>
        DateTime _Data;

        public string Mensagem
        {
            get
            {
                return _Mensagem;
            }

            set
            {
                _Mensagem = value;
            }
        }

        public int Tipo
        {
            get
            {
                return _Tipo;
            }

            set
            {
                _Tipo = value;
            }
        }

        public int Assinatura
        {
            get
            {
                return _Assinatura;
            }

            set
            {
                _Assinatura = value;
            }
        }

        public string Classe
        {
            get
            {
                return _Classe;
            }

            set
            {
                _Classe = value;
            }
        }

        public string Metodo
        {
            get
            {
                return _Metodo;
            }

            set
            {
                _Metodo = value;
            }
        }

        public InfoGatewayTO InfoLMP
        {
            get
            {
                return _InfoLMP;
            }

            set
            {
                _InfoLMP = value;
            }
        }


        public DateTime Data
        {
            get
            {
                return _Data;
            }

            set
            {
                _Data = value;
            }
        }
    }
}
