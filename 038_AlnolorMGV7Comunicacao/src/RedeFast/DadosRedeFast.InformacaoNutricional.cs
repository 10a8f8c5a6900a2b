/*
 * Turns the nutrition records supplied for a scale into fixed-size binary records, either for
 * inclusion or for deletion, and counts them in HeaderFast. The public entry points,
 * MontaBufferInformacaoNutricional and MontaBufferExclusaoInformacaoNutricional, first call
 * SolicitaDadosInformacaoNutricional, which raises the die callback once to fill
 * InformacoesNutricionaisBalanca and InformacoesNutricionaisExcluidasBalanca and sets the ddb
 * flag. Next, the requested nutrition standard is lowered to one the scale supports. The matching
 * builder then fills a marshalled struct per product, passes its bytes to AdicionaDados and
 * collects them. When ComunicacaoViaArquivo is set, the lists are handed to the export handler
 * instead and null is returned.
 */
namespace Alnolor.MGV7.Comunicacao.RedeFast
{
    public partial class DadosRedeFast
    {
        /// <summary>
        /// Builds one STR_INFORMACAO_NUTRICIONAL_RDC429 record per product that has RDC429 data
        /// with a positive serving quantity. Products without it are skipped silently. A failure on
        /// one product is logged and only that product is left out.
        /// </summary>
        private unsafe System.Collections.Generic.List<byte[]> MontaListaInformacaoNutricionalRDC429()
        {
            byte[] registroBytes;
            Alnolor.MGV7.Comuns.TOs.InformacaoNutricionalRDC429TO informacaoNutricionalRDC429;
            System.Nullable<decimal> valor;
            int index;
            byte[] camposAdicionais;
            Alnolor.Componentes.WinApi.Cs30.STR_INFORMACAO_NUTRICIONAL_RDC429 registro;
            int unidadePorcao;

            // camposAdicionais is allocated once and reused for every product; it is cleared at
            // the start of each product's additional-field block.
            System.Collections.Generic.List<byte[]> list = new System.Collections.Generic.List<byte[]>();
            camposAdicionais = new byte[56];
            registro = default(Alnolor.Componentes.WinApi.Cs30.STR_INFORMACAO_NUTRICIONAL_RDC429);
            // Set before the loop so the header carries the frame size even when no record is
            // accepted by AdicionaDados.
            this.HeaderFast.QtdCharFrameInforNutricional = System.Runtime.InteropServices.Marshal.SizeOf<Alnolor.Componentes.WinApi.Cs30.STR_INFORMACAO_NUTRICIONAL_RDC429>(registro);
            byte[] valorBytes;
            object estrutura;
            byte[] codigoBytes;
            string medidaCaseiraUnidade;
            // The foreach casts each element of InformacoesNutricionaisBalanca to
            // InformacaoNutricionalTO; that cast runs outside the try block below.
            foreach (Alnolor.MGV7.Comuns.TOs.InformacaoNutricionalTO informacaoNutricionalTO in this.InformacoesNutricionaisBalanca)
            {
                try
                {
                    if (informacaoNutricionalTO.RDC429 != null && informacaoNutricionalTO.RDC429.QtdPorcao > 0)
                    {
                        informacaoNutricionalRDC429 = informacaoNutricionalTO.RDC429;
                        // The struct is rebuilt from a buffer with every byte set to 48, so any
                        // slot this pass does not write keeps that fill. None of the previous
                        // product's values survive in the reused registro.
                        byte[] bufferInicial = new byte[System.Runtime.InteropServices.Marshal.SizeOf<Alnolor.Componentes.WinApi.Cs30.STR_INFORMACAO_NUTRICIONAL_RDC429>(registro)];
                        Alnolor.Componentes.Metodos.MemSet(bufferInicial, 48);
                        estrutura = registro;
                        Alnolor.Componentes.Metodos.ByteArrayToStructure(bufferInicial, ref estrutura);
                        registro = (Alnolor.Componentes.WinApi.Cs30.STR_INFORMACAO_NUTRICIONAL_RDC429)estrutura;
                        // The code is trimmed and left-padded with '0' to six characters, e.g. "
                        // 42" becomes "000042". Only the first six bytes are copied, so a longer
                        // code keeps just its leading six characters.
                        codigoBytes = Alnolor.Componentes.Metodos.ConvertStringToByteList(informacaoNutricionalTO.Codigo.Trim().PadLeft(6, '0'));
                        System.Runtime.InteropServices.Marshal.Copy(codigoBytes, 0, new System.IntPtr(registro.CodigoProduto), 6);
                        // Compatible scales get 3 or 4 (false/true plus 3). Other scales get 0 or
                        // 1 straight from the boolean.
                        if (this.ObjetoBalanca.BalancaCompativelComFracaoMedidaCaseiraPersonalizada())
                        {
                            registro.QtdCasasDecimaisNaBalanca = System.Convert.ToByte(System.Convert.ToInt32(informacaoNutricionalTO.RDC429UtilizaCampoAdicional) + 3);
                        }
                        else
                        {
                            registro.QtdCasasDecimaisNaBalanca = System.Convert.ToByte(informacaoNutricionalTO.RDC429UtilizaCampoAdicional);
                        }
                        // Numbers are written as their formatted text from the start of each slot.
                        // Any remaining bytes of the slot keep the 48 fill.
                        valorBytes = Alnolor.Componentes.Metodos.ConvertStringToByteList(string.Format("{0}", informacaoNutricionalRDC429.QtdPorcaoEmbalagem));
                        System.Runtime.InteropServices.Marshal.Copy(valorBytes, 0, new System.IntPtr(registro.QtdPorcaoEmbalagem), valorBytes.Length);
                        valorBytes = Alnolor.Componentes.Metodos.ConvertStringToByteList(string.Format("{0}", informacaoNutricionalRDC429.QtdPorcao));
                        System.Runtime.InteropServices.Marshal.Copy(valorBytes, 0, new System.IntPtr(registro.QtdPorcaoTable), valorBytes.Length);
                        // Packs MedidaCaseira and UnidadePorcao into one byte. The upper seven
                        // bits come from MedidaCaseira and the lowest bit comes from
                        // UnidadePorcao. Example: MedidaCaseira 5 gives "101", padded to
                        // "00000101", with the first character removed giving "0000101".
                        // UnidadePorcao 1 appends "1", so "00001011" parses to 11. For values 128
                        // to 255 the padding adds nothing and the removal drops their top bit.
                        medidaCaseiraUnidade = System.Convert.ToString(informacaoNutricionalRDC429.MedidaCaseira, 2).PadLeft(8, '0').ToString().Remove(0, 1);
                        // UnidadePorcao must render as "0" or "1" so the string stays binary. Any
                        // other digit makes Convert.ToByte throw, and the catch drops the record.
                        unidadePorcao = (int)informacaoNutricionalRDC429.UnidadePorcao;
                        medidaCaseiraUnidade += unidadePorcao.ToString();
                        registro.MedidaCaseiraUnidade = System.Convert.ToByte(medidaCaseiraUnidade, 2);
                        registro.DescricaoMedidaCaseira = (byte)informacaoNutricionalRDC429.DescricaoMedidaCaseira;
                        registro.FracaoMedidaCaseira = (byte)informacaoNutricionalRDC429.FracaoMedidaCaseira;
                        // A null ValorEnergetico is written as 0 through NullAsInt.
                        valorBytes = Alnolor.Componentes.Metodos.ConvertStringToByteList(string.Format("{0}", Alnolor.Componentes.Metodos.NullAsInt(informacaoNutricionalRDC429.ValorEnergetico, 0)));
                        System.Runtime.InteropServices.Marshal.Copy(valorBytes, 0, new System.IntPtr(registro.ValorCalórico), valorBytes.Length);
                        registro.ValorCalórico_VD = (byte)informacaoNutricionalRDC429.Energetico_VD;
                        valor = informacaoNutricionalRDC429.Carboidrato;
                        // Nutrient amounts are sent with one implied decimal: multiplied by 10 and
                        // truncated. For example, 12.37 becomes 123.7, which is truncated to 123
                        // and written as "123". A null value makes .Value throw, and the catch
                        // drops the record.
                        valorBytes = Alnolor.Componentes.Metodos.ConvertStringToByteList(string.Format("{0}", (int)decimal.Truncate(valor.Value * new decimal(10))));
                        System.Runtime.InteropServices.Marshal.Copy(valorBytes, 0, new System.IntPtr(registro.Carboidrato), valorBytes.Length);
                        registro.Carboidratos_VD = (byte)informacaoNutricionalRDC429.Carboidratos_VD;
                        valor = informacaoNutricionalRDC429.AcucaresTotais;
                        valorBytes = Alnolor.Componentes.Metodos.ConvertStringToByteList(string.Format("{0}", (int)decimal.Truncate(valor.Value * new decimal(10))));
                        System.Runtime.InteropServices.Marshal.Copy(valorBytes, 0, new System.IntPtr(registro.AcucaresTotais), valorBytes.Length);
                        valor = informacaoNutricionalRDC429.AcucaresAdicionados;
                        valorBytes = Alnolor.Componentes.Metodos.ConvertStringToByteList(string.Format("{0}", (int)decimal.Truncate(valor.Value * new decimal(10))));
                        System.Runtime.InteropServices.Marshal.Copy(valorBytes, 0, new System.IntPtr(registro.AcucaresAdicionados), valorBytes.Length);
                        registro.AcucarAdicionado_VD = (byte)informacaoNutricionalRDC429.AcucarAdicionado_VD;
                        valor = informacaoNutricionalRDC429.Proteina;
                        valorBytes = Alnolor.Componentes.Metodos.ConvertStringToByteList(string.Format("{0}", (int)decimal.Truncate(valor.Value * new decimal(10))));
                        System.Runtime.InteropServices.Marshal.Copy(valorBytes, 0, new System.IntPtr(registro.Proteina), valorBytes.Length);
                        registro.Proteina_VD = (byte)informacaoNutricionalRDC429.Proteina_VD;
                        valor = informacaoNutricionalRDC429.GorduraTotal;
                        valorBytes = Alnolor.Componentes.Metodos.ConvertStringToByteList(string.Format("{0}", (int)decimal.Truncate(valor.Value * new decimal(10))));
                        System.Runtime.InteropServices.Marshal.Copy(valorBytes, 0, new System.IntPtr(registro.GorduraTotal), valorBytes.Length);
                        registro.GorduraTotal_VD = (byte)informacaoNutricionalRDC429.GorduraTotal_VD;
                        valor = informacaoNutricionalRDC429.GorduraSaturada;
                        valorBytes = Alnolor.Componentes.Metodos.ConvertStringToByteList(string.Format("{0}", (int)decimal.Truncate(valor.Value * new decimal(10))));
                        System.Runtime.InteropServices.Marshal.Copy(valorBytes, 0, new System.IntPtr(registro.GorduraSaturada), valorBytes.Length);
                        registro.GorduraSaturada_VD = (byte)informacaoNutricionalRDC429.GorduraSaturada_VD;
                        valor = informacaoNutricionalRDC429.GorduraTrans;
                        valorBytes = Alnolor.Componentes.Metodos.ConvertStringToByteList(string.Format("{0}", (int)decimal.Truncate(valor.Value * new decimal(10))));
                        System.Runtime.InteropServices.Marshal.Copy(valorBytes, 0, new System.IntPtr(registro.GorduraTrans), valorBytes.Length);
                        registro.GorduraTrans_VD = (byte)informacaoNutricionalRDC429.GorduraTrans_VD;
                        valor = informacaoNutricionalRDC429.FibraAlimentar;
                        valorBytes = Alnolor.Componentes.Metodos.ConvertStringToByteList(string.Format("{0}", (int)decimal.Truncate(valor.Value * new decimal(10))));
                        System.Runtime.InteropServices.Marshal.Copy(valorBytes, 0, new System.IntPtr(registro.FibraAlimentar), valorBytes.Length);
                        registro.FibraAlimentar_VD = (byte)informacaoNutricionalRDC429.Fibra_VD;
                        valor = informacaoNutricionalRDC429.Sodio;
                        valorBytes = Alnolor.Componentes.Metodos.ConvertStringToByteList(string.Format("{0}", (int)decimal.Truncate(valor.Value * new decimal(10))));
                        System.Runtime.InteropServices.Marshal.Copy(valorBytes, 0, new System.IntPtr(registro.Sodio), valorBytes.Length);
                        registro.Sodio_VD = (byte)informacaoNutricionalRDC429.Sodio_VD;
                        // Booleans become 0 or 1 through Convert.ToByte.
                        registro.AltoAcucarAdicionado = System.Convert.ToByte(informacaoNutricionalRDC429.AltoAcucarAdicionado);
                        registro.AltoGorduraSaturada = System.Convert.ToByte(informacaoNutricionalRDC429.AltoGorduraSaturada);
                        registro.AltoSodio = System.Convert.ToByte(informacaoNutricionalRDC429.AltoSodio);
                        // Lactose and galactose use the same ×10 truncated encoding as the
                        // nutrients above.
                        valor = informacaoNutricionalRDC429.Lactose;
                        valorBytes = Alnolor.Componentes.Metodos.ConvertStringToByteList(string.Format("{0}", (int)decimal.Truncate(valor.Value * new decimal(10))));
                        System.Runtime.InteropServices.Marshal.Copy(valorBytes, 0, new System.IntPtr(registro.LactoseGlobal), valorBytes.Length);
                        valor = informacaoNutricionalRDC429.Galactose;
                        valorBytes = Alnolor.Componentes.Metodos.ConvertStringToByteList(string.Format("{0}", (int)decimal.Truncate(valor.Value * new decimal(10))));
                        System.Runtime.InteropServices.Marshal.Copy(valorBytes, 0, new System.IntPtr(registro.GalactoseGlobal), valorBytes.Length);
                        registro.CalculaPorcoesEmbalagem = System.Convert.ToByte(informacaoNutricionalRDC429.CalculaPorcoesEmbalagem);
                        registro.ImprimeLactoseEGalactose = System.Convert.ToByte(informacaoNutricionalRDC429.ImprimeLactoseEGalactose);
                        // Numerator and denominator are only sent when the custom fraction is in
                        // use. Otherwise both are 0 rather than the 48 fill.
                        if (informacaoNutricionalRDC429.UtilizaFracaoMedidaCaseiraPersonalizada)
                        {
                            registro.NumeradorFracaoMedidaCaseiraPersonalizada = System.Convert.ToByte(informacaoNutricionalRDC429.NumeradorFracaoMedidaCaseiraPersonalizada);
                            registro.DenominadorFracaoMedidaCaseiraPersonalizada = System.Convert.ToByte(informacaoNutricionalRDC429.DenominadorFracaoMedidaCaseiraPersonalizada);
                        }
                        else
                        {
                            registro.NumeradorFracaoMedidaCaseiraPersonalizada = 0;
                            registro.DenominadorFracaoMedidaCaseiraPersonalizada = 0;
                        }
                        // Clears the reused buffer so fields from the previous product do not leak
                        // into this one. With no additional fields, the 56-byte slot is sent as
                        // all zeros.
                        Alnolor.Componentes.Metodos.MemSet(camposAdicionais, 0);
                        registro.QtdCamposAdicionais = 0;
                        if (informacaoNutricionalTO.CamposAdicionaisRDC429 != null)
                        {
                            // Caps the list at eight entries and writes the shortened list back
                            // into the caller's TO, so the cap is visible outside this method.
                            informacaoNutricionalTO.CamposAdicionaisRDC429 = System.Linq.Enumerable.ToList<Alnolor.MGV7.Comuns.TOs.CampoAdicionalRDC429>(System.Linq.Enumerable.Take<Alnolor.MGV7.Comuns.TOs.CampoAdicionalRDC429>(informacaoNutricionalTO.CamposAdicionaisRDC429, 8));
                        }
                        // When the flag is set, the list is dereferenced without a null check. A
                        // null list throws, and the catch drops the record.
                        if (informacaoNutricionalTO.RDC429UtilizaCampoAdicional)
                        {
                            // Count is taken after the eight-item cap, so it fits in the byte.
                            registro.QtdCamposAdicionais = (byte)informacaoNutricionalTO.CamposAdicionaisRDC429.Count;
                            index = 0;
                            foreach (Alnolor.MGV7.Comuns.TOs.CampoAdicionalRDC429 campoAdicionalRDC429 in informacaoNutricionalTO.CamposAdicionaisRDC429)
                            {
                                // Each field is laid out back to back: a type byte, the text of
                                // Valor×10 truncated, then a daily-value byte. For example, type
                                // 3, Valor 2.5 and ValorDiario 4 give 3, the bytes of "25", then
                                // 4.
                                camposAdicionais[index] = (byte)campoAdicionalRDC429.TipoCampo;
                                index++;
                                // index advances by the actual byte length of the text, so fields
                                // are variable width and unused tail bytes stay 0.
                                valorBytes = Alnolor.Componentes.Metodos.ConvertStringToByteList(string.Format("{0}", (int)decimal.Truncate(campoAdicionalRDC429.Valor * new decimal(10))));
                                System.Array.Copy(valorBytes, 0, camposAdicionais, index, valorBytes.Length);
                                index += valorBytes.Length;
                                camposAdicionais[index] = (byte)campoAdicionalRDC429.ValorDiario;
                                index++;
                            }
                        }
                        // The full 56-byte buffer is copied whatever the number of fields.
                        System.Runtime.InteropServices.Marshal.Copy(camposAdicionais, 0, new System.IntPtr(registro.CamposAdicionais), camposAdicionais.Length);
                        registroBytes = Alnolor.Componentes.Metodos.StructureToByteArray(registro);
                        // The header counters only move when AdicionaDados accepts the bytes. A
                        // full transmission counts into InforNutricionaisTransmitir; otherwise the
                        // record counts as changed data in both the header and
                        // _controleTransmissao.
                        if (this.AdicionaDados(registroBytes, false, 0))
                        {
                            if (this._controleTransmissao.PREPARAR_TX_IN_COMPLETA)
                            {
                                this.HeaderFast.InforNutricionaisTransmitir++;
                            }
                            else
                            {
                                this.HeaderFast.InforNutricionaisAlteradasTransmitir++;
                                this._controleTransmissao.QTD_DADOS_ALTERADOS++;
                            }
                            this.HeaderFast.QtdCharFrameInforNutricional = System.Runtime.InteropServices.Marshal.SizeOf<Alnolor.Componentes.WinApi.Cs30.STR_INFORMACAO_NUTRICIONAL_RDC429>(registro);
                        }
                        // The record is added to the returned list whether or not AdicionaDados
                        // accepted it.
                        list.Add(registroBytes);
                    }
                }
                catch (System.Exception ex)
                {
                    // The exception is logged under this method's name and the loop continues with
                    // the next product.
                    this.GeraLogComunicacao(System.Reflection.MethodBase.GetCurrentMethod().Name, ex, base.GetType().ToString(), Alnolor.Componentes.Logger.CategoriaLogAplicacao.Erro);
                }
            }
            return list;
        }

