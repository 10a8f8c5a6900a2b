namespace Alnolor.Componentes.Enum;

/// <summary>
/// Every value is explicit and contiguous from 0 to 39. Adding or reordering members therefore
/// never renumbers the others.
/// </summary>
public enum EnumDonarSdkMethod
  {
    GetIFVersion = 0,
    AddProgram = 1,
    UpdateProgram = 2,
    DeleteProgram = 3,
    GetAllFontInfo = 4,
    GetLuminancePloy = 5,
    SetLuminancePloy = 6,
    GetSwitchTime = 7,
    SetSwitchTime = 8,
    OpenScreen = 9,
    CloseScreen = 10, // 0x0000000A
    GetTimeInfo = 11, // 0x0000000B
    SetTimeInfo = 12, // 0x0000000C
    GetBootLogo = 13, // 0x0000000D
    SetBootLogoName = 14, // 0x0000000E
    ClearBootLogo = 15, // 0x0000000F
    GetSDKTcpServer = 16, // 0x00000010
    SetSDKTcpServer = 17, // 0x00000011
    GetDeviceInfo = 18, // 0x00000012
    GetEth0Info = 19, // 0x00000013
    SetEth0Info = 20, // 0x00000014
    GetPppoeInfo = 21, // 0x00000015
    SetApn = 22, // 0x00000016
    GetWifiInfo = 23, // 0x00000017
    SetWifiInfo = 24, // 0x00000018
    GetFiles = 25, // 0x00000019
    DeleteFiles = 26, // 0x0000001A
    GetGpsRespondEnable = 27, // 0x0000001B
    SetGpsRespondEnable = 28, // 0x0000001C
    GetMulScreenSync = 29, // 0x0000001D
    SetMulScreenSync = 30, // 0x0000001E
    GetPlayProgramCountsEnable = 31, // 0x0000001F
    SetPlayProgramCountsEnable = 32, // 0x00000020
    GetPlayProgramCountsFileName = 33, // 0x00000021
    GetCurrentPlayProgramGUID = 34, // 0x00000022
    SetSocketTimeInfo = 35, // 0x00000023
    SetPlayTypeToNormal = 36, // 0x00000024
    GetProgram = 37, // 0x00000025
    GetEnableUDiskFunction = 38, // 0x00000026
    SetEnableUDiskFunction = 39, // 0x00000027
  }
