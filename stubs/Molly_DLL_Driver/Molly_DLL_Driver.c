/* Stand-in for Molly_DLL_Driver.dll, the PCIe driver of the Krakatoa instrument (a device that is
   not here). It answers as the driver does with no card in the machine: enumeration finds no
   cards, and every call that needs a registered card reports that none is registered. Built into
   libMolly_DLL_Driver.so by 011's part.props; Mono finds it beside VnaLibrary.dll. */
#include <stdint.h>

enum { WD_DRIVER_FOUND_NO_CARDS = 5, WD_DRIVER_NOT_REG_CARD = 7 };

typedef void (*HandleDataCallback)(uint32_t devIdx);

int WD_Driver_EnumerateDevices(int *numDevices) { *numDevices = 0; return WD_DRIVER_FOUND_NO_CARDS; }
int WD_Driver_FinishEnumerateDevices(void) { return WD_DRIVER_FOUND_NO_CARDS; }
int WD_Driver_RegisterDevice(uint32_t idx) { return WD_DRIVER_NOT_REG_CARD; }
int WD_Driver_UnRegisterDevice(uint32_t idx) { return WD_DRIVER_NOT_REG_CARD; }
int WD_Driver_GetDeviceInfo(uint32_t idx, void *deviceInfo) { return WD_DRIVER_NOT_REG_CARD; }
int WD_Driver_Write_Byte(uint32_t idx, int requestMode, uint32_t addr, uint8_t *data) { return WD_DRIVER_NOT_REG_CARD; }
int WD_Driver_Read_Byte(uint32_t idx, int requestMode, uint32_t addr, uint8_t *data) { return WD_DRIVER_NOT_REG_CARD; }
int WD_Driver_Get_Data(uint32_t idx, uint8_t *data, int *numBytes, uint32_t isMeasuredData) { *numBytes = 0; return WD_DRIVER_NOT_REG_CARD; }
int WD_Driver_Send_Msg(uint32_t command, uint32_t msgId, uint32_t idx) { return WD_DRIVER_NOT_REG_CARD; }
int WD_Driver_Send_MsgData(uint32_t command, uint32_t msgId, uint32_t idx, uint8_t *data, uint32_t numBytes) { return WD_DRIVER_NOT_REG_CARD; }
int WD_Driver_Set_IRQ_CallBack(uint32_t idx, HandleDataCallback handler) { return WD_DRIVER_NOT_REG_CARD; }
float WD_Driver_Device_Driver_Version(void) { return 0.0f; }