        /// <summary>
        /// Builds one STR_INFORMACAO_NUTRICIONAL_RESOLUCAO_333_2011 record per element, with no
        /// filter on content. Per-element failures are logged and that element is left out.
        /// </summary>
        private unsafe System.Collections.Generic.List<byte[]> MontaListaInformacaoNutricional333_2011()
        {
            byte[] bufferInicial;
            Alnolor.Componentes.WinApi.Cs30.STR_INFORMACAO_NUTRICIONAL_RESOLUCAO_333_2011 registro;
            byte[] valorBytes;
            System.Collections.Generic.List<byte[]> list = new System.Collections.Generic.List<byte[]>();
            registro = default(Alnolor.Componentes.WinApi.Cs30.STR_INFORMACAO_NUTRICIONAL_RESOLUCAO_333_2011);
            this.HeaderFast.QtdCharFrameInforNutricional = System.Runtime.InteropServices.Marshal.SizeOf<Alnolor.Componentes.WinApi.Cs30.STR_INFORMACAO_NUTRICIONAL_RESOLUCAO_333_2011>(registro);
            byte[] registroBytes;
            object estrutura;
            // Elements are cast to InformacaoNutricional_333_2011TO by the foreach, outside the
            // try block.
            foreach (Alnolor.MGV7.Comuns.TOs.InformacaoNutricional_333_2011TO informacaoNutricional_333_2011TO in this.InformacoesNutricionaisBalanca)
            {
                try
                {
                    // Every pass starts from a struct whose bytes are all 48, so unwritten slots
                    // keep that fill and nothing carries over from the previous element.
                    bufferInicial = new byte[System.Runtime.InteropServices.Marshal.SizeOf<Alnolor.Componentes.WinApi.Cs30.STR_INFORMACAO_NUTRICIONAL_RESOLUCAO_333_2011>(registro)];
                    Alnolor.Componentes.Metodos.MemSet(bufferInicial, 48);
                    estrutura = registro;
                    Alnolor.Componentes.Metodos.ByteArrayToStructure(bufferInicial, ref estrutura);
                    registro = (Alnolor.Componentes.WinApi.Cs30.STR_INFORMACAO_NUTRICIONAL_RESOLUCAO_333_2011)estrutura;
                    // The same six-character zero-padded code rule as the RDC429 builder applies;
                    // only the first six bytes are copied.
                    valorBytes = Alnolor.Componentes.Metodos.ConvertStringToByteList(informacaoNutricional_333_2011TO.Codigo.Trim().PadLeft(6, '0'));
                    System.Runtime.InteropServices.Marshal.Copy(valorBytes, 0, new System.IntPtr(registro.CodigoProduto), 6);
                    // The record carries the product code twice. The first half is tagged with 48,
                    // the same value as the fill, and the second half (CodigoProduto2) is tagged
                    // with 49.
                    registro.UtilizaInformacaoNutricional = 48;
                    // Text fields are right-padded with NUL to 18 and 20 characters. The copy is
                    // limited to the slot size, so longer text is cut to fit.
                    valorBytes = Alnolor.Componentes.Metodos.ConvertStringToByteList(informacaoNutricional_333_2011TO.Porcion.PadRight(18, '\0'));
                    System.Runtime.InteropServices.Marshal.Copy(valorBytes, 0, new System.IntPtr(registro.Portion), System.Math.Min(valorBytes.Length, 18));
                    valorBytes = Alnolor.Componentes.Metodos.ConvertStringToByteList(informacaoNutricional_333_2011TO.Contiene.PadRight(20, '\0'));
                    System.Runtime.InteropServices.Marshal.Copy(valorBytes, 0, new System.IntPtr(registro.Contiene), System.Math.Min(valorBytes.Length, 20));
                    // Calories and calories from fat, the VD percentages, the vitamins, calcium
                    // and iron are written as their plain formatted text. The gram amounts below
                    // are scaled by 10 and truncated.
                    valorBytes = Alnolor.Componentes.Metodos.ConvertStringToByteList(string.Format("{0}", informacaoNutricional_333_2011TO.Calorias));
                    System.Runtime.InteropServices.Marshal.Copy(valorBytes, 0, new System.IntPtr(registro.Calorias), valorBytes.Length);
                    valorBytes = Alnolor.Componentes.Metodos.ConvertStringToByteList(string.Format("{0}", informacaoNutricional_333_2011TO.CalGrasa));
                    System.Runtime.InteropServices.Marshal.Copy(valorBytes, 0, new System.IntPtr(registro.CalGrasa), valorBytes.Length);
                    valorBytes = Alnolor.Componentes.Metodos.ConvertStringToByteList(informacaoNutricional_333_2011TO.Codigo.Trim().PadLeft(6, '0'));
                    System.Runtime.InteropServices.Marshal.Copy(valorBytes, 0, new System.IntPtr(registro.CodigoProduto2), 6);
                    registro.UtilizaInformacaoNutricional2 = 49;
                    // For example, a Grasa of 3.46 becomes 34.6, truncated to 34, and is written
                    // as "34".
                    valorBytes = Alnolor.Componentes.Metodos.ConvertStringToByteList(string.Format("{0}", (int)decimal.Truncate((decimal)informacaoNutricional_333_2011TO.Grasa * new decimal(10))));
                    System.Runtime.InteropServices.Marshal.Copy(valorBytes, 0, new System.IntPtr(registro.Grasa), valorBytes.Length);
                    valorBytes = Alnolor.Componentes.Metodos.ConvertStringToByteList(string.Format("{0}", informacaoNutricional_333_2011TO.GrasaVD));
                    System.Runtime.InteropServices.Marshal.Copy(valorBytes, 0, new System.IntPtr(registro.GrasaVD), valorBytes.Length);
                    valorBytes = Alnolor.Componentes.Metodos.ConvertStringToByteList(string.Format("{0}", (int)decimal.Truncate((decimal)informacaoNutricional_333_2011TO.GrasaSat * new decimal(10))));
                    System.Runtime.InteropServices.Marshal.Copy(valorBytes, 0, new System.IntPtr(registro.GrasaSat), valorBytes.Length);
                    valorBytes = Alnolor.Componentes.Metodos.ConvertStringToByteList(string.Format("{0}", informacaoNutricional_333_2011TO.GrasaSatVD));
                    System.Runtime.InteropServices.Marshal.Copy(valorBytes, 0, new System.IntPtr(registro.GrasaSatVD), valorBytes.Length);
                    valorBytes = Alnolor.Componentes.Metodos.ConvertStringToByteList(string.Format("{0}", (int)decimal.Truncate((decimal)informacaoNutricional_333_2011TO.Trans * new decimal(10))));
                    System.Runtime.InteropServices.Marshal.Copy(valorBytes, 0, new System.IntPtr(registro.Trans), valorBytes.Length);
                    valorBytes = Alnolor.Componentes.Metodos.ConvertStringToByteList(string.Format("{0}", (int)decimal.Truncate((decimal)informacaoNutricional_333_2011TO.Colest * new decimal(10))));
                    System.Runtime.InteropServices.Marshal.Copy(valorBytes, 0, new System.IntPtr(registro.Colest), valorBytes.Length);
                    valorBytes = Alnolor.Componentes.Metodos.ConvertStringToByteList(string.Format("{0}", informacaoNutricional_333_2011TO.ColestVD));
                    System.Runtime.InteropServices.Marshal.Copy(valorBytes, 0, new System.IntPtr(registro.ColestVD), valorBytes.Length);
                    valorBytes = Alnolor.Componentes.Metodos.ConvertStringToByteList(string.Format("{0}", (int)decimal.Truncate((decimal)informacaoNutricional_333_2011TO.Sodio * new decimal(10))));
                    System.Runtime.InteropServices.Marshal.Copy(valorBytes, 0, new System.IntPtr(registro.Sodio_S), valorBytes.Length);
                    valorBytes = Alnolor.Componentes.Metodos.ConvertStringToByteList(string.Format("{0}", informacaoNutricional_333_2011TO.SodioVD));
                    System.Runtime.InteropServices.Marshal.Copy(valorBytes, 0, new System.IntPtr(registro.SodioVD), valorBytes.Length);
                    valorBytes = Alnolor.Componentes.Metodos.ConvertStringToByteList(string.Format("{0}", informacaoNutricional_333_2011TO.VitA));
                    System.Runtime.InteropServices.Marshal.Copy(valorBytes, 0, new System.IntPtr(registro.VitA), valorBytes.Length);
                    valorBytes = Alnolor.Componentes.Metodos.ConvertStringToByteList(string.Format("{0}", informacaoNutricional_333_2011TO.VitC));
                    System.Runtime.InteropServices.Marshal.Copy(valorBytes, 0, new System.IntPtr(registro.VitC), valorBytes.Length);
                    valorBytes = Alnolor.Componentes.Metodos.ConvertStringToByteList(string.Format("{0}", (int)decimal.Truncate((decimal)informacaoNutricional_333_2011TO.CarbTotal * new decimal(10))));
                    System.Runtime.InteropServices.Marshal.Copy(valorBytes, 0, new System.IntPtr(registro.CarbTotal), valorBytes.Length);
                    valorBytes = Alnolor.Componentes.Metodos.ConvertStringToByteList(string.Format("{0}", informacaoNutricional_333_2011TO.CarbTotalVD));
                    System.Runtime.InteropServices.Marshal.Copy(valorBytes, 0, new System.IntPtr(registro.CarbTotalVD), valorBytes.Length);
                    valorBytes = Alnolor.Componentes.Metodos.ConvertStringToByteList(string.Format("{0}", (int)decimal.Truncate((decimal)informacaoNutricional_333_2011TO.Fibra * new decimal(10))));
                    System.Runtime.InteropServices.Marshal.Copy(valorBytes, 0, new System.IntPtr(registro.Fibra), valorBytes.Length);
                    valorBytes = Alnolor.Componentes.Metodos.ConvertStringToByteList(string.Format("{0}", informacaoNutricional_333_2011TO.FibraVD));
                    System.Runtime.InteropServices.Marshal.Copy(valorBytes, 0, new System.IntPtr(registro.FibraVD), valorBytes.Length);
                    valorBytes = Alnolor.Componentes.Metodos.ConvertStringToByteList(string.Format("{0}", (int)decimal.Truncate((decimal)informacaoNutricional_333_2011TO.Azucares * new decimal(10))));
                    System.Runtime.InteropServices.Marshal.Copy(valorBytes, 0, new System.IntPtr(registro.Azucares), valorBytes.Length);
                    valorBytes = Alnolor.Componentes.Metodos.ConvertStringToByteList(string.Format("{0}", (int)decimal.Truncate((decimal)informacaoNutricional_333_2011TO.Proteina * new decimal(10))));
                    System.Runtime.InteropServices.Marshal.Copy(valorBytes, 0, new System.IntPtr(registro.Proteina), valorBytes.Length);
                    valorBytes = Alnolor.Componentes.Metodos.ConvertStringToByteList(string.Format("{0}", informacaoNutricional_333_2011TO.ProteinasVD));
                    System.Runtime.InteropServices.Marshal.Copy(valorBytes, 0, new System.IntPtr(registro.ProteinasVD), valorBytes.Length);
                    valorBytes = Alnolor.Componentes.Metodos.ConvertStringToByteList(string.Format("{0}", informacaoNutricional_333_2011TO.Calcio));
                    System.Runtime.InteropServices.Marshal.Copy(valorBytes, 0, new System.IntPtr(registro.Calcio), valorBytes.Length);
                    valorBytes = Alnolor.Componentes.Metodos.ConvertStringToByteList(string.Format("{0}", informacaoNutricional_333_2011TO.Hierro));
                    System.Runtime.InteropServices.Marshal.Copy(valorBytes, 0, new System.IntPtr(registro.Hierro), valorBytes.Length);
                    // The struct is serialized only after every slot is filled, so the bytes
                    // include both halves.
                    registroBytes = Alnolor.Componentes.Metodos.StructureToByteArray(registro);
                    // Counters follow the same full-versus-changed split as the RDC429 builder and
                    // only move on acceptance.
                    if (this.AdicionaDados(registroBytes, false, 0))
                    {
                        if (this._controleTransmissao.PREPARAR_TX_IN_COMPLETA)
                        {
                            this.HeaderFast.InforNutricionaisTransmitir++;
                        }
                        else
                        {
                            this.HeaderFast.InforNutricionaisAlteradasTransmitir++;
                            this._controleTransmissao.QTD_DADOS_ALTERADOS++;
                        }
                        this.HeaderFast.QtdCharFrameInforNutricional = System.Runtime.InteropServices.Marshal.SizeOf<Alnolor.Componentes.WinApi.Cs30.STR_INFORMACAO_NUTRICIONAL_RESOLUCAO_333_2011>(registro);
                    }
                    // The record goes into the returned list even when AdicionaDados rejects it.
                    list.Add(registroBytes);
                }
                catch (System.Exception ex)
                {
                    // The error is logged and the loop moves to the next element.
                    this.GeraLogComunicacao(System.Reflection.MethodBase.GetCurrentMethod().Name, ex, base.GetType().ToString(), Alnolor.Componentes.Logger.CategoriaLogAplicacao.Erro);
                }
            }
            return list;
        }

