/*
 * Hands out sequential numbers that cycle through 1 to 9999 and persist across runs by keeping the
 * next value in a file. The first call to Proximo loads that file into the static slot, or creates
 * it with 1; each call then returns the current value, advances it and writes the new one back.
 */
using System;
using System.IO;
using StringBuilder = System.Text.StringBuilder;
using System.Text;

namespace Alnolor.Componentes.IndicadorIoT
{
    public class GeradorSequencial
    {
        /// <summary>
        /// Null until first loaded; afterwards holds the value the next call will return.
        /// </summary>
        static int? slot;
        
        public GeradorSequencial()
        {
        }
        public static int Proximo()
        {
            return slotProximo();
        }

        static void slotInicializar()
        {
            if (File.Exists(path: TextosCifrados.Obter(-742172623)))
            {
                try
                {
                    using (var sr = new StreamReader(path: TextosCifrados.Obter(-742172623)))
                    {
                        // An empty file gives a null line, which int.Parse rejects, so the catch
                        // restarts the count at 1.
                        slot = int.Parse(s: sr.ReadLine());
                        sr.Close();
                    }
                }
                catch (Exception ex)
                {
                    Console.WriteLine(value: TextosCifrados.Obter(-742172648));
                    Console.WriteLine(value: ex.Message);
                    slot = 1;
                }
            }
            else
            {
                slot = 1;
                slotGravar(valor: slot.Value);
            }
        }
        
        static int slotProximo()
        {
            if (slot == null)
            {
                slotInicializar();                
            }
            if (slot <= 0 || slot == int.MaxValue)
            {
                slot = 1;
            }
            var valorAtual = slot.Value;
            
            slot = slot + 1;
            // Wraps past 9999 to 0, which the next call's check turns into 1: after returning 9999
            // the file holds 0 and the next value returned is 1.
            if (slot > 9999) slot = 0;
            
            slotGravar(valor: slot.Value);
            return valorAtual;
        }
        
        static void slotGravar(int valor)
        {
            try
            {
                var sw = new StreamWriter(path: TextosCifrados.Obter(-742172623));
                sw.WriteLine(value: valor);
                sw.Close();                
            }
            catch (Exception ex)
            {
                Console.WriteLine(value: TextosCifrados.Obter(-742172578));
                Console.WriteLine(value: ex.Message);
            }
        }
    }
}
