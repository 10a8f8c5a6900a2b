/*
 * Commands for the BP3591 Wi-Fi module. Each member is tied to a pair of byte values through a
 * Byte attribute. A member's own number is only its implicit position in the list, not those
 * bytes.
 */
using Alnolor.Componentes.Atributos;

namespace Alnolor.Componentes.WiFi
{
    public enum EnumCmdROHM_BP3591
    {
        /// <summary>
        /// NONE uses 255 for both bytes, a pair that no other member carries.
        /// </summary>
        [Byte(255, 255)]
        NONE,

        [Byte(61, 0)]
        WID_DEVICE_READY,

        [Byte(18, 15)]
        WID_UART_RESET,

        [Byte(24, 48)]
        WID_SERIAL_NUMBER,
       
        [Byte(1, 48)]
        WID_FIRMWARE_VERSION,
 
        /// <summary>
        /// The first byte repeats across members, as 12 does here and in WID_11I_MODE, so only the
        /// full pair is distinct.
        /// </summary>
        [Byte(12, 48)]
        WID_MAC_ADDR,
 
        [Byte(14, 0)]
        WID_SITE_SURVEY,
   
        [Byte(30, 0)]
        WID_START_SCAN_REQ,
   
        [Byte(18, 48)]
        WID_SITE_SURVEY_RESULTS,
     
        [Byte(0, 0)]
        WID_BSS_TYPE,
   
        [Byte(0, 48)]
        WID_SSID,

        [Byte(8, 48)]
        WID_11I_PSK,

        [Byte(3, 48)]
        WID_BSSID,

        [Byte(12, 0)]
        WID_11I_MODE,

        [Byte(22, 0)]
        WID_DISCONNECT,

        [Byte(7, 0)]
        WID_SCAN_TYPE,

        [Byte(32, 63)]
        WID_IP_ADDR,

        [Byte(32, 15)]
        WID_IP_DHCP,

        [Byte(33, 63)]
        WID_IP_NETMSK,

        [Byte(34, 63)]
        WID_IP_GATEWAY,

        [Byte(5, 0)]
        WID_STATUS,

        /// <summary>
        /// All three socket commands carry Size(2). WID_SOC_ACCEPT and WID_SOC_CONNECT also set
        /// Dadosbinarios(true), but WID_SOC_REF does not.
        /// </summary>
        [Size(2), Dadosbinarios(true), Byte(0, 79)]
        WID_SOC_ACCEPT,

        [Size(2), Dadosbinarios(true), Byte(1, 79)]
        WID_SOC_CONNECT,

        [Size(2), Byte(3, 79)]
        WID_SOC_REF,

        [Byte(4, 48)]
        WID_WEP_KEY_VALUE,

        [Byte(13, 0)]
        WID_AUTH_TYPE,

        [Byte(9, 0)]
        WID_KEY_ID,

        [Byte(49, 0)]
        WID_CURRENT_MAC_STATUS,

        [Byte(2, 0)]
        WID_CURRENT_CHANNEL,

        [Byte(36, 32)]
        WID_ENABLE_CHANNEL,

        [Byte(31, 0)]
        WID_RSSI,

        [Byte(23, 0)]
        WID_READ_ADDR_SDRAM

    
    }
}