        /// <summary>
        /// Returns null when communication is via file, after handing the data to the export
        /// handler. Otherwise it returns a list of record byte arrays, which is empty when no data
        /// was obtained.
        /// </summary>
        public System.Collections.Generic.List<byte[]> MontaBufferInformacaoNutricional(Alnolor.MGV7.Comuns.Enums.OpcoesComunicacaoEnum opcaoComunicacao)
        {
            // Must run first: it fills InformacoesNutricionaisBalanca and sets ddb, which every
            // later step checks.
            this.SolicitaDadosInformacaoNutricional(opcaoComunicacao);
            // The stored standard is overwritten with the one the scale supports, so later calls
            // start from the downgraded value.
            this.PadraoInformacaoNutricional = this.ObtemPadraoInformacaoNutricionalCompativel();
            // For the 333_2011 standard, the list is emptied when scale information is missing,
            // the feature is off, or the scale version compares below the required one. Clear
            // keeps the list non-null, so a file export still runs, but with no items, and the
            // binary path builds nothing.
            if (this.PadraoInformacaoNutricional == Alnolor.MGV7.Comuns.Enums.EnumPadraoInfoNutricional.IN_333_2011)
            {
                string versaoBalanca = FormatacaoVersao.FormataVersaoFirmware(Alnolor.Componentes.Metodos.DBNullAsString(this.ObjetoBalanca.InformacoesBalanca?.Versao), this.ObjetoBalanca.DadosFast.VersaoSoftwareFormatadaComPonto);
                string versaoExigida = FormatacaoVersao.FormataVersaoFirmware(Alnolor.Componentes.Metodos.DBNullAsString(this.VersaoBalancaCompativelComIN_Colombia_RES_333_2011), this.ObjetoBalanca.DadosFast.VersaoSoftwareFormatadaComPonto);
                // Both versions go through FormataVersaoFirmware with the same separator setting
                // so ComparaVersoesApp compares like with like.
                if (this.ObjetoBalanca.InformacoesBalanca == null || !this.TrabalhaComIN_Colombia_RES_333_2011 || Alnolor.Componentes.Metodos.ComparaVersoesApp(versaoBalanca, versaoExigida) < 0)
                {
                    if (this.ddb && this.InformacoesNutricionaisBalanca != null && this.InformacoesNutricionaisBalanca.Count > 0)
                    {
                        this.InformacoesNutricionaisBalanca.Clear();
                    }
                }
            }
            // In file mode no binary records are built and null is returned. Callers must handle a
            // null result.
            if (this.ComunicacaoViaArquivo)
            {
                if (this.InformacoesNutricionaisBalanca != null && this._onPedidoExportacao != null)
                {
                    Alnolor.MGV7.Comunicacao.Handlers.DadosExportacao dadosExportacao = null;
                    // Any option other than Completo exports only changed items.
                    if (opcaoComunicacao == Alnolor.MGV7.Comuns.Enums.OpcoesComunicacaoEnum.Completo)
                    {
                        dadosExportacao = new Alnolor.MGV7.Comunicacao.Handlers.DadosExportacao(Alnolor.MGV7.Comuns.Enums.EntidadeExportacaoEnum.InformacaoNutricional, this.InformacoesNutricionaisBalanca, this.PastaParaSalvarArquivosFTP, Alnolor.MGV7.Comunicacao.Handlers.DadosExportacao.TipoExportacaoEnum.Completa, Alnolor.MGV7.Comuns.Enums.EnumCodigoTabelaInformacaoNutricional.NaoDefinido);
                    }
                    else
                    {
                        dadosExportacao = new Alnolor.MGV7.Comunicacao.Handlers.DadosExportacao(Alnolor.MGV7.Comuns.Enums.EntidadeExportacaoEnum.InformacaoNutricional, this.InformacoesNutricionaisBalanca, this.PastaParaSalvarArquivosFTP, Alnolor.MGV7.Comunicacao.Handlers.DadosExportacao.TipoExportacaoEnum.Alterados, Alnolor.MGV7.Comuns.Enums.EnumCodigoTabelaInformacaoNutricional.NaoDefinido);
                    }
                    // The export entity is switched after construction so the handler can tell
                    // Chile data apart.
                    if(PadraoInformacaoNutricional == Alnolor.MGV7.Comuns.Enums.EnumPadraoInfoNutricional.Chile)
						dadosExportacao.EntidadeExportacao = Alnolor.MGV7.Comuns.Enums.EntidadeExportacaoEnum.InformacaoNutricionalChile;
                    this._onPedidoExportacao(this, dadosExportacao);
                }
                return null;
            }
            System.Collections.Generic.List<byte[]> list = new System.Collections.Generic.List<byte[]>();
            // A full transmission asks the scale to clear its stored nutrition data before the new
            // records arrive.
            if (this.ddb && this._controleTransmissao.PREPARAR_TX_IN_COMPLETA)
            {
                this.HeaderFast.LimparInformacaoNutricional = true;
            }
            // Nothing is built when the data request failed or the list is null or empty, for
            // example after the 333_2011 check cleared it.
            if (this.ddb && this.InformacoesNutricionaisBalanca != null && this.InformacoesNutricionaisBalanca.Count > 0)
            {
                // Dispatches on the standard resolved above. Both rounding variants of a standard
                // share one builder.
                if (this.PadraoInformacaoNutricional == Alnolor.MGV7.Comuns.Enums.EnumPadraoInfoNutricional.IN_333_2011)
                {
                    list.AddRange(this.MontaListaInformacaoNutricional333_2011());
                }
                else if (this.PadraoInformacaoNutricional == Alnolor.MGV7.Comuns.Enums.EnumPadraoInfoNutricional.RDC429_2020_Arredondar_Para_Checkout || this.PadraoInformacaoNutricional == Alnolor.MGV7.Comuns.Enums.EnumPadraoInfoNutricional.RDC429_2020)
                {
                    list.AddRange(this.MontaListaInformacaoNutricionalRDC429());
                }
                else if (this.PadraoInformacaoNutricional == Alnolor.MGV7.Comuns.Enums.EnumPadraoInfoNutricional.IN_2_2021_Arredondar_Para_Checkout || this.PadraoInformacaoNutricional == Alnolor.MGV7.Comuns.Enums.EnumPadraoInfoNutricional.IN_2_2021)
                {
                    list.AddRange(this.djs());
                }
                else if (this.PadraoInformacaoNutricional == Alnolor.MGV7.Comuns.Enums.EnumPadraoInfoNutricional.Chile)
                {
                    list.AddRange(this.djr());
                }
                else
                {
                    // Every other standard, including the RDC360 values produced by the downgrade,
                    // is handled by djq.
                    list.AddRange(this.djq());
                }
            }
            return list;
        }

