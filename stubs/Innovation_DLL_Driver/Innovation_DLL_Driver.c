/* Stand-in for Innovation_DLL_Driver.dll, the driver of the IF digitizer board (a device that is
   not here). It answers as the driver does with no board in the machine: the library initialises,
   opening the device reports WD_DEVICE_NOT_FOUND, and every call that needs the open device
   reports the same. Built into libInnovation_DLL_Driver.so by 011's part.props; Mono finds it
   beside VnaLibrary.dll. */
#include <stdint.h>
#include <stddef.h>

#define WD_STATUS_SUCCESS 0x0u
#define WD_DEVICE_NOT_FOUND 0x2000000fu

typedef uint32_t WD_ERROR_CODES;
typedef void (*CallbackHandler)(void);

static char lastError[] = "Innovation device not found";

float WD_Inno_GetVersion(void) { return 0.0f; }
WD_ERROR_CODES WD_Inno_LibInit(void) { return WD_STATUS_SUCCESS; }
WD_ERROR_CODES WD_Inno_LibUninit(void) { return WD_STATUS_SUCCESS; }
WD_ERROR_CODES WD_Inno_DeviceOpen(void) { return WD_DEVICE_NOT_FOUND; }
WD_ERROR_CODES WD_Inno_DeviceClose(void) { return WD_DEVICE_NOT_FOUND; }
WD_ERROR_CODES WD_Inno_GetDeviceInfo(void *deviceInfo) { return WD_DEVICE_NOT_FOUND; }
WD_ERROR_CODES WD_Inno_SetUserCallBack(CallbackHandler h1, CallbackHandler h2) { return WD_DEVICE_NOT_FOUND; }
WD_ERROR_CODES WD_Inno_ReadAddr8(uint32_t space, uint32_t offset, uint8_t *data) { return WD_DEVICE_NOT_FOUND; }
WD_ERROR_CODES WD_Inno_WriteAddr8(uint32_t space, uint32_t offset, uint8_t data) { return WD_DEVICE_NOT_FOUND; }
WD_ERROR_CODES WD_Inno_ReadAddr16(uint32_t space, uint32_t offset, uint16_t *data) { return WD_DEVICE_NOT_FOUND; }
WD_ERROR_CODES WD_Inno_WriteAddr16(uint32_t space, uint32_t offset, uint16_t data) { return WD_DEVICE_NOT_FOUND; }
WD_ERROR_CODES WD_Inno_ReadAddr32(uint32_t space, uint32_t offset, uint32_t *data) { return WD_DEVICE_NOT_FOUND; }
WD_ERROR_CODES WD_Inno_WriteAddr32(uint32_t space, uint32_t offset, uint32_t data) { return WD_DEVICE_NOT_FOUND; }
WD_ERROR_CODES WD_Inno_ReadAddr64(uint32_t space, uint32_t offset, uint64_t *data) { return WD_DEVICE_NOT_FOUND; }
WD_ERROR_CODES WD_Inno_WriteAddr64(uint32_t space, uint32_t offset, uint64_t data) { return WD_DEVICE_NOT_FOUND; }
WD_ERROR_CODES WD_Inno_SetADCInterruptEnable(int enable) { return WD_DEVICE_NOT_FOUND; }
WD_ERROR_CODES WD_Inno_SetLoss10MHzClockInterruptEnable(int enable) { return WD_DEVICE_NOT_FOUND; }
WD_ERROR_CODES WD_Inno_SetDMAEnable(int enable) { return WD_DEVICE_NOT_FOUND; }
void WD_Inno_SetDataSize(int64_t size) { }
WD_ERROR_CODES WD_Inno_GenerateDataIsReadyInterrupt(void) { return WD_DEVICE_NOT_FOUND; }
WD_ERROR_CODES WD_Inno_SetDspADCStart(int enable) { return WD_DEVICE_NOT_FOUND; }
WD_ERROR_CODES WD_Inno_SetHostADCStart(int enable) { return WD_DEVICE_NOT_FOUND; }
int WD_Inno_IsDataAcquisitionDone(void) { return 0; }
int WD_Inno_IsDataAcquisitionBusy(void) { return 0; }
WD_ERROR_CODES WD_Inno_SetADPRegisters(uint32_t size, uint32_t period, uint32_t c0, uint32_t c1) { return WD_DEVICE_NOT_FOUND; }
WD_ERROR_CODES WD_Inno_SetADPTraceLength(uint32_t size) { return WD_DEVICE_NOT_FOUND; }
WD_ERROR_CODES WD_Inno_SetADPT0SyncPeriod(uint32_t period) { return WD_DEVICE_NOT_FOUND; }
WD_ERROR_CODES WD_Inno_SetADPT0SyncCounter0(uint32_t counter) { return WD_DEVICE_NOT_FOUND; }
WD_ERROR_CODES WD_Inno_SetADPT0SyncCounter1(uint32_t counter) { return WD_DEVICE_NOT_FOUND; }
double WD_Inno_GetAverageTimeBetweenDataIsReadyInt(void) { return 0.0; }
double WD_Inno_GetAverageTimeBetweenDataIsReadyIntToUserCallback(void) { return 0.0; }
char *WD_Inno_GetLastErr(void) { return lastError; }
uint8_t *WD_Inno_GetAddrData(uint32_t numBuff) { return NULL; }
WD_ERROR_CODES WD_Inno_SetDebugPrintFlag(int state) { return WD_STATUS_SUCCESS; }
WD_ERROR_CODES WD_Inno_GetBufferNumberAndSize(uint32_t *number, uint32_t *size) { *number = 0; *size = 0; return WD_DEVICE_NOT_FOUND; }
WD_ERROR_CODES WD_Inno_GetPulseSpecialIRQRegisterValue(uint32_t *value) { *value = 0; return WD_DEVICE_NOT_FOUND; }
WD_ERROR_CODES WD_Inno_DMAPatternGen(uint32_t offset, uint32_t size, uint8_t *data, uint32_t ab_cd) { return WD_DEVICE_NOT_FOUND; }
WD_ERROR_CODES WD_Inno_GetData(uint8_t *data, uint32_t numBytes, uint32_t numBuff) { return WD_DEVICE_NOT_FOUND; }
void WD_Inno_SetAcceptCallback(int state) { }
uint32_t WD_Inno_WriteDDR2(uint32_t offset, uint32_t size, uint8_t data) { return WD_DEVICE_NOT_FOUND; }
void WD_Inno_SetDataAddress(uint8_t *address, uint32_t numBuff, uint32_t size) { }
WD_ERROR_CODES WD_Inno_GetMemoryConfiguration(uint8_t *memSize) { return WD_DEVICE_NOT_FOUND; }
WD_ERROR_CODES WD_Inno_GetADCClockFanoutType(uint8_t *type) { return WD_DEVICE_NOT_FOUND; }
WD_ERROR_CODES WD_Inno_GetTimestampDate(void *timestamp) { return WD_DEVICE_NOT_FOUND; }
WD_ERROR_CODES WD_Inno_GetTimestampTime(void *timestamp) { return WD_DEVICE_NOT_FOUND; }
