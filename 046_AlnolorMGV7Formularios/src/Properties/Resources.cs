// Placeholders: the images and icons of this assembly's resources are not in the tree (no .resx), so each one is a blank image of a plausible size, created in code.
using System.Drawing;
using System.Text;

namespace Alnolor.MGV7.Formularios.Properties
{
    internal partial class Resources
    {
        private static Bitmap Imagem(int largura, int altura)
        {
            return new Bitmap(largura, altura);
        }

        internal static Bitmap Display
        {
            get { return Imagem(32, 32); }
        }

        internal static Bitmap EthernetCable
        {
            get { return Imagem(32, 32); }
        }

        internal static Bitmap FundoDisplay
        {
            get { return Imagem(32, 32); }
        }

        internal static Bitmap Help16x16
        {
            get { return Imagem(16, 16); }
        }

        /// <summary>Schema of the advanced-search files (XML\*.xml): a "tabela" root with its elements.</summary>
        internal static byte[] PesquisaAvancada
        {
            get
            {
                return Encoding.UTF8.GetBytes("<xs:schema xmlns:xs=\"http://www.w3.org/2001/XMLSchema\"><xs:element name=\"tabela\"><xs:complexType><xs:sequence><xs:any processContents=\"lax\" minOccurs=\"0\" maxOccurs=\"unbounded\"/></xs:sequence><xs:anyAttribute processContents=\"lax\"/></xs:complexType></xs:element></xs:schema>");
            }
        }

        internal static Bitmap RemoveDB
        {
            get { return Imagem(32, 32); }
        }

        internal static Bitmap Sobre
        {
            get { return Imagem(32, 32); }
        }

        internal static Bitmap Teclado
        {
            get { return Imagem(32, 32); }
        }

        internal static Bitmap TelaMGV6_global
        {
            get { return Imagem(32, 32); }
        }

        internal static Bitmap TelaMGV6_loja
        {
            get { return Imagem(32, 32); }
        }

        internal static Bitmap _1372468488_document_import
        {
            get { return Imagem(32, 32); }
        }

        internal static Bitmap _1372468505_document_export
        {
            get { return Imagem(32, 32); }
        }

        internal static Bitmap aplicado
        {
            get { return Imagem(32, 32); }
        }

        internal static Bitmap arrow_down_sharp_thick
        {
            get { return Imagem(32, 32); }
        }

        internal static Bitmap arrow_left
        {
            get { return Imagem(32, 32); }
        }

        internal static Bitmap arrow_right
        {
            get { return Imagem(32, 32); }
        }

        internal static Bitmap arrow_top_sharp_thick
        {
            get { return Imagem(32, 32); }
        }

        internal static Bitmap asymmetric_network_next_16
        {
            get { return Imagem(16, 16); }
        }

        internal static Bitmap atencao600
        {
            get { return Imagem(32, 32); }
        }

        internal static Bitmap barcode_16_hot
        {
            get { return Imagem(32, 32); }
        }

        internal static Bitmap barcode_zoom_16_hot
        {
            get { return Imagem(32, 32); }
        }

        internal static Bitmap binary_tree16
        {
            get { return Imagem(16, 16); }
        }

        internal static Bitmap cadeado
        {
            get { return Imagem(32, 32); }
        }

        internal static Bitmap change
        {
            get { return Imagem(32, 32); }
        }

        internal static Bitmap checkbox_checked
        {
            get { return Imagem(32, 32); }
        }

        internal static Bitmap checkbox_unchecked
        {
            get { return Imagem(32, 32); }
        }

        internal static Bitmap clean_16x16
        {
            get { return Imagem(16, 16); }
        }

        internal static Bitmap clock
        {
            get { return Imagem(32, 32); }
        }

        internal static Bitmap clock_history_frame
        {
            get { return Imagem(32, 32); }
        }

        internal static Bitmap color16x16
        {
            get { return Imagem(16, 16); }
        }

        internal static Bitmap communication_16_16
        {
            get { return Imagem(16, 16); }
        }

        internal static Bitmap computer_chip
        {
            get { return Imagem(32, 32); }
        }

        internal static Bitmap control_power
        {
            get { return Imagem(32, 32); }
        }

        internal static Bitmap control_power_blue
        {
            get { return Imagem(32, 32); }
        }

        internal static Bitmap copy1
        {
            get { return Imagem(32, 32); }
        }

        internal static Bitmap database
        {
            get { return Imagem(32, 32); }
        }

        internal static Bitmap delete_x_16
        {
            get { return Imagem(16, 16); }
        }