        /// <summary>
        /// Returns the configured standard, or a fallback when the scale cannot handle it. RDC429
        /// and IN_2_2021 fall back to RDC360, keeping the checkout-rounding variant. Chile falls
        /// back to plain RDC360. Each fallback is logged as an alert. Standards not listed are
        /// returned unchanged.
        /// </summary>
        private Alnolor.MGV7.Comuns.Enums.EnumPadraoInfoNutricional ObtemPadraoInformacaoNutricionalCompativel()
        {
            Alnolor.MGV7.Comuns.Enums.EnumPadraoInfoNutricional padrao = this.PadraoInformacaoNutricional;
            switch (padrao)
            {
                case Alnolor.MGV7.Comuns.Enums.EnumPadraoInfoNutricional.RDC429_2020_Arredondar_Para_Checkout:
                case Alnolor.MGV7.Comuns.Enums.EnumPadraoInfoNutricional.RDC429_2020:
                    // The break leaves the standard as RDC429 when the scale supports it.
                    if (this.ObjetoBalanca.BalancaCompativelCom_IN_RDC_429())
                    {
                        break;
                    }
                    if (padrao == Alnolor.MGV7.Comuns.Enums.EnumPadraoInfoNutricional.RDC429_2020_Arredondar_Para_Checkout)
                    {
                        padrao = Alnolor.MGV7.Comuns.Enums.EnumPadraoInfoNutricional.RDC360_Arredondar_Para_Checkout;
                    }
                    else
                    {
                        padrao = Alnolor.MGV7.Comuns.Enums.EnumPadraoInfoNutricional.RDC360;
                    }
                    // The scale information is serialized into the alert log so the firmware
                    // details behind the downgrade can be seen later. When InformacoesBalanca is
                    // null, the version is logged empty.
                    string jsonInformacoesBalanca = Newtonsoft.Json.JsonConvert.SerializeObject(this.ObjetoBalanca?.InformacoesBalanca);
                    this.GeraLogComunicacao(System.Reflection.MethodBase.GetCurrentMethod().Name, string.Format("O padrão de informação nutricional de {0} foi transformado em {0}_Formatado_Para_Checkout, pois a versão {1} da balança {2} não faz fragmentação da informação nutricional! JSON - {3}",  padrao, this.ObjetoBalanca.InformacoesBalanca?.Versao, this.VersaoBalancaCompativelComIN_RDC_429, jsonInformacoesBalanca), Alnolor.MGV7.IP30.Resources.LogCodigoAplicacao, Alnolor.Componentes.Logger.CategoriaLogAplicacao.Alerta);
                    break;
                default:
                    // jsonInformacoesBalanca is declared in the first switch section but is in
                    // scope for the whole switch block. It is assigned here before each use.
                    if (padrao == Alnolor.MGV7.Comuns.Enums.EnumPadraoInfoNutricional.IN_2_2021_Arredondar_Para_Checkout || padrao == Alnolor.MGV7.Comuns.Enums.EnumPadraoInfoNutricional.IN_2_2021)
                    {
                        // Without Uruguay support, IN_2_2021 maps to the RDC360 variant with the
                        // same rounding choice.
                        if (!this.ObjetoBalanca.BalancaCompativelCom_IN_Uruguai())
                        {
                            if (padrao == Alnolor.MGV7.Comuns.Enums.EnumPadraoInfoNutricional.IN_2_2021_Arredondar_Para_Checkout)
                            {
                                padrao = Alnolor.MGV7.Comuns.Enums.EnumPadraoInfoNutricional.RDC360_Arredondar_Para_Checkout;
                            }
                            else
                            {
                                padrao = Alnolor.MGV7.Comuns.Enums.EnumPadraoInfoNutricional.RDC360;
                            }
                            // The message reads InformacoesBalanca.Versao without a null check,
                            // unlike the RDC429 branch.
                            jsonInformacoesBalanca = Newtonsoft.Json.JsonConvert.SerializeObject(this.ObjetoBalanca?.InformacoesBalanca);
                            this.GeraLogComunicacao(System.Reflection.MethodBase.GetCurrentMethod().Name, string.Format("O padrão de informação nutricional de {0} foi transformado em RDC429, apenas para o cálculo do Valor Diário, pois a versão {1} da balança" + " não faz fragmentação da informação nutricional!", padrao, this.ObjetoBalanca.InformacoesBalanca.Versao) + " A informação nutricional será fragmentada!" + " Versão completa - " + this.ObjetoBalanca.DadosFast.VersaoBalancaCompativelComIN_Uruguai + " JSON - " + jsonInformacoesBalanca, Alnolor.MGV7.IP30.Resources.LogCodigoAplicacao, Alnolor.Componentes.Logger.CategoriaLogAplicacao.Alerta);
                        }
                    }
                    else if (padrao == Alnolor.MGV7.Comuns.Enums.EnumPadraoInfoNutricional.Chile)
                    {
                        // Chile has a single fallback, plain RDC360, since it has no
                        // checkout-rounding variant.
                        if (!this.ObjetoBalanca.BalancaCompativelCom_IN_Chile())
                        {
                            padrao = Alnolor.MGV7.Comuns.Enums.EnumPadraoInfoNutricional.RDC360;
                            jsonInformacoesBalanca = Newtonsoft.Json.JsonConvert.SerializeObject(this.ObjetoBalanca?.InformacoesBalanca);
                            this.GeraLogComunicacao(System.Reflection.MethodBase.GetCurrentMethod().Name, string.Format("O padrão de informação nutricional de {0} foi transformado em RDC429, apenas para o cálculo do Valor Diário, pois a versão {1} da balança" + " não faz fragmentação da informação nutricional!", padrao, this.ObjetoBalanca.InformacoesBalanca.Versao) + " A informação nutricional será fragmentada!" + " Versão completa - " + this.ObjetoBalanca.DadosFast.VersaoTrabalhaComInformacaoNutricionalChile + " JSON - " + jsonInformacoesBalanca, Alnolor.MGV7.IP30.Resources.LogCodigoAplicacao, Alnolor.Componentes.Logger.CategoriaLogAplicacao.Alerta);
                        }
                    }
                    break;
            }
            return padrao;
        }

