using System;
using System.Collections.Generic;
using System.Linq;

namespace MGV7Central.VerificacaoRequisitos
{
    /// <summary>
    /// Representa uma verificação de requisito (ex.: RAM, CPU).  
    /// </summary>
    public class RegraRequisito
    {
        /// <summary>
        /// Construtor principal.
        /// </summary>
        /// <param name="recursoRecomendado">Valor ideal recomendado.</param>
        public RegraRequisito(string recursoRecomendado)
        {
            // Every rule starts unverified and not OK, so it reads as unmet until its check runs.
            this.RecursoRecomendado = recursoRecomendado;
            this.ValorAferido = null;   // Reset automático
            this.Ok = false;            // Estado inicial
            this.Erro = false;
            Verificado = false;
        }

       
        /// <summary>
        /// Valor recomendado para o requisito (ex.: "4").
        /// </summary>
        public string RecursoRecomendado { get; set; }

        /// <summary>
        /// Valor aferido no sistema (ex.: "4 GB").  
        /// Pode ficar vazio enquanto não for comparado.
        /// </summary>
        public string ValorAferido { get; set; }

        /// <summary>
        /// Indica se o item atende a regra mínima.  
        /// Inicia sempre como False.
        /// </summary>
        public bool Ok { get; set; }

        /// <summary>
        /// Houve ERRO ao verificar ou comparar?
        /// </summary>
        public bool Erro { get; set; }

        /// <summary>
        /// O requisito já foi verificado?
        /// </summary>
        public bool Verificado { get; set; }
    }

    /// <summary>
    /// Classe para managenar os requisitos minimos
    /// </summary>
    public class GerenciadorRequisitos
    {
        /// <summary>
        /// 1 GB = 1073741824 bytes
        /// Esse é o fator de conversão de bytes para GB
        /// </summary>
        private decimal FatorGbEmBytes = 1073741824.000m;

        /// <summary>
        /// Guardara as regras
        /// </summary>
        public Dictionary<TipoRequisito, RegraRequisito> Requisitos;

        /// <summary>
        /// Read only when the rules are built in the constructor. Changing it later would not
        /// change the minimums.
        /// </summary>
        private int QuantidadeLojas;

        /// <summary>
        /// Método construtor da classe
        /// </summary>
        /// <param name="quantidadeLojas"> Quantidadelojas que o cliente possui </param>
        public GerenciadorRequisitos(int quantidadeLojas)
        {
            QuantidadeLojas = quantidadeLojas;
            DefineRequisitosMinimos();
        }

        /// <summary>
        /// Define os requisitos minimos para um determinado número de lojas
        /// </summary>
        private void DefineRequisitosMinimos()
        {
            Requisitos = new Dictionary<TipoRequisito, RegraRequisito>();

            // Ranges share the value 5, and the first matching branch wins, so 5 stores gets 2
            // cores and 4 GB. Counts 6 to 20 get the second tier.
            if (QuantidadeLojas >= 0 && QuantidadeLojas <= 5)
            {
                Requisitos[TipoRequisito.CPU] = new RegraRequisito("2");
                Requisitos[TipoRequisito.RAM] = new RegraRequisito("4");
            }
            else if (QuantidadeLojas >= 5 && QuantidadeLojas <= 20)
            {
                Requisitos[TipoRequisito.CPU] = new RegraRequisito("4");
                Requisitos[TipoRequisito.RAM] = new RegraRequisito("8");
            }
            else if (QuantidadeLojas >= 21 && QuantidadeLojas <= 50)
            {
                Requisitos[TipoRequisito.CPU] = new RegraRequisito("8");
                Requisitos[TipoRequisito.RAM] = new RegraRequisito("16");
            }
            else if (QuantidadeLojas >= 51)
            {
                Requisitos[TipoRequisito.CPU] = new RegraRequisito("16");
                Requisitos[TipoRequisito.RAM] = new RegraRequisito("32");
            }

            // Define a requisito para a resolução de vídeo
            Requisitos[TipoRequisito.Video] = new RegraRequisito("1024x768");

            // Define a requisito para o espaço em disco
            int hdNecessario = 1 * QuantidadeLojas;

            // Define a requisito para o espaço em disco
            Requisitos[TipoRequisito.HD] = new RegraRequisito(hdNecessario.ToString());
        }

        /// <summary>
        /// Verifica se todoso os requisitos estão de acordo com as regras,
        /// e retorna eles da forma que precisa para o Log da central
        /// </summary>
        /// <returns></returns>
        public Dictionary<TipoRequisito, RegraRequisito> VerificaTodosRequisitos()
        {
            // Each check catches its own exceptions, so a failure in one does not stop the others.
            // The returned dictionary is the same live instance, not a copy.
            VerificaCPU();
            VerificaHD();
            VerificaMemoria();
            VerificaVideo();
            return Requisitos;
        }

