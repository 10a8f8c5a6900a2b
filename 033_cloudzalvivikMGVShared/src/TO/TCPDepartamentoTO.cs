/*
 * Data holder on AbstractTO for a department record with several password strings, display and
 * blink flags, a blink time and two device descriptions. The constructor sets some strings to
 * empty and stamps the creation time. Every property afterwards just reads or writes its field,
 * with no checks and no derived values.
 */
using System;

namespace cloud.zalvivik.MGV.Shared.TO
{
    public class TCPDepartamentoTO : AbstractTO
    {
        private int Id_F;

        private string Descricao_F;

        /// <summary>
        /// AtivaModoAuditoria, like the other bool flags here, starts false because the constructor
        /// does not set it.
        /// </summary>
        private bool AtivaModoAuditoria_F;

        private DateTime Data_F;

        /// <summary>
        /// UltimaSenhaGerada is kept apart from the three per-type UltimaSenha fields; setting one
        /// never updates the others.
        /// </summary>
        private string UltimaSenhaGerada_F;

        private bool ExibeSenhaDisplayConsumidor_F;

        private bool ExibeEndereco_F;

        /// <summary>
        /// HistoricoSenha is a single string, not a list, so any separator or format is up to the
        /// code that fills it.
        /// </summary>
        private string HistoricoSenha_F;

        private bool PiscarDepartamento_F;

        private bool PiscarSenha_F;

        /// <summary>
        /// TempoPiscando is a plain int with no range check; zero and negative values are stored as
        /// given.
        /// </summary>
        private int TempoPiscando_F;

        private string UltimaSenhaPreferencial_F;

        private string UltimaSenhaNormal_F;

        private string UltimaSenhaPreferencialMais_F;

        private string DescricaoBalanca_F;

        private string DescricaoTeclado_F;

        /// <summary>
        /// Only Descricao and the UltimaSenhaPreferencial, UltimaSenhaNormal and
        /// UltimaSenhaPreferencialMais strings are set to string.Empty here. UltimaSenhaGerada,
        /// HistoricoSenha, DescricaoBalanca and DescricaoTeclado stay null, so readers must handle
        /// both null and empty text.
        /// </summary>
        public TCPDepartamentoTO()
            : base()
        {
            this.Descricao_F = string.Empty;
            // Data defaults to the local clock at construction rather than DateTime.MinValue, so
            // two objects built at different moments carry different stamps unless a caller or
            // deserializer overwrites Data.
            this.Data_F = System.DateTime.Now;
            this.UltimaSenhaPreferencial_F = string.Empty;
            this.UltimaSenhaNormal_F = string.Empty;
            this.UltimaSenhaPreferencialMais_F = string.Empty;
        }

        /// <summary>
        /// Id starts at 0 and is not tied to the inherited Codigo; set each separately when both
        /// are used.
        /// </summary>
        public int Id
        {
            get
            {
                return this.Id_F;
            }
            set
            {
                this.Id_F = value;
            }
        }

        public string Descricao
        {
            get
            {
                return this.Descricao_F;
            }
            set
            {
                this.Descricao_F = value;
            }
        }

        public bool AtivaModoAuditoria
        {
            get
            {
                return this.AtivaModoAuditoria_F;
            }
            set
            {
                this.AtivaModoAuditoria_F = value;
            }
        }

        /// <summary>
        /// Declared as System.DateTime, which is the same type as DateTime; the value is returned
        /// as stored, with no UTC or local conversion.
        /// </summary>
        public System.DateTime Data
        {
            get
            {
                return this.Data_F;
            }
            set
            {
                this.Data_F = value;
            }
        }

        public string UltimaSenhaGerada
        {
            get
            {
                return this.UltimaSenhaGerada_F;
            }
            set
            {
                this.UltimaSenhaGerada_F = value;
            }
        }

        public string UltimaSenhaPreferencial
        {
            get
            {
                return this.UltimaSenhaPreferencial_F;
            }
            set
            {
                this.UltimaSenhaPreferencial_F = value;
            }
        }

        public string UltimaSenhaNormal
        {
            get
            {
                return this.UltimaSenhaNormal_F;
            }
            set
            {
                this.UltimaSenhaNormal_F = value;
            }
        }

        public string UltimaSenhaPreferencialMais
        {
            get
            {
                return this.UltimaSenhaPreferencialMais_F;
            }
            set
            {
                this.UltimaSenhaPreferencialMais_F = value;
            }
        }

        public bool ExibeSenhaDisplayConsumidor
        {
            get
            {
                return this.ExibeSenhaDisplayConsumidor_F;
            }
            set
            {
                this.ExibeSenhaDisplayConsumidor_F = value;
            }
        }

        public bool ExibeEndereco
        {
            get
            {
                return this.ExibeEndereco_F;
            }
            set
            {
                this.ExibeEndereco_F = value;
            }
        }

        public string HistoricoSenha
        {
            get
            {
                return this.HistoricoSenha_F;
            }
            set
            {
                this.HistoricoSenha_F = value;
            }
        }

        public bool PiscarDepartamento
        {
            get
            {
                return this.PiscarDepartamento_F;
            }
            set
            {
                this.PiscarDepartamento_F = value;
            }
        }

        public bool PiscarSenha
        {
            get
            {
                return this.PiscarSenha_F;
            }
            set
            {
                this.PiscarSenha_F = value;
            }
        }

        public int TempoPiscando
        {
            get
            {
                return this.TempoPiscando_F;
            }
            set
            {
                this.TempoPiscando_F = value;
            }
        }

        public string DescricaoBalanca
        {
            get
            {
                return this.DescricaoBalanca_F;
            }
            set
            {
                this.DescricaoBalanca_F = value;
            }
        }

        public string DescricaoTeclado
        {
            get
            {
                return this.DescricaoTeclado_F;
            }
            set
            {
                this.DescricaoTeclado_F = value;
            }
        }
    }
}