        /// <summary>
        /// Builds one deletion record per item in InformacoesNutricionaisExcluidasBalanca, each
        /// holding only the zero-padded product code. There is no try/catch, so an exception here
        /// propagates to the caller.
        /// </summary>
        private unsafe System.Collections.Generic.List<byte[]> MontaListaExclusaoInformacaoNutricional()
        {
            System.Collections.Generic.List<byte[]> list;
            Alnolor.Componentes.WinApi.Cs30.STR_EXCLUIR_INFORMACAO_NUTRICIONAL registro;
            byte[] bufferInicial;
            list = new System.Collections.Generic.List<byte[]>();
            registro = default(Alnolor.Componentes.WinApi.Cs30.STR_EXCLUIR_INFORMACAO_NUTRICIONAL);
            this.HeaderFast.QtdCharFrameExclusaoInforNutricional = System.Runtime.InteropServices.Marshal.SizeOf<Alnolor.Componentes.WinApi.Cs30.STR_EXCLUIR_INFORMACAO_NUTRICIONAL>(registro);
            byte[] registroBytes;
            object estrutura;
            byte[] codigoBytes;
            foreach (Alnolor.MGV7.Comuns.TOs.AbstractTO abstractTO in this.InformacoesNutricionaisExcluidasBalanca)
            {
                // The struct is rebuilt from a buffer with every byte set to 48 for each item, so
                // only CodigoProduto differs between records.
                bufferInicial = new byte[System.Runtime.InteropServices.Marshal.SizeOf<Alnolor.Componentes.WinApi.Cs30.STR_EXCLUIR_INFORMACAO_NUTRICIONAL>(registro)];
                Alnolor.Componentes.Metodos.MemSet(bufferInicial, 48);
                estrutura = registro;
                Alnolor.Componentes.Metodos.ByteArrayToStructure(bufferInicial, ref estrutura);
                registro = (Alnolor.Componentes.WinApi.Cs30.STR_EXCLUIR_INFORMACAO_NUTRICIONAL)estrutura;
                // The code is trimmed and left-padded to six characters, e.g. "7" becomes
                // "000007". Only six bytes are copied.
                codigoBytes = Alnolor.Componentes.Metodos.ConvertStringToByteList(abstractTO.Codigo.Trim().PadLeft(6, '0'));
                System.Runtime.InteropServices.Marshal.Copy(codigoBytes, 0, new System.IntPtr(registro.CodigoProduto), 6);
                registroBytes = Alnolor.Componentes.Metodos.StructureToByteArray(registro);
                // Deletions always count as changed data; there is no full-transmission branch
                // here.
                if (this.AdicionaDados(registroBytes, false, 0))
                {
                    this.HeaderFast.InforNutricionaisExcluir++;
                    this.HeaderFast.QtdCharFrameExclusaoInforNutricional = System.Runtime.InteropServices.Marshal.SizeOf<Alnolor.Componentes.WinApi.Cs30.STR_EXCLUIR_INFORMACAO_NUTRICIONAL>(registro);
                    this._controleTransmissao.QTD_DADOS_ALTERADOS++;
                }
                // The record is returned even if AdicionaDados rejected it.
                list.Add(registroBytes);
            }
            return list;
        }

