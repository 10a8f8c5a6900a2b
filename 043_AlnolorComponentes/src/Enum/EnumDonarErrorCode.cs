namespace Alnolor.Componentes.Enum;

/// <summary>
/// Every value is explicit. kUnknown is -1, shown as 0xFFFFFFFF. kCount is 53, the number of codes
/// from 0 to 52. Casting an int outside -1 to 53 does not fail, but matches no member.
/// </summary>
public enum EnumDonarErrorCode
  {
    kUnknown = -1, // 0xFFFFFFFF
    kSuccess = 0,
    kWriteFinish = 1,
    kProcessError = 2,
    kVersionTooLow = 3,
    kDeviceOccupa = 4,
    kFileOccupa = 5,
    kReadFileExcessive = 6,
    kInvalidPacketLen = 7,
    kInvalidParam = 8,
    kNotSpaceToSave = 9,
    kCreateFileFailed = 10, // 0x0000000A
    kWriteFileFailed = 11, // 0x0000000B
    kReadFileFailed = 12, // 0x0000000C
    kInvalidFileData = 13, // 0x0000000D
    kFileContentError = 14, // 0x0000000E
    kOpenFileFailed = 15, // 0x0000000F
    kSeekFileFailed = 16, // 0x00000010
    kRenameFailed = 17, // 0x00000011
    kFileNotFound = 18, // 0x00000012
    kFileNotFinish = 19, // 0x00000013
    kXmlCmdTooLong = 20, // 0x00000014
    kInvalidXmlIndex = 21, // 0x00000015
    kParseXmlFailed = 22, // 0x00000016
    kInvalidMethod = 23, // 0x00000017
    kMemoryFailed = 24, // 0x00000018
    kSystemError = 25, // 0x00000019
    kUnsupportVideo = 26, // 0x0000001A
    kNotMediaFile = 27, // 0x0000001B
    kParseVideoFailed = 28, // 0x0000001C
    kUnsupportFrameRate = 29, // 0x0000001D
    kUnsupportResolution = 30, // 0x0000001E
    kUnsupportFormat = 31, // 0x0000001F
    kUnsupportDuration = 32, // 0x00000020
    kDownloadFileFailed = 33, // 0x00000021
    kScreenNodeIsNull = 34, // 0x00000022
    kNodeExist = 35, // 0x00000023
    kNodeNotExist = 36, // 0x00000024
    kPluginNotExist = 37, // 0x00000025
    kCheckLicenseFailed = 38, // 0x00000026
    kNotFoundWifiModule = 39, // 0x00000027
    kTestWifiUnsuccessful = 40, // 0x00000028
    kRunningError = 41, // 0x00000029
    kUnsupportMethod = 42, // 0x0000002A
    kInvalidGUID = 43, // 0x0000002B
    kFirmwareFormatError = 44, // 0x0000002C
    kTagNotFound = 45, // 0x0000002D
    kAttrNotFound = 46, // 0x0000002E
    kCreateTagFailed = 47, // 0x0000002F
    kUnsupportDeviceType = 48, // 0x00000030
    kPermissionDenied = 49, // 0x00000031
    kPasswdTooSimple = 50, // 0x00000032
    kDelayRespond = 51, // 0x00000033
    kShortlyReturn = 52, // 0x00000034
    kCount = 53, // 0x00000035
  }
