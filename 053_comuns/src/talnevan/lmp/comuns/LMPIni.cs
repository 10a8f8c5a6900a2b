/*
 * Holds three debug flags that are read from LMP.ini in the shared interop data area and kept in
 * static fields that callers can also set directly. The static constructor runs
 * VerificaSePrecisaRecarregar once, and callers can run it again so the file is re-read only when
 * its last write time has changed. CarregaIni opens the file and reads each flag through
 * LeituraAuxiliar, which writes the current value back when a key is empty. IniFileRefresh then
 * forces every flag off once the file is more than five days old.
 */
using System;
using System.IO;
using Alnolor.Componentes;
using Alnolor.Componentes.Logger;

namespace talnevan.lmp.comuns
{
	public static class LMPIni
    { 
        /// <summary>
        /// Always combined with InfoProduto.AreaSalvacaoDadosComumInterop(), so the file lives in
        /// that folder and not in the working directory.
        /// </summary>
        public const string ARQUIVO_INI = "LMP.ini";

        /// <summary>
        /// Stays null until CarregaIni has built it; Save and every LeituraAuxiliar overload use
        /// it.
        /// </summary>
        static Alnolor.Componentes.IniFile mIni;
        /// <summary>
        /// Starts at MinValue, so the first check on an existing file never matches its write time
        /// and always triggers a load.
        /// </summary>
        static DateTime mDataUltimaMudanca;
        static bool mGeraLogDebug = false;
        static bool mDebugAttFirmware = false;
        static bool mGeraLogDebugFeedback = false;

        static LMPIni()
        {
            mIni = null;
            mDataUltimaMudanca = DateTime.MinValue;
            mGeraLogDebug = false;
            mDebugAttFirmware = false;
            mGeraLogDebugFeedback = false;

            VerificaSePrecisaRecarregar();
        }

        public static bool GeraLogDebug
        {
            get { return mGeraLogDebug; }
            set { mGeraLogDebug = value; }
        }

        public static bool DebugAttFirmware
        {
            get { return mDebugAttFirmware; }
            set { mDebugAttFirmware = value; }
        }

        public static bool GeraLogDebugFeedback
        {
            get { return mGeraLogDebugFeedback; }
            set { mGeraLogDebugFeedback = value; }
        }

        public static void VerificaSePrecisaRecarregar()
        {
			FileInfo f = new FileInfo(Metodos.CompositeFullPath(InfoProduto.AreaSalvacaoDadosComumInterop(), ARQUIVO_INI));
			if (f.Exists)
			{
				// When the write time has not changed, only the age check runs, and flags set in
				// memory through the property setters are kept.
				if (mDataUltimaMudanca != f.LastWriteTime)
				{
					mDataUltimaMudanca = f.LastWriteTime;
					CarregaIni();

				}
                else
                {
                    IniFileRefresh();
                }
			}
			else
			{
				// With no file, a load is tried on every call; CarregaIni logs any error instead
				// of throwing it.
				CarregaIni();
			}
			
		}

        public static void CarregaIni()
        {
            try
            {
                mIni = new IniFile(Metodos.CompositeFullPath(InfoProduto.AreaSalvacaoDadosComumInterop(), ARQUIVO_INI));

                // The current flag is passed as the default, so an empty key keeps the in-memory
                // value and writes it back as "True" or "False".
                GeraLogDebug = LeituraAuxiliar("Geral", "GeraLogDebug", GeraLogDebug);
                DebugAttFirmware = LeituraAuxiliar("Geral", "DebugAttFirmware", DebugAttFirmware);
                GeraLogDebugFeedback = LeituraAuxiliar("Geral", "GeraLogDebugFeedback", GeraLogDebugFeedback);

                // Runs after the reads, so a stale file turns off flags that it had just set to
                // true.
                IniFileRefresh();
            }
            catch (Exception ex)
            {
                Logger.GeraLog(ex.ToString(), CategoriaLogAplicacao.Error);
            }
        }

        private static void IniFileRefresh()
        {
            FileInfo f = new FileInfo(Metodos.CompositeFullPath(InfoProduto.AreaSalvacaoDadosComumInterop(), ARQUIVO_INI));
            if (f.Exists)
            {
                // Example: today's midnight minus a write six days ago at noon gives 5.5 days,
                // more than 5, so all flags reset; a write four days ago at noon gives 3.5 days
                // and the flags are kept.
                if (DateTime.Now.Date - f.LastWriteTime > TimeSpan.FromDays(5))
                {
                    GeraLogDebug = false;
                    DebugAttFirmware = false;
                    GeraLogDebugFeedback = false;
                }
            }
        }

        /// <summary>
        /// Requires mIni to have been set by a successful CarregaIni.
        /// </summary>
        public static void Save(string secao, string chave, string valor)
        {
            mIni.WriteValue(secao, chave, valor);
        }

        /// <summary>
        /// An empty or missing key is written back with the supplied default; if that write fails
        /// the default is still used.
        /// </summary>
        private static bool LeituraAuxiliar(string secao, string chave, bool valorAssumir)
        {
            string ret = mIni.ReadValue(secao, chave, string.Empty);
            if (String.IsNullOrEmpty(ret))
            {
                try
                {
                    ret = valorAssumir.ToString();
                    mIni.WriteValue(secao, chave, ret);
                }
                catch
                {
                }
            }

            // Convert.ToBoolean accepts "True" or "False" in any case; other text throws,
            // CarregaIni catches it, and the flags after it are left unread.
            return Convert.ToBoolean(ret);
        }

        private static int LeituraAuxiliar(string secao, string chave, int valorAssumir)
        {
            string ret = mIni.ReadValue(secao, chave, string.Empty);
            if (String.IsNullOrEmpty(ret))
            {
                try
                {
                    mIni.WriteValue(secao, chave, valorAssumir.ToString());
                    ret = valorAssumir.ToString();
                }
                catch
                {
                }
            }

            // Any non-numeric text makes Convert.ToInt32 throw, and the caller sees that
            // exception.
            return Convert.ToInt32(ret);
        }

        private static string LeituraAuxiliar(string secao, string chave, string valorAssumir)
        {
            string ret = mIni.ReadValue(secao, chave, string.Empty);
            if (String.IsNullOrEmpty(ret))
            {
                try
                {
                    mIni.WriteValue(secao, chave, valorAssumir.ToString());
                    ret = valorAssumir.ToString();
                }
                catch
                {
                }
            }

            // Returns the raw text, or the default when the key was empty.
            return ret;
        }
    }

}