        /// <summary>
        /// Requests the data only once: after ddb becomes true, later calls reuse the lists already
        /// loaded, whatever option they pass.
        /// </summary>
        private void SolicitaDadosInformacaoNutricional(Alnolor.MGV7.Comuns.Enums.OpcoesComunicacaoEnum opcaoComunicacao)
        {
            if (!this.ddb)
            {
                // Both lists are nulled before the callback, so ddb reflects only what this
                // request delivered.
                this.InicializaAtributosAtualizaoBalanca();
                this.InformacoesNutricionaisBalanca = null;
                this.InformacoesNutricionaisExcluidasBalanca = null;
                if (this.die != null)
                {
                    // The option is passed by reference, so the handler may change it. The value
                    // read back from pedidoMessage decides the transmission mode.
                    Alnolor.MGV7.Comunicacao.Handlers.PedidoMessage pedidoMessage = new Alnolor.MGV7.Comunicacao.Handlers.PedidoMessage(this.Balanca, ref opcaoComunicacao, this.ObjetoBalanca);
                    this.die(this, pedidoMessage);
                    // ddb is true when either list came back non-null and ParametrosBalanca is
                    // set. When die is null, ddb stays false and the lists stay null.
                    this.ddb = ((this.InformacoesNutricionaisBalanca != null || this.InformacoesNutricionaisExcluidasBalanca != null) && this.ParametrosBalanca != null);
                    if (this.ddb)
                    {
                        // PREPARAR_TX_IN_COMPLETA is only updated on a successful request, so a
                        // failed request leaves the previous value.
                        this._controleTransmissao.PREPARAR_TX_IN_COMPLETA = (pedidoMessage.OpcaoComunicacao == Alnolor.MGV7.Comuns.Enums.OpcoesComunicacaoEnum.Completo);
                    }
                }
            }
        }