        /// <summary>
        /// Reseta o estado de verificação de todos os requisitos
        /// </summary>        
        public void ResetaVerificacao()
        {
            // Only the measured state is cleared. RecursoRecomendado keeps the values chosen from
            // the store count.
            foreach (var item in Requisitos)
            {
                item.Value.Verificado = false;
                item.Value.Ok = false;
                item.Value.Erro = false;
                item.Value.ValorAferido = null;
            }
        }

        /// <summary>
        /// Se algum requisito não foi atendido retorna true
        /// </summary>
        /// <returns></returns>
        public bool AlgumRequisitoNaoAtendido()
        {
            var requisito = Requisitos.FirstOrDefault(x => x.Value.Ok == false);

            // FirstOrDefault on a dictionary returns default(KeyValuePair), which is key RAM with
            // a null value, when nothing matches. Every stored rule is non-null, so a real match
            // never equals that default pair, and the comparison means "no failing rule found".
            // Rules not yet verified or ending in Erro still have Ok false, so they count as unmet
            // here.
            if (requisito.Equals(new KeyValuePair<TipoRequisito, RegraRequisito>()))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Verificda se o requisito mimino de memoria para abrir o sistema foi atingido
        /// </summary>
        /// <returns></returns>
        public void VerificaMemoria()
        {
            var requisito = Requisitos[TipoRequisito.RAM];
            // Once Verificado is true the stored result is reused, so repeated calls never measure
            // again until ResetaVerificacao clears it.
            if (requisito.Verificado)
            {
                return;
            }
            try
            {
                Microsoft.VisualBasic.Devices.ComputerInfo _Memoria = new Microsoft.VisualBasic.Devices.ComputerInfo();
                // Bytes to GB, for example 8589934592 / 1073741824 = 8. The comparison below uses
                // this unrounded decimal, so 7.9 GB fails a rule of "8".
                decimal valorTotal = (decimal)_Memoria.TotalPhysicalMemory / FatorGbEmBytes;

                /// Colocar aqui o valor total recuperado
                requisito.ValorAferido = valorTotal.ToString("0.##");

                // Verificado is set before the comparison, so if converting RecursoRecomendado
                // throws, the rule ends with Erro true, Ok false and Verificado true, and it is
                // not retried.
                requisito.Verificado = true;

                if (valorTotal < Convert.ToInt32(requisito.RecursoRecomendado))
                {
                    // Configurar abaixo caso não atenda o requisito mínimo
                    requisito.Ok = false;
                }
                else
                {
                    // Configurar abaixo quando for dado o OK na verificação
                    requisito.Ok = true;
                }
            }
            catch (Exception)
            {
                // Ok is left as it was (false after construction or reset), so an error also
                // counts as an unmet requisite.
                requisito.Erro = true;
            }
        }

        /// <summary>
        /// Verificda se o requisito mimino de disco para abrir o sistema foi atingido
        /// </summary>
        /// <returns></returns>
        public void VerificaHD()
        {
            var requisito = Requisitos[TipoRequisito.HD];
            if (requisito.Verificado)
            {
                return;
            }
            try
            {
                // Free space comes in MB and is turned into GB, for example 51200 MB / 1024 = 50.
                decimal valorTotal = Alnolor.MGV7.Comuns.Utils.Funcoes.RecuperaEspacoEmDiscoDisponivelEmMB() / 1024;

                /// Colocar aqui o valor total recuperado
                requisito.ValorAferido = valorTotal.ToString("0.##");

                /// Certifica se já foi verificado
                requisito.Verificado = true;

                if (valorTotal < Convert.ToInt32(requisito.RecursoRecomendado))
                {
                    // Configurar abaixo caso não atenda o requisito mínimo
                    requisito.Ok = false;
                }
                else
                {
                    // Configurar abaixo quando for dado o OK na verificação
                    requisito.Ok = true;
                }
            }
            catch (Exception)
            {
                requisito.Erro = true;
            }
        }

        /// <summary>
        /// Verificda se o requisito mimino de video para abrir o sistema foi atingido
        /// </summary>
        /// <returns></returns>
        public void VerificaVideo()
        {
            var requisito = Requisitos[TipoRequisito.Video];
            if (requisito.Verificado)
            {
                return;
            }
            try
            {
                // divide a resolução em X e Y - Ex: 1024x768
                char divisor = 'x';
                // RecursoRecomendado must be in "WIDTHxHEIGHT" form with a lowercase 'x'.
                // Otherwise the index or the conversion throws and Erro is set.
                string[] resolucaoMinima = requisito.RecursoRecomendado.Split(divisor);                

                // Converte a parte X para numero
                int ResolucaoMinimaXInt = Convert.ToInt32(resolucaoMinima[0]);

                // Converte a parte Y para numero
                int ResolucaoMinimaYInt = Convert.ToInt32(resolucaoMinima[1]);

                // Verifica se o monitor em primeira instância possui a resolução mínima
                int resolucaoAtualX = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width;

                // Verifica se o monitor em primeira instância possui a resolução mínima
                int resolucaoAtualY = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height;

                // Se não tiver e tiver mais de 1 monitor tenta no segundo
                if ((resolucaoAtualX < ResolucaoMinimaXInt || resolucaoAtualY < ResolucaoMinimaYInt) && System.Windows.Forms.Screen.AllScreens.Length > 1)
                {
                    // Verifica se em segunda instância o monitor é suficiente
                    resolucaoAtualX = System.Windows.Forms.Screen.AllScreens[1].Bounds.Width;
                    resolucaoAtualY = System.Windows.Forms.Screen.AllScreens[1].Bounds.Height;
                }

                // Se não tiver e tiver mais de 1 monitor tenta no segundo
                if (resolucaoAtualY < ResolucaoMinimaYInt && System.Windows.Forms.Screen.AllScreens.Length > 1)
                {
                    // Verifica se em segunda instância o monitor é suficiente
                    resolucaoAtualY = System.Windows.Forms.Screen.AllScreens[1].Bounds.Height;
                }

                /// Certifica se já foi verificado
                requisito.Verificado = true;

                // Coloca o valor aferido no dicionario
                requisito.ValorAferido = $"{resolucaoAtualX}x{resolucaoAtualY}";

                // Verifica se supera as recomendações
                if (resolucaoAtualX < ResolucaoMinimaXInt || resolucaoAtualY < ResolucaoMinimaYInt)
                {
                    // Configurar abaixo caso não atenda o requisito mínimo
                    requisito.Ok = false;
                }
                else
                {
                    // Configurar abaixo quando for dado o OK na verificação
                    requisito.Ok = true;
                }

            }
            catch (Exception)
            {
                requisito.Erro = true;
            }
        }

        /// <summary>
        /// Verificda se o requisito mimino de CPU para abrir o sistema foi atingido
        /// </summary>
        /// <returns></returns>
        public void VerificaCPU()
        {
            var requisito = Requisitos[TipoRequisito.CPU];
            if (requisito.Verificado)
            {
                return;
            }
            try
            {
                // Inicia a variavel que guardara o numero de CPUs
                int CpuCount = 0;

                /// Aqui ganhamos memora aumentando a segurança; used e disposed
                /// Os comando do interior do using são as operações que desejamos prefomar, neste
                /// momento estamos preenchendo o objeto na fila de gerenciamento
                using (System.Management.ManagementObjectSearcher objCPU = new System.Management.ManagementObjectSearcher("Select * FROM WIN32_Processor"))
                {
                    /// Aqui temos o armazenado que guadara o resultado da preechenção do ManagementObjectSearcher
                    using (System.Management.ManagementObjectCollection objCPUs = objCPU.Get())
                    {
                        /// Recuperamos de para cada ManagementObject agora preenchido no ManagementObjectCollection
                        foreach (System.Management.ManagementObject mObj in objCPUs)
                        {
                            // Sums physical cores over every Win32_Processor instance (one per
                            // socket). Logical threads are not counted, so 2 sockets of 4 cores
                            // gives 8.
                            CpuCount += Convert.ToInt32(mObj["NumberOfCores"]);
                        }
                    }
                }

                /// Aqui temos a quantidade total como string
                string quantidadeTotal = CpuCount.ToString();

                /// Colocar aqui o valor total recuperado
                requisito.ValorAferido = quantidadeTotal;

                /// Certifica se já foi verificado
                requisito.Verificado = true;

                /// Caso o valor dá CPU na máquina seja menor que o mínimo exigido
                if (CpuCount < Convert.ToInt32(requisito.RecursoRecomendado))
                {
                    // Configurar abaixo caso não atenda o requisito mínimo
                    requisito.Ok = false;
                }
                else
                {
                    // Configurar abaixo quando for dado o OK na verificação
                    requisito.Ok = true;
                }

            }
            catch (Exception)
            {
                requisito.Erro = true;
            }
        }

    }

    public enum TipoRequisito
        {
            RAM,
            CPU,
            Video,
            HD
        }
}
