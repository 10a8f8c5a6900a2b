namespace Alnolor.MGV7.Comunicacao.RedeFast
{
    public partial class DadosRedeFast
    {
        /// <summary>
        /// Builds one fixed-size frame per product for the RDC429 layout. A product is skipped when
        /// RDC429 is missing or QtdPorcao is zero or less. Any exception for one product is logged
        /// and only that product is dropped, so the returned list can be shorter than the input.
        /// </summary>
        private unsafe System.Collections.Generic.List<byte[]> MontaListaInformacaoNutricionalRDC429()
        {
            byte[] array;
            Alnolor.MGV7.Comuns.TOs.InformacaoNutricionalRDC429TO informacaoNutricionalRDC429;
            System.Nullable<decimal> valor;
            int index;
            byte[] array2;
            Alnolor.Componentes.WinApi.Cs30.STR_INFORMACAO_NUTRICIONAL_RDC429 n;
            int num2;

            System.Collections.Generic.List<byte[]> list = new System.Collections.Generic.List<byte[]>();
            array2 = new byte[56];
            n = default(Alnolor.Componentes.WinApi.Cs30.STR_INFORMACAO_NUTRICIONAL_RDC429);
            this.HeaderFast.QtdCharFrameInforNutricional = System.Runtime.InteropServices.Marshal.SizeOf<Alnolor.Componentes.WinApi.Cs30.STR_INFORMACAO_NUTRICIONAL_RDC429>(n);
            byte[] array3;
            object value;
            byte[] array4;
            string text;
            // The foreach casts each element to InformacaoNutricionalTO. That cast runs outside
            // the try, so an element of another type ends the whole method instead of being
            // logged.
            foreach (Alnolor.MGV7.Comuns.TOs.InformacaoNutricionalTO informacaoNutricionalTO in this.InformacoesNutricionaisBalanca)
            {
                try
                {
                    if (informacaoNutricionalTO.RDC429 != null && informacaoNutricionalTO.RDC429.QtdPorcao > 0)
                    {
                        informacaoNutricionalRDC429 = informacaoNutricionalTO.RDC429;
                        // A fresh buffer is used for every product, so no field from the previous
                        // product can carry over into the next frame.
                        byte[] array5 = new byte[System.Runtime.InteropServices.Marshal.SizeOf<Alnolor.Componentes.WinApi.Cs30.STR_INFORMACAO_NUTRICIONAL_RDC429>(n)];
                        // Every byte starts as 48 (the character '0'). Numeric text fields that
                        // are shorter than their slot therefore read as leading zeros in the
                        // frame, not as garbage.
                        Alnolor.Componentes.Metodos.MemSet(array5, 48);
                        value = n;
                        Alnolor.Componentes.Metodos.ByteArrayToStructure(array5, ref value);
                        n = (Alnolor.Componentes.WinApi.Cs30.STR_INFORMACAO_NUTRICIONAL_RDC429)value;
                        // The product code is left-padded to 6 digits, for example "42" becomes
                        // "000042". Only the first 6 bytes are copied, so a longer code is cut to
                        // its first six characters.
                        array4 = Alnolor.Componentes.Metodos.ConvertStringToByteList(informacaoNutricionalTO.Codigo.Trim().PadLeft(6, '0'));
                        System.Runtime.InteropServices.Marshal.Copy(array4, 0, new System.IntPtr(n.CodigoProduto), 6);
                        if (this.ObjetoBalanca.BalancaCompativelComFracaoMedidaCaseiraPersonalizada())
                        {
                            // When the scale supports a custom fraction for the household measure,
                            // this becomes 3 without extra fields and 4 with them. Otherwise it
                            // stays 0 or 1.
                            n.QtdCasasDecimaisNaBalanca = System.Convert.ToByte(System.Convert.ToInt32(informacaoNutricionalTO.RDC429UtilizaCampoAdicional) + 3);
                        }
                        else
                        {
                            n.QtdCasasDecimaisNaBalanca = System.Convert.ToByte(informacaoNutricionalTO.RDC429UtilizaCampoAdicional);
                        }
                        array3 = Alnolor.Componentes.Metodos.ConvertStringToByteList(string.Format("{0}", informacaoNutricionalRDC429.QtdPorcaoEmbalagem));
                        System.Runtime.InteropServices.Marshal.Copy(array3, 0, new System.IntPtr(n.QtdPorcaoEmbalagem), array3.Length);
                        array3 = Alnolor.Componentes.Metodos.ConvertStringToByteList(string.Format("{0}", informacaoNutricionalRDC429.QtdPorcao));
                        System.Runtime.InteropServices.Marshal.Copy(array3, 0, new System.IntPtr(n.QtdPorcaoTable), array3.Length);
                        // The household measure is packed into the high 7 bits and the serving
                        // unit into the lowest bit. For example, MedidaCaseira 5 gives "00000101",
                        // dropping the first character leaves "0000101", and unit 1 makes
                        // "00001011", which is 11. Only values 0 to 255 produce 8 characters here,
                        // and the top bit is discarded. The unit must be 0 or 1, or the base-2
                        // conversion throws and the product is skipped.
                        text = System.Convert.ToString(informacaoNutricionalRDC429.MedidaCaseira, 2).PadLeft(8, '0').ToString().Remove(0, 1);
                        num2 = (int)informacaoNutricionalRDC429.UnidadePorcao;
                        text += num2.ToString();
                        n.MedidaCaseiraUnidade = System.Convert.ToByte(text, 2);
                        n.DescricaoMedidaCaseira = (byte)informacaoNutricionalRDC429.DescricaoMedidaCaseira;
                        n.FracaoMedidaCaseira = (byte)informacaoNutricionalRDC429.FracaoMedidaCaseira;
                        // A null energy value is sent as 0. The nutrient fields below instead read
                        // .Value directly, so a null nutrient throws and the product is skipped.
                        array3 = Alnolor.Componentes.Metodos.ConvertStringToByteList(string.Format("{0}", Alnolor.Componentes.Metodos.NullAsInt(informacaoNutricionalRDC429.ValorEnergetico, 0)));
                        System.Runtime.InteropServices.Marshal.Copy(array3, 0, new System.IntPtr(n.ValorCalórico), array3.Length);
                        n.ValorCalórico_VD = (byte)informacaoNutricionalRDC429.Energetico_VD;
                        string text2 = "{0}";
                        valor = informacaoNutricionalRDC429.Carboidrato;
                        // Quantities are sent as whole tenths, truncated rather than rounded. For
                        // example, 2.37 g becomes "23" and 0.09 g becomes "0".
                        array3 = Alnolor.Componentes.Metodos.ConvertStringToByteList(string.Format(text2, (int)decimal.Truncate(valor.Value * new decimal(10))));
                        System.Runtime.InteropServices.Marshal.Copy(array3, 0, new System.IntPtr(n.Carboidrato), array3.Length);
                        n.Carboidratos_VD = (byte)informacaoNutricionalRDC429.Carboidratos_VD;
                        string text3 = "{0}";
                        valor = informacaoNutricionalRDC429.AcucaresTotais;
                        array3 = Alnolor.Componentes.Metodos.ConvertStringToByteList(string.Format(text3, (int)decimal.Truncate(valor.Value * new decimal(10))));
                        System.Runtime.InteropServices.Marshal.Copy(array3, 0, new System.IntPtr(n.AcucaresTotais), array3.Length);
                        string text4 = "{0}";
                        valor = informacaoNutricionalRDC429.AcucaresAdicionados;
                        array3 = Alnolor.Componentes.Metodos.ConvertStringToByteList(string.Format(text4, (int)decimal.Truncate(valor.Value * new decimal(10))));
                        System.Runtime.InteropServices.Marshal.Copy(array3, 0, new System.IntPtr(n.AcucaresAdicionados), array3.Length);
                        n.AcucarAdicionado_VD = (byte)informacaoNutricionalRDC429.AcucarAdicionado_VD;
                        string text5 = "{0}";
                        valor = informacaoNutricionalRDC429.Proteina;
                        array3 = Alnolor.Componentes.Metodos.ConvertStringToByteList(string.Format(text5, (int)decimal.Truncate(valor.Value * new decimal(10))));
                        System.Runtime.InteropServices.Marshal.Copy(array3, 0, new System.IntPtr(n.Proteina), array3.Length);
                        n.Proteina_VD = (byte)informacaoNutricionalRDC429.Proteina_VD;
                        string text6 = "{0}";
                        valor = informacaoNutricionalRDC429.GorduraTotal;
                        array3 = Alnolor.Componentes.Metodos.ConvertStringToByteList(string.Format(text6, (int)decimal.Truncate(valor.Value * new decimal(10))));
                        System.Runtime.InteropServices.Marshal.Copy(array3, 0, new System.IntPtr(n.GorduraTotal), array3.Length);
                        n.GorduraTotal_VD = (byte)informacaoNutricionalRDC429.GorduraTotal_VD;
                        string text7 = "{0}";
                        valor = informacaoNutricionalRDC429.GorduraSaturada;
                        array3 = Alnolor.Componentes.Metodos.ConvertStringToByteList(string.Format(text7, (int)decimal.Truncate(valor.Value * new decimal(10))));
                        System.Runtime.InteropServices.Marshal.Copy(array3, 0, new System.IntPtr(n.GorduraSaturada), array3.Length);
                        n.GorduraSaturada_VD = (byte)informacaoNutricionalRDC429.GorduraSaturada_VD;
                        string text8 = "{0}";
                        valor = informacaoNutricionalRDC429.GorduraTrans;
                        array3 = Alnolor.Componentes.Metodos.ConvertStringToByteList(string.Format(text8, (int)decimal.Truncate(valor.Value * new decimal(10))));
                        System.Runtime.InteropServices.Marshal.Copy(array3, 0, new System.IntPtr(n.GorduraTrans), array3.Length);
                        n.GorduraTrans_VD = (byte)informacaoNutricionalRDC429.GorduraTrans_VD;
                        string text9 = "{0}";
                        valor = informacaoNutricionalRDC429.FibraAlimentar;
                        array3 = Alnolor.Componentes.Metodos.ConvertStringToByteList(string.Format(text9, (int)decimal.Truncate(valor.Value * new decimal(10))));
                        System.Runtime.InteropServices.Marshal.Copy(array3, 0, new System.IntPtr(n.FibraAlimentar), array3.Length);
                        n.FibraAlimentar_VD = (byte)informacaoNutricionalRDC429.Fibra_VD;
                        string text10 = "{0}";
                        valor = informacaoNutricionalRDC429.Sodio;
                        array3 = Alnolor.Componentes.Metodos.ConvertStringToByteList(string.Format(text10, (int)decimal.Truncate(valor.Value * new decimal(10))));
                        System.Runtime.InteropServices.Marshal.Copy(array3, 0, new System.IntPtr(n.Sodio), array3.Length);
                        n.Sodio_VD = (byte)informacaoNutricionalRDC429.Sodio_VD;
                        n.AltoAcucarAdicionado = System.Convert.ToByte(informacaoNutricionalRDC429.AltoAcucarAdicionado);
                        n.AltoGorduraSaturada = System.Convert.ToByte(informacaoNutricionalRDC429.AltoGorduraSaturada);
                        n.AltoSodio = System.Convert.ToByte(informacaoNutricionalRDC429.AltoSodio);
                        string text11 = "{0}";
                        valor = informacaoNutricionalRDC429.Lactose;
                        array3 = Alnolor.Componentes.Metodos.ConvertStringToByteList(string.Format(text11, (int)decimal.Truncate(valor.Value * new decimal(10))));
                        System.Runtime.InteropServices.Marshal.Copy(array3, 0, new System.IntPtr(n.LactoseGlobal), array3.Length);
                        string text12 = "{0}";
                        valor = informacaoNutricionalRDC429.Galactose;
                        array3 = Alnolor.Componentes.Metodos.ConvertStringToByteList(string.Format(text12, (int)decimal.Truncate(valor.Value * new decimal(10))));
                        System.Runtime.InteropServices.Marshal.Copy(array3, 0, new System.IntPtr(n.GalactoseGlobal), array3.Length);
                        n.CalculaPorcoesEmbalagem = System.Convert.ToByte(informacaoNutricionalRDC429.CalculaPorcoesEmbalagem);
                        n.ImprimeLactoseEGalactose = System.Convert.ToByte(informacaoNutricionalRDC429.ImprimeLactoseEGalactose);
                        // The custom fraction bytes are forced to 0 when the fraction is not used,
                        // so stale TO values never reach the scale.
                        if (informacaoNutricionalRDC429.UtilizaFracaoMedidaCaseiraPersonalizada)
                        {
                            n.NumeradorFracaoMedidaCaseiraPersonalizada = System.Convert.ToByte(informacaoNutricionalRDC429.NumeradorFracaoMedidaCaseiraPersonalizada);
                            n.DenominadorFracaoMedidaCaseiraPersonalizada = System.Convert.ToByte(informacaoNutricionalRDC429.DenominadorFracaoMedidaCaseiraPersonalizada);
                        }
                        else
                        {
                            n.NumeradorFracaoMedidaCaseiraPersonalizada = 0;
                            n.DenominadorFracaoMedidaCaseiraPersonalizada = 0;
                        }
                        // This scratch area is shared across the loop. Clearing it stops a product
                        // with fewer extra fields from inheriting the tail of the previous
                        // product's fields.
                        Alnolor.Componentes.Metodos.MemSet(array2, 0);
                        n.QtdCamposAdicionais = 0;
                        if (informacaoNutricionalTO.CamposAdicionaisRDC429 != null)
                        {
                            // The list is cut to at most 8 extra fields, and the TO itself is
                            // overwritten with the shortened list.
                            informacaoNutricionalTO.CamposAdicionaisRDC429 = System.Linq.Enumerable.ToList<Alnolor.MGV7.Comuns.TOs.CampoAdicionalRDC429>(System.Linq.Enumerable.Take<Alnolor.MGV7.Comuns.TOs.CampoAdicionalRDC429>(informacaoNutricionalTO.CamposAdicionaisRDC429, 8));
                        }
                        // When the flag is set but CamposAdicionaisRDC429 is null, Count throws
                        // and the product is logged and skipped.
                        if (informacaoNutricionalTO.RDC429UtilizaCampoAdicional)
                        {
                            n.QtdCamposAdicionais = (byte)informacaoNutricionalTO.CamposAdicionaisRDC429.Count;
                            index = 0;
                            // Each extra field is written as: 1 type byte, then the value in
                            // tenths as text, then 1 daily-value byte. For example, 12.5 gives
                            // type, "125", VD, which is 5 bytes. The entries must fit in the 56
                            // bytes, or the index throws and the product is skipped.
                            foreach (Alnolor.MGV7.Comuns.TOs.CampoAdicionalRDC429 campoAdicionalRDC429 in informacaoNutricionalTO.CamposAdicionaisRDC429)
                            {
                                array2[index] = (byte)campoAdicionalRDC429.TipoCampo;
                                index++;
                                array3 = Alnolor.Componentes.Metodos.ConvertStringToByteList(string.Format("{0}", (int)decimal.Truncate(campoAdicionalRDC429.Valor * new decimal(10))));
                                System.Array.Copy(array3, 0, array2, index, array3.Length);
                                index += array3.Length;
                                array2[index] = (byte)campoAdicionalRDC429.ValorDiario;
                                index++;
                            }
                        }
                        // All 56 bytes are copied even when fewer are used. Unused bytes stay 0
                        // here, not '0', because of the MemSet above.
                        System.Runtime.InteropServices.Marshal.Copy(array2, 0, new System.IntPtr(n.CamposAdicionais), array2.Length);
                        array = Alnolor.Componentes.Metodos.StructureToByteArray(n);
                        // The header counters only move when this check returns true. The frame is
                        // added to the list either way.
                        if (this.AdicionaDados(array, false, 0))
                        {
                            // A full transmission counts into the total. Otherwise the frame
                            // counts as a changed record and also raises the global changed-data
                            // count.
                            if (this._controleTransmissao.PREPARAR_TX_IN_COMPLETA)
                            {
                                HeaderRedeFast headerFast = this.HeaderFast;
                                num2 = headerFast.InforNutricionaisTransmitir;
                                headerFast.InforNutricionaisTransmitir = num2 + 1;
                            }
                            else
                            {
                                HeaderRedeFast headerFast2 = this.HeaderFast;
                                num2 = headerFast2.InforNutricionaisAlteradasTransmitir;
                                headerFast2.InforNutricionaisAlteradasTransmitir = num2 + 1;
                                this._controleTransmissao.QTD_DADOS_ALTERADOS++;
                            }
                            this.HeaderFast.QtdCharFrameInforNutricional = System.Runtime.InteropServices.Marshal.SizeOf<Alnolor.Componentes.WinApi.Cs30.STR_INFORMACAO_NUTRICIONAL_RDC429>(n);
                        }
                        list.Add(array);
                    }
                }
                catch (System.Exception ex)
                {
                    this.GeraLogComunicacao(System.Reflection.MethodBase.GetCurrentMethod().Name, ex, base.GetType().ToString(), Alnolor.Componentes.Logger.CategoriaLogAplicacao.Erro);
                }
            }
            return list;
        }

        /// <summary>
        /// Builds one frame per product for the Colombian 333/2011 layout. There is no QtdPorcao
        /// filter here, and any exception drops only the current product after logging it.
        /// </summary>
        private unsafe System.Collections.Generic.List<byte[]> MontaListaInformacaoNutricional333_2011()
        {
            byte[] array;
            Alnolor.Componentes.WinApi.Cs30.STR_INFORMACAO_NUTRICIONAL_RESOLUCAO_333_2011 str_INFORMACAO_NUTRICIONAL_RESOLUCAO_333_;
            byte[] array2;
            System.Collections.Generic.List<byte[]> list = new System.Collections.Generic.List<byte[]>();
            str_INFORMACAO_NUTRICIONAL_RESOLUCAO_333_ = default(Alnolor.Componentes.WinApi.Cs30.STR_INFORMACAO_NUTRICIONAL_RESOLUCAO_333_2011);
            this.HeaderFast.QtdCharFrameInforNutricional = System.Runtime.InteropServices.Marshal.SizeOf<Alnolor.Componentes.WinApi.Cs30.STR_INFORMACAO_NUTRICIONAL_RESOLUCAO_333_2011>(str_INFORMACAO_NUTRICIONAL_RESOLUCAO_333_);
            byte[] array3;
            object value;
            // Every element must be an InformacaoNutricional_333_2011TO. The cast happens outside
            // the try, so a mismatch aborts the whole list.
            foreach (Alnolor.MGV7.Comuns.TOs.InformacaoNutricional_333_2011TO informacaoNutricional_333_2011TO in this.InformacoesNutricionaisBalanca)
            {
                try
                {
                    // The buffer is recreated and filled with '0' for each product, so short
                    // numeric text pads with zeros.
                    array = new byte[System.Runtime.InteropServices.Marshal.SizeOf<Alnolor.Componentes.WinApi.Cs30.STR_INFORMACAO_NUTRICIONAL_RESOLUCAO_333_2011>(str_INFORMACAO_NUTRICIONAL_RESOLUCAO_333_)];
                    Alnolor.Componentes.Metodos.MemSet(array, 48);
                    value = str_INFORMACAO_NUTRICIONAL_RESOLUCAO_333_;
                    Alnolor.Componentes.Metodos.ByteArrayToStructure(array, ref value);
                    str_INFORMACAO_NUTRICIONAL_RESOLUCAO_333_ = (Alnolor.Componentes.WinApi.Cs30.STR_INFORMACAO_NUTRICIONAL_RESOLUCAO_333_2011)value;
                    array2 = Alnolor.Componentes.Metodos.ConvertStringToByteList(informacaoNutricional_333_2011TO.Codigo.Trim().PadLeft(6, '0'));
                    System.Runtime.InteropServices.Marshal.Copy(array2, 0, new System.IntPtr(str_INFORMACAO_NUTRICIONAL_RESOLUCAO_333_.CodigoProduto), 6);
                    // The record carries the product code twice, with the characters '0' and '1'
                    // in the two marker bytes. Both copies must stay in step with each other.
                    str_INFORMACAO_NUTRICIONAL_RESOLUCAO_333_.UtilizaInformacaoNutricional = 48;
                    // Text fields are right-padded with NUL to 18 and 20 characters. The copy is
                    // limited to the slot size, so longer text is cut to fit.
                    array2 = Alnolor.Componentes.Metodos.ConvertStringToByteList(informacaoNutricional_333_2011TO.Porcion.PadRight(18, '\0'));
                    System.Runtime.InteropServices.Marshal.Copy(array2, 0, new System.IntPtr(str_INFORMACAO_NUTRICIONAL_RESOLUCAO_333_.Portion), System.Math.Min(array2.Length, 18));
                    array2 = Alnolor.Componentes.Metodos.ConvertStringToByteList(informacaoNutricional_333_2011TO.Contiene.PadRight(20, '\0'));
                    System.Runtime.InteropServices.Marshal.Copy(array2, 0, new System.IntPtr(str_INFORMACAO_NUTRICIONAL_RESOLUCAO_333_.Contiene), System.Math.Min(array2.Length, 20));
                    array2 = Alnolor.Componentes.Metodos.ConvertStringToByteList(string.Format("{0}", informacaoNutricional_333_2011TO.Calorias));
                    System.Runtime.InteropServices.Marshal.Copy(array2, 0, new System.IntPtr(str_INFORMACAO_NUTRICIONAL_RESOLUCAO_333_.Calorias), array2.Length);
                    array2 = Alnolor.Componentes.Metodos.ConvertStringToByteList(string.Format("{0}", informacaoNutricional_333_2011TO.CalGrasa));
                    System.Runtime.InteropServices.Marshal.Copy(array2, 0, new System.IntPtr(str_INFORMACAO_NUTRICIONAL_RESOLUCAO_333_.CalGrasa), array2.Length);
                    array2 = Alnolor.Componentes.Metodos.ConvertStringToByteList(informacaoNutricional_333_2011TO.Codigo.Trim().PadLeft(6, '0'));
                    System.Runtime.InteropServices.Marshal.Copy(array2, 0, new System.IntPtr(str_INFORMACAO_NUTRICIONAL_RESOLUCAO_333_.CodigoProduto2), 6);
                    str_INFORMACAO_NUTRICIONAL_RESOLUCAO_333_.UtilizaInformacaoNutricional2 = 49;
                    // Grams go out as truncated tenths, for example 3.46 becomes "34". The VD and
                    // vitamin fields next to them are sent as formatted, without scaling.
                    array2 = Alnolor.Componentes.Metodos.ConvertStringToByteList(string.Format("{0}", (int)decimal.Truncate((decimal)informacaoNutricional_333_2011TO.Grasa * new decimal(10))));
                    System.Runtime.InteropServices.Marshal.Copy(array2, 0, new System.IntPtr(str_INFORMACAO_NUTRICIONAL_RESOLUCAO_333_.Grasa), array2.Length);
                    array2 = Alnolor.Componentes.Metodos.ConvertStringToByteList(string.Format("{0}", informacaoNutricional_333_2011TO.GrasaVD));
                    System.Runtime.InteropServices.Marshal.Copy(array2, 0, new System.IntPtr(str_INFORMACAO_NUTRICIONAL_RESOLUCAO_333_.GrasaVD), array2.Length);
                    array2 = Alnolor.Componentes.Metodos.ConvertStringToByteList(string.Format("{0}", (int)decimal.Truncate((decimal)informacaoNutricional_333_2011TO.GrasaSat * new decimal(10))));
                    System.Runtime.InteropServices.Marshal.Copy(array2, 0, new System.IntPtr(str_INFORMACAO_NUTRICIONAL_RESOLUCAO_333_.GrasaSat), array2.Length);
                    array2 = Alnolor.Componentes.Metodos.ConvertStringToByteList(string.Format("{0}", informacaoNutricional_333_2011TO.GrasaSatVD));
                    System.Runtime.InteropServices.Marshal.Copy(array2, 0, new System.IntPtr(str_INFORMACAO_NUTRICIONAL_RESOLUCAO_333_.GrasaSatVD), array2.Length);
                    array2 = Alnolor.Componentes.Metodos.ConvertStringToByteList(string.Format("{0}", (int)decimal.Truncate((decimal)informacaoNutricional_333_2011TO.Trans * new decimal(10))));
                    System.Runtime.InteropServices.Marshal.Copy(array2, 0, new System.IntPtr(str_INFORMACAO_NUTRICIONAL_RESOLUCAO_333_.Trans), array2.Length);
                    array2 = Alnolor.Componentes.Metodos.ConvertStringToByteList(string.Format("{0}", (int)decimal.Truncate((decimal)informacaoNutricional_333_2011TO.Colest * new decimal(10))));
                    System.Runtime.InteropServices.Marshal.Copy(array2, 0, new System.IntPtr(str_INFORMACAO_NUTRICIONAL_RESOLUCAO_333_.Colest), array2.Length);
                    array2 = Alnolor.Componentes.Metodos.ConvertStringToByteList(string.Format("{0}", informacaoNutricional_333_2011TO.ColestVD));
                    System.Runtime.InteropServices.Marshal.Copy(array2, 0, new System.IntPtr(str_INFORMACAO_NUTRICIONAL_RESOLUCAO_333_.ColestVD), array2.Length);
                    array2 = Alnolor.Componentes.Metodos.ConvertStringToByteList(string.Format("{0}", (int)decimal.Truncate((decimal)informacaoNutricional_333_2011TO.Sodio * new decimal(10))));
                    System.Runtime.InteropServices.Marshal.Copy(array2, 0, new System.IntPtr(str_INFORMACAO_NUTRICIONAL_RESOLUCAO_333_.Sodio_S), array2.Length);
                    array2 = Alnolor.Componentes.Metodos.ConvertStringToByteList(string.Format("{0}", informacaoNutricional_333_2011TO.SodioVD));
                    System.Runtime.InteropServices.Marshal.Copy(array2, 0, new System.IntPtr(str_INFORMACAO_NUTRICIONAL_RESOLUCAO_333_.SodioVD), array2.Length);
                    array2 = Alnolor.Componentes.Metodos.ConvertStringToByteList(string.Format("{0}", informacaoNutricional_333_2011TO.VitA));
                    System.Runtime.InteropServices.Marshal.Copy(array2, 0, new System.IntPtr(str_INFORMACAO_NUTRICIONAL_RESOLUCAO_333_.VitA), array2.Length);
                    array2 = Alnolor.Componentes.Metodos.ConvertStringToByteList(string.Format("{0}", informacaoNutricional_333_2011TO.VitC));
                    System.Runtime.InteropServices.Marshal.Copy(array2, 0, new System.IntPtr(str_INFORMACAO_NUTRICIONAL_RESOLUCAO_333_.VitC), array2.Length);
                    array2 = Alnolor.Componentes.Metodos.ConvertStringToByteList(string.Format("{0}", (int)decimal.Truncate((decimal)informacaoNutricional_333_2011TO.CarbTotal * new decimal(10))));
                    System.Runtime.InteropServices.Marshal.Copy(array2, 0, new System.IntPtr(str_INFORMACAO_NUTRICIONAL_RESOLUCAO_333_.CarbTotal), array2.Length);
                    array2 = Alnolor.Componentes.Metodos.ConvertStringToByteList(string.Format("{0}", informacaoNutricional_333_2011TO.CarbTotalVD));
                    System.Runtime.InteropServices.Marshal.Copy(array2, 0, new System.IntPtr(str_INFORMACAO_NUTRICIONAL_RESOLUCAO_333_.CarbTotalVD), array2.Length);
                    array2 = Alnolor.Componentes.Metodos.ConvertStringToByteList(string.Format("{0}", (int)decimal.Truncate((decimal)informacaoNutricional_333_2011TO.Fibra * new decimal(10))));
                    System.Runtime.InteropServices.Marshal.Copy(array2, 0, new System.IntPtr(str_INFORMACAO_NUTRICIONAL_RESOLUCAO_333_.Fibra), array2.Length);
                    array2 = Alnolor.Componentes.Metodos.ConvertStringToByteList(string.Format("{0}", informacaoNutricional_333_2011TO.FibraVD));
                    System.Runtime.InteropServices.Marshal.Copy(array2, 0, new System.IntPtr(str_INFORMACAO_NUTRICIONAL_RESOLUCAO_333_.FibraVD), array2.Length);
                    array2 = Alnolor.Componentes.Metodos.ConvertStringToByteList(string.Format("{0}", (int)decimal.Truncate((decimal)informacaoNutricional_333_2011TO.Azucares * new decimal(10))));
                    System.Runtime.InteropServices.Marshal.Copy(array2, 0, new System.IntPtr(str_INFORMACAO_NUTRICIONAL_RESOLUCAO_333_.Azucares), array2.Length);
                    array2 = Alnolor.Componentes.Metodos.ConvertStringToByteList(string.Format("{0}", (int)decimal.Truncate((decimal)informacaoNutricional_333_2011TO.Proteina * new decimal(10))));
                    System.Runtime.InteropServices.Marshal.Copy(array2, 0, new System.IntPtr(str_INFORMACAO_NUTRICIONAL_RESOLUCAO_333_.Proteina), array2.Length);
                    array2 = Alnolor.Componentes.Metodos.ConvertStringToByteList(string.Format("{0}", informacaoNutricional_333_2011TO.ProteinasVD));
                    System.Runtime.InteropServices.Marshal.Copy(array2, 0, new System.IntPtr(str_INFORMACAO_NUTRICIONAL_RESOLUCAO_333_.ProteinasVD), array2.Length);
                    array2 = Alnolor.Componentes.Metodos.ConvertStringToByteList(string.Format("{0}", informacaoNutricional_333_2011TO.Calcio));
                    System.Runtime.InteropServices.Marshal.Copy(array2, 0, new System.IntPtr(str_INFORMACAO_NUTRICIONAL_RESOLUCAO_333_.Calcio), array2.Length);
                    array2 = Alnolor.Componentes.Metodos.ConvertStringToByteList(string.Format("{0}", informacaoNutricional_333_2011TO.Hierro));
                    System.Runtime.InteropServices.Marshal.Copy(array2, 0, new System.IntPtr(str_INFORMACAO_NUTRICIONAL_RESOLUCAO_333_.Hierro), array2.Length);
                    array3 = Alnolor.Componentes.Metodos.StructureToByteArray(str_INFORMACAO_NUTRICIONAL_RESOLUCAO_333_);
                    // Counters only change when this check returns true. The frame is added
                    // regardless.
                    if (this.AdicionaDados(array3, false, 0))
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
                        this.HeaderFast.QtdCharFrameInforNutricional = System.Runtime.InteropServices.Marshal.SizeOf<Alnolor.Componentes.WinApi.Cs30.STR_INFORMACAO_NUTRICIONAL_RESOLUCAO_333_2011>(str_INFORMACAO_NUTRICIONAL_RESOLUCAO_333_);
                    }
                    list.Add(array3);
                }
                catch (System.Exception ex)
                {
                    this.GeraLogComunicacao(System.Reflection.MethodBase.GetCurrentMethod().Name, ex, base.GetType().ToString(), Alnolor.Componentes.Logger.CategoriaLogAplicacao.Erro);
                }
            }
            return list;
        }

        /// <summary>
        /// Entry point for sending nutrition records. It first fetches data, then downgrades the
        /// labelling rule to one the scale firmware accepts, and then either hands the data to file
        /// export or builds frames.
        /// </summary>
        public System.Collections.Generic.List<byte[]> MontaBufferInformacaoNutricional(Alnolor.MGV7.Comuns.Enums.OpcoesComunicacaoEnum opcaoComunicacao)
        {
            this.SolicitaDadosInformacaoNutricional(opcaoComunicacao);
            this.PadraoInformacaoNutricional = this.ObtemPadraoInformacaoNutricionalCompativel();
            if (this.PadraoInformacaoNutricional == Alnolor.MGV7.Comuns.Enums.EnumPadraoInfoNutricional.IN_333_2011)
            {
                // Both versions are normalised the same way before comparing them, so that the
                // scale's version text and the required version are compared in one format.
                string valor = FormatacaoVersao.FormataVersaoFirmware(Alnolor.Componentes.Metodos.DBNullAsString(this.ObjetoBalanca.InformacoesBalanca?.Versao), this.ObjetoBalanca.DadosFast.VersaoSoftwareFormatadaComPonto);
                string valor2 = FormatacaoVersao.FormataVersaoFirmware(Alnolor.Componentes.Metodos.DBNullAsString(this.VersaoBalancaCompativelComIN_Colombia_RES_333_2011), this.ObjetoBalanca.DadosFast.VersaoSoftwareFormatadaComPonto);
                // Colombian records are dropped entirely when the scale version is unknown, the
                // feature is off, or the firmware is older than required. In that case the buffer
                // comes back empty.
                if (this.ObjetoBalanca.InformacoesBalanca == null || !this.TrabalhaComIN_Colombia_RES_333_2011 || Alnolor.Componentes.Metodos.ComparaVersoesApp(valor, valor2) < 0)
                {
                    if (this.ddb && this.InformacoesNutricionaisBalanca != null && this.InformacoesNutricionaisBalanca.Count > 0)
                    {
                        this.InformacoesNutricionaisBalanca.Clear();
                    }
                }
            }
            // File export returns null, not an empty list, so callers must handle both results.
            // Nothing is exported when either the data or the handler is null.
            if (this.ComunicacaoViaArquivo)
            {
                if (this.InformacoesNutricionaisBalanca != null && this._onPedidoExportacao != null)
                {
                    Alnolor.MGV7.Comunicacao.Handlers.DadosExportacao dadosExportacao = null;
                    if (opcaoComunicacao == Alnolor.MGV7.Comuns.Enums.OpcoesComunicacaoEnum.Completo)
                    {
                        dadosExportacao = new Alnolor.MGV7.Comunicacao.Handlers.DadosExportacao(Alnolor.MGV7.Comuns.Enums.EntidadeExportacaoEnum.InformacaoNutricional, this.InformacoesNutricionaisBalanca, this.PastaParaSalvarArquivosFTP, Alnolor.MGV7.Comunicacao.Handlers.DadosExportacao.TipoExportacaoEnum.Completa, Alnolor.MGV7.Comuns.Enums.EnumCodigoTabelaInformacaoNutricional.NaoDefinido);
                    }
                    else
                    {
                        dadosExportacao = new Alnolor.MGV7.Comunicacao.Handlers.DadosExportacao(Alnolor.MGV7.Comuns.Enums.EntidadeExportacaoEnum.InformacaoNutricional, this.InformacoesNutricionaisBalanca, this.PastaParaSalvarArquivosFTP, Alnolor.MGV7.Comunicacao.Handlers.DadosExportacao.TipoExportacaoEnum.Alterados, Alnolor.MGV7.Comuns.Enums.EnumCodigoTabelaInformacaoNutricional.NaoDefinido);
                    }
                    // The Chilean rule is exported under its own entity, while every other rule
                    // shares the generic one.
                    if(PadraoInformacaoNutricional == Alnolor.MGV7.Comuns.Enums.EnumPadraoInfoNutricional.Chile)
						dadosExportacao.EntidadeExportacao = Alnolor.MGV7.Comuns.Enums.EntidadeExportacaoEnum.InformacaoNutricionalChile;
                    this._onPedidoExportacao(this, dadosExportacao);
                }
                return null;
            }
            System.Collections.Generic.List<byte[]> list = new System.Collections.Generic.List<byte[]>();
            // A full transmission asks the scale to clear its stored nutrition data first, so
            // records not resent do not survive.
            if (this.ddb && this._controleTransmissao.PREPARAR_TX_IN_COMPLETA)
            {
                this.HeaderFast.LimparInformacaoNutricional = true;
            }
            // Frames are built only when data was actually obtained and at least one record
            // exists. Otherwise an empty list is returned.
            if (this.ddb && this.InformacoesNutricionaisBalanca != null && this.InformacoesNutricionaisBalanca.Count > 0)
            {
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
                    list.AddRange(this.djq());
                }
            }
            return list;
        }

        /// <summary>
        /// Maps the configured rule to one the scale can take. RDC429 and the Uruguayan rule fall
        /// back to RDC360 while keeping the checkout-rounding variant. The Chilean rule always
        /// falls back to plain RDC360. Rules not listed are returned unchanged. The stored
        /// PadraoInformacaoNutricional is not changed here; the caller assigns the result.
        /// </summary>
        private Alnolor.MGV7.Comuns.Enums.EnumPadraoInfoNutricional ObtemPadraoInformacaoNutricionalCompativel()
        {
            Alnolor.MGV7.Comuns.Enums.EnumPadraoInfoNutricional pefn = this.PadraoInformacaoNutricional;
            switch (pefn)
            {
                case Alnolor.MGV7.Comuns.Enums.EnumPadraoInfoNutricional.RDC429_2020_Arredondar_Para_Checkout:
                case Alnolor.MGV7.Comuns.Enums.EnumPadraoInfoNutricional.RDC429_2020:
                    // break leaves the RDC429 value as configured, so no log is written.
                    if (this.ObjetoBalanca.BalancaCompativelCom_IN_RDC_429())
                    {
                        break;
                    }
                    if (pefn == Alnolor.MGV7.Comuns.Enums.EnumPadraoInfoNutricional.RDC429_2020_Arredondar_Para_Checkout)
                    {
                        pefn = Alnolor.MGV7.Comuns.Enums.EnumPadraoInfoNutricional.RDC360_Arredondar_Para_Checkout;
                    }
                    else
                    {
                        pefn = Alnolor.MGV7.Comuns.Enums.EnumPadraoInfoNutricional.RDC360;
                    }
                    // The scale information is serialized into the alert log so the firmware
                    // details behind the downgrade can be seen later. When InformacoesBalanca is
                    // null, the version is logged empty.
                    string generico_implmtada_com_formatacao_simples = Newtonsoft.Json.JsonConvert.SerializeObject(this.ObjetoBalanca?.InformacoesBalanca);
                    this.GeraLogComunicacao(System.Reflection.MethodBase.GetCurrentMethod().Name, string.Format("O padrão de informação nutricional de {0} foi transformado em {0}_Formatado_Para_Checkout, pois a versão {1} da balança {2} não faz fragmentação da informação nutricional! JSON - {3}",  pefn, this.ObjetoBalanca.InformacoesBalanca?.Versao, this.VersaoBalancaCompativelComIN_RDC_429, generico_implmtada_com_formatacao_simples), Alnolor.MGV7.IP30.Resources.LogCodigoAplicacao, Alnolor.Componentes.Logger.CategoriaLogAplicacao.Alerta);
                    break;
                default:
                    if (pefn == Alnolor.MGV7.Comuns.Enums.EnumPadraoInfoNutricional.IN_2_2021_Arredondar_Para_Checkout || pefn == Alnolor.MGV7.Comuns.Enums.EnumPadraoInfoNutricional.IN_2_2021)
                    {
                        if (!this.ObjetoBalanca.BalancaCompativelCom_IN_Uruguai())
                        {
                            if (pefn == Alnolor.MGV7.Comuns.Enums.EnumPadraoInfoNutricional.IN_2_2021_Arredondar_Para_Checkout)
                            {
                                pefn = Alnolor.MGV7.Comuns.Enums.EnumPadraoInfoNutricional.RDC360_Arredondar_Para_Checkout;
                            }
                            else
                            {
                                pefn = Alnolor.MGV7.Comuns.Enums.EnumPadraoInfoNutricional.RDC360;
                            }
                            generico_implmtada_com_formatacao_simples = Newtonsoft.Json.JsonConvert.SerializeObject(this.ObjetoBalanca?.InformacoesBalanca);
                            this.GeraLogComunicacao(System.Reflection.MethodBase.GetCurrentMethod().Name, string.Format("O padrão de informação nutricional de {0} foi transformado em RDC429, apenas para o cálculo do Valor Diário, pois a versão {1} da balança" + " não faz fragmentação da informação nutricional!", pefn, this.ObjetoBalanca.InformacoesBalanca.Versao) + " A informação nutricional será fragmentada!" + " Versão completa - " + this.ObjetoBalanca.DadosFast.VersaoBalancaCompativelComIN_Uruguai + " JSON - " + generico_implmtada_com_formatacao_simples, Alnolor.MGV7.IP30.Resources.LogCodigoAplicacao, Alnolor.Componentes.Logger.CategoriaLogAplicacao.Alerta);
                        }
                    }
                    else if (pefn == Alnolor.MGV7.Comuns.Enums.EnumPadraoInfoNutricional.Chile)
                    {
                        // The Chilean fallback drops the rounding distinction, because there is
                        // only one Chilean value.
                        if (!this.ObjetoBalanca.BalancaCompativelCom_IN_Chile())
                        {
                            pefn = Alnolor.MGV7.Comuns.Enums.EnumPadraoInfoNutricional.RDC360;
                            generico_implmtada_com_formatacao_simples = Newtonsoft.Json.JsonConvert.SerializeObject(this.ObjetoBalanca?.InformacoesBalanca);
                            this.GeraLogComunicacao(System.Reflection.MethodBase.GetCurrentMethod().Name, string.Format("O padrão de informação nutricional de {0} foi transformado em RDC429, apenas para o cálculo do Valor Diário, pois a versão {1} da balança" + " não faz fragmentação da informação nutricional!", pefn, this.ObjetoBalanca.InformacoesBalanca.Versao) + " A informação nutricional será fragmentada!" + " Versão completa - " + this.ObjetoBalanca.DadosFast.VersaoTrabalhaComInformacaoNutricionalChile + " JSON - " + generico_implmtada_com_formatacao_simples, Alnolor.MGV7.IP30.Resources.LogCodigoAplicacao, Alnolor.Componentes.Logger.CategoriaLogAplicacao.Alerta);
                        }
                    }
                    break;
            }
            return pefn;
        }

        /// <summary>
        /// Builds one delete frame per removed product, carrying only the 6-digit code over a
        /// '0'-filled buffer. There is no try here, so one failing element, such as a null Codigo,
        /// ends the whole method.
        /// </summary>
        private unsafe System.Collections.Generic.List<byte[]> MontaListaExclusaoInformacaoNutricional()
        {
            System.Collections.Generic.List<byte[]> list;
            Alnolor.Componentes.WinApi.Cs30.STR_EXCLUIR_INFORMACAO_NUTRICIONAL str_EXCLUIR_INFORMACAO_NUTRICIONAL;
            byte[] array2;
            list = new System.Collections.Generic.List<byte[]>();
            str_EXCLUIR_INFORMACAO_NUTRICIONAL = default(Alnolor.Componentes.WinApi.Cs30.STR_EXCLUIR_INFORMACAO_NUTRICIONAL);
            this.HeaderFast.QtdCharFrameExclusaoInforNutricional = System.Runtime.InteropServices.Marshal.SizeOf<Alnolor.Componentes.WinApi.Cs30.STR_EXCLUIR_INFORMACAO_NUTRICIONAL>(str_EXCLUIR_INFORMACAO_NUTRICIONAL);
            byte[] array3;
            object value;
            byte[] array4;
            foreach (Alnolor.MGV7.Comuns.TOs.AbstractTO abstractTO in this.InformacoesNutricionaisExcluidasBalanca)
            {
                array2 = new byte[System.Runtime.InteropServices.Marshal.SizeOf<Alnolor.Componentes.WinApi.Cs30.STR_EXCLUIR_INFORMACAO_NUTRICIONAL>(str_EXCLUIR_INFORMACAO_NUTRICIONAL)];
                Alnolor.Componentes.Metodos.MemSet(array2, 48);
                value = str_EXCLUIR_INFORMACAO_NUTRICIONAL;
                Alnolor.Componentes.Metodos.ByteArrayToStructure(array2, ref value);
                str_EXCLUIR_INFORMACAO_NUTRICIONAL = (Alnolor.Componentes.WinApi.Cs30.STR_EXCLUIR_INFORMACAO_NUTRICIONAL)value;
                array4 = Alnolor.Componentes.Metodos.ConvertStringToByteList(abstractTO.Codigo.Trim().PadLeft(6, '0'));
                System.Runtime.InteropServices.Marshal.Copy(array4, 0, new System.IntPtr(str_EXCLUIR_INFORMACAO_NUTRICIONAL.CodigoProduto), 6);
                array3 = Alnolor.Componentes.Metodos.StructureToByteArray(str_EXCLUIR_INFORMACAO_NUTRICIONAL);
                // Only frames that pass the check raise the delete and changed counters. The frame
                // is added either way.
                if (this.AdicionaDados(array3, false, 0))
                {
                    this.HeaderFast.InforNutricionaisExcluir++;
                    this.HeaderFast.QtdCharFrameExclusaoInforNutricional = System.Runtime.InteropServices.Marshal.SizeOf<Alnolor.Componentes.WinApi.Cs30.STR_EXCLUIR_INFORMACAO_NUTRICIONAL>(str_EXCLUIR_INFORMACAO_NUTRICIONAL);
                    this._controleTransmissao.QTD_DADOS_ALTERADOS++;
                }
                list.Add(array3);
            }
            return list;
        }

        /// <summary>
        /// Asks for data only while ddb is false. Once data arrives ddb becomes true, and later
        /// calls, including the delete path, reuse the same lists without asking again.
        /// </summary>
        private void SolicitaDadosInformacaoNutricional(Alnolor.MGV7.Comuns.Enums.OpcoesComunicacaoEnum opcaoComunicacao)
        {
            if (!this.ddb)
            {
                this.InicializaAtributosAtualizaoBalanca();
                // Both lists are cleared before the request, so any list seen afterwards must have
                // been filled by the handler.
                this.InformacoesNutricionaisBalanca = null;
                this.InformacoesNutricionaisExcluidasBalanca = null;
                if (this.die != null)
                {
                    Alnolor.MGV7.Comunicacao.Handlers.PedidoMessage pedidoMessage = new Alnolor.MGV7.Comunicacao.Handlers.PedidoMessage(this.Balanca, ref opcaoComunicacao, this.ObjetoBalanca);
                    this.die(this, pedidoMessage);
                    // Data counts as obtained only when at least one list was filled and
                    // ParametrosBalanca is set.
                    this.ddb = ((this.InformacoesNutricionaisBalanca != null || this.InformacoesNutricionaisExcluidasBalanca != null) && this.ParametrosBalanca != null);
                    if (this.ddb)
                    {
                        // The handler may change the option through the message. The
                        // full-versus-changed mode follows the option it returns, not the one
                        // requested.
                        this._controleTransmissao.PREPARAR_TX_IN_COMPLETA = (pedidoMessage.OpcaoComunicacao == Alnolor.MGV7.Comuns.Enums.OpcoesComunicacaoEnum.Completo);
                    }
                }
            }
        }

        /// <summary>
        /// Builds delete frames. It passes Excluir only when data has not been requested yet;
        /// otherwise the earlier request's data is used. It returns null in file mode and an empty
        /// list when there is nothing to delete.
        /// </summary>
        public System.Collections.Generic.List<byte[]> MontaBufferExclusaoInformacaoNutricional()
        {
            Alnolor.MGV7.Comuns.Enums.OpcoesComunicacaoEnum opcaoComunicacao = Alnolor.MGV7.Comuns.Enums.OpcoesComunicacaoEnum.Excluir;
            this.SolicitaDadosInformacaoNutricional(opcaoComunicacao);
            if (this.ComunicacaoViaArquivo)
            {
                if (this.InformacoesNutricionaisExcluidasBalanca != null && this._onPedidoExportacao != null)
                {
                    // Deletions are exported under the generic nutrition entity even for the
                    // Chilean rule.
                    Alnolor.MGV7.Comunicacao.Handlers.DadosExportacao dadosExportacao = new Alnolor.MGV7.Comunicacao.Handlers.DadosExportacao(Alnolor.MGV7.Comuns.Enums.EntidadeExportacaoEnum.InformacaoNutricional, this.InformacoesNutricionaisExcluidasBalanca, this.PastaParaSalvarArquivosFTP, Alnolor.MGV7.Comunicacao.Handlers.DadosExportacao.TipoExportacaoEnum.Excluidos, Alnolor.MGV7.Comuns.Enums.EnumCodigoTabelaInformacaoNutricional.NaoDefinido);
                    this._onPedidoExportacao(this, dadosExportacao);
                }
                return null;
            }
            System.Collections.Generic.List<byte[]> list = new System.Collections.Generic.List<byte[]>();
            if (this.ddb && this.InformacoesNutricionaisExcluidasBalanca != null && this.InformacoesNutricionaisExcluidasBalanca.Count > 0)
            {
                list.AddRange(this.MontaListaExclusaoInformacaoNutricional());
            }
            return list;
        }
    }
}