        /// <summary>
        /// Deletion counterpart of MontaBufferInformacaoNutricional. It returns null in file mode
        /// and otherwise a list of deletion records, which may be empty.
        /// </summary>
        public System.Collections.Generic.List<byte[]> MontaBufferExclusaoInformacaoNutricional()
        {
            // Excluir only reaches the handler if no earlier call in this cycle already set ddb.
            Alnolor.MGV7.Comuns.Enums.OpcoesComunicacaoEnum opcaoComunicacao = Alnolor.MGV7.Comuns.Enums.OpcoesComunicacaoEnum.Excluir;
            this.SolicitaDadosInformacaoNutricional(opcaoComunicacao);
            // In file mode, deleted items are exported with TipoExportacaoEnum.Excluidos and no
            // binary records are built.
            if (this.ComunicacaoViaArquivo)
            {
                if (this.InformacoesNutricionaisExcluidasBalanca != null && this._onPedidoExportacao != null)
                {
                    Alnolor.MGV7.Comunicacao.Handlers.DadosExportacao dadosExportacao = new Alnolor.MGV7.Comunicacao.Handlers.DadosExportacao(Alnolor.MGV7.Comuns.Enums.EntidadeExportacaoEnum.InformacaoNutricional, this.InformacoesNutricionaisExcluidasBalanca, this.PastaParaSalvarArquivosFTP, Alnolor.MGV7.Comunicacao.Handlers.DadosExportacao.TipoExportacaoEnum.Excluidos, Alnolor.MGV7.Comuns.Enums.EnumCodigoTabelaInformacaoNutricional.NaoDefinido);
                    this._onPedidoExportacao(this, dadosExportacao);
                }
                return null;
            }
            System.Collections.Generic.List<byte[]> list = new System.Collections.Generic.List<byte[]>();
            // Records are built only when the request succeeded and there is at least one deleted
            // item.
            if (this.ddb && this.InformacoesNutricionaisExcluidasBalanca != null && this.InformacoesNutricionaisExcluidasBalanca.Count > 0)
            {
                list.AddRange(this.MontaListaExclusaoInformacaoNutricional());
            }
            return list;
        }
    }
}
