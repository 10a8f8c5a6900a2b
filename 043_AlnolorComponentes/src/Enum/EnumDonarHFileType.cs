/*
 * File type codes with explicit values: kauto is -1, values 6 to 8 are unused, and the temporary
 * types sit at 128 and 129.
 */
namespace Alnolor.Componentes.Enum;

public enum EnumDonarHFileType
  {
    kauto = -1, // 0xFFFFFFFF
    kImageFile = 0,
    kVideoFile = 1,
    kFont = 2,
    kFireware = 3,
    kFPGAConfig = 4,
    kSettingCofnig = 5,
    kProgramTemplate = 9,
    kTempImageFile = 128, // 0x00000080
    kTempVideoFile = 129, // 0x00000081
  }
