/* Stand-in for MollyOld_DLL_Driver.dll, the PCIe driver of the Vesuvius instrument (a device that
   is not here). It answers as the driver does with no card in the machine: enumeration finds no
   cards, and every call that needs a registered card reports that none is registered. Built into
   libMollyOld_DLL_Driver.so by 011's part.props; Mono finds it beside VnaLibrary.dll. */
#include <stdint.h>

enum { WD_VESUVIUS_FOUND_NO_CARDS = 5, WD_VESUVIUS_NOT_REG_CARD = 7 };

typedef void (*HandleDataCallback)(uint32_t devIdx);

int WD_Vesuvius_EnumerateDevices(int *numDevices) { *numDevices = 0; return WD_VESUVIUS_FOUND_NO_CARDS; }
int WD_Vesuvius_FinishEnumerateDevices(void) { return WD_VESUVIUS_FOUND_NO_CARDS; }
int WD_Vesuvius_RegisterDevice(uint32_t idx) { return WD_VESUVIUS_NOT_REG_CARD; }
int WD_Vesuvius_UnRegisterDevice(uint32_t idx) { return WD_VESUVIUS_NOT_REG_CARD; }
int WD_Vesuvius_GetDeviceInfo(uint32_t idx, void *deviceInfo) { return WD_VESUVIUS_NOT_REG_CARD; }
int WD_Vesuvius_Write_Byte(uint32_t idx, int requestMode, uint32_t addr, uint8_t *data) { return WD_VESUVIUS_NOT_REG_CARD; }
int WD_Vesuvius_Read_Byte(uint32_t idx, int requestMode, uint32_t addr, uint8_t *data) { return WD_VESUVIUS_NOT_REG_CARD; }
int WD_Vesuvius_Get_Data(uint32_t idx, uint8_t *data, int *numBytes, uint32_t isMeasuredData) { *numBytes = 0; return WD_VESUVIUS_NOT_REG_CARD; }
int WD_Vesuvius_Send_Data(uint32_t idx, uint8_t *data, uint32_t numBytes) { return WD_VESUVIUS_NOT_REG_CARD; }
int WD_Vesuvius_Set_IRQ_CallBack(uint32_t idx, HandleDataCallback handler) { return WD_VESUVIUS_NOT_REG_CARD; }
float WD_Vesuvius_Device_Driver_Version(void) { return 0.0f; }