        internal static Bitmap dollar
        {
            get { return Imagem(32, 32); }
        }

        internal static Bitmap double_arrow_left
        {
            get { return Imagem(32, 32); }
        }

        internal static Bitmap double_arrow_right
        {
            get { return Imagem(32, 32); }
        }

        internal static Bitmap email
        {
            get { return Imagem(32, 32); }
        }

        internal static Bitmap envelope_info_16_hot
        {
            get { return Imagem(32, 32); }
        }

        internal static Bitmap excel_16x16
        {
            get { return Imagem(16, 16); }
        }

        internal static Bitmap export
        {
            get { return Imagem(32, 32); }
        }

        internal static Bitmap filter
        {
            get { return Imagem(32, 32); }
        }

        internal static Bitmap flashlight_search_16
        {
            get { return Imagem(16, 16); }
        }

        internal static Bitmap folder
        {
            get { return Imagem(32, 32); }
        }

        internal static Bitmap fornecedor16
        {
            get { return Imagem(16, 16); }
        }

        internal static Bitmap icoBtAlignCenter
        {
            get { return Imagem(32, 32); }
        }

        internal static Bitmap icoBtAlignLeft
        {
            get { return Imagem(32, 32); }
        }

        internal static Bitmap ico_limpeza16x16
        {
            get { return Imagem(16, 16); }
        }

        internal static Bitmap icobtAssociar
        {
            get { return Imagem(32, 32); }
        }

        internal static Bitmap icobtDesassociar
        {
            get { return Imagem(32, 32); }
        }

        internal static Bitmap icobtordemabaixo
        {
            get { return Imagem(32, 32); }
        }

        internal static Bitmap icobtordemacima
        {
            get { return Imagem(32, 32); }
        }

        internal static Bitmap informacao600
        {
            get { return Imagem(32, 32); }
        }

        internal static Bitmap information16
        {
            get { return Imagem(16, 16); }
        }

        internal static Icon izix_logo_icon
        {
            get { return Icon.FromHandle(Imagem(32, 32).GetHicon()); }
        }

        internal static Bitmap left_arrow
        {
            get { return Imagem(32, 32); }
        }

        internal static Bitmap list_16
        {
            get { return Imagem(16, 16); }
        }

        internal static Bitmap message
        {
            get { return Imagem(32, 32); }
        }

        internal static Bitmap monitor_config_16
        {
            get { return Imagem(16, 16); }
        }

        internal static Bitmap multimidia16x16
        {
            get { return Imagem(16, 16); }
        }

        internal static Bitmap naoPassou600
        {
            get { return Imagem(32, 32); }
        }

        internal static Bitmap ok_16_hot
        {
            get { return Imagem(32, 32); }
        }

        internal static Bitmap picture
        {
            get { return Imagem(32, 32); }
        }

        internal static Bitmap picture16
        {
            get { return Imagem(16, 16); }
        }

        internal static Bitmap printer_16
        {
            get { return Imagem(16, 16); }
        }

        internal static Bitmap prix
        {
            get { return Imagem(32, 32); }
        }

        internal static Bitmap refresh_16x16
        {
            get { return Imagem(16, 16); }
        }

        internal static Bitmap right_arrow
        {
            get { return Imagem(32, 32); }
        }

        internal static Bitmap run
        {
            get { return Imagem(32, 32); }
        }

        internal static Bitmap save_16_h
        {
            get { return Imagem(32, 32); }
        }

        internal static Bitmap save_16_h1
        {
            get { return Imagem(32, 32); }
        }

        internal static Bitmap search_16_h
        {
            get { return Imagem(32, 32); }
        }

        internal static Bitmap sound_16
        {
            get { return Imagem(16, 16); }
        }

        internal static Bitmap standard
        {
            get { return Imagem(32, 32); }
        }

        internal static Bitmap stop
        {
            get { return Imagem(32, 32); }
        }

        internal static Bitmap stop_16_h
        {
            get { return Imagem(32, 32); }
        }

        internal static Bitmap table16x16
        {
            get { return Imagem(16, 16); }
        }

        internal static Bitmap templates_write_16
        {
            get { return Imagem(16, 16); }
        }

        internal static Bitmap templates_zoom_16
        {
            get { return Imagem(16, 16); }
        }

        internal static Bitmap textbox
        {
            get { return Imagem(32, 32); }
        }

        internal static Bitmap titulo_monitor
        {
            get { return Imagem(32, 32); }
        }

        internal static Bitmap trash
        {
            get { return Imagem(32, 32); }
        }

        internal static Bitmap warning
        {
            get { return Imagem(32, 32); }
        }
    }
}
