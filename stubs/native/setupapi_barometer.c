/* Stand-in for setupapi.dll of the Windows host, with the calls USBHID.USB_HID makes to list
 * the HID interfaces: one device is present, the simulated USB barometer that kernel32_hid.c
 * opens at this path. */
#include <stdint.h>
#include <string.h>

typedef struct { uint32_t Data1; uint16_t Data2, Data3; uint8_t Data4[8]; } GUID;
typedef struct { uint32_t cbSize; GUID InterfaceClassGuid; uint32_t Flags; uintptr_t Reserved; } SP_DEVICE_INTERFACE_DATA;

static const char device_path[] = "\\\\?\\hid#vid_04d8&pid_003f#0001#{4d1e55b2-f16f-11cf-88cb-001111000030}";
static int device_set;

void *SetupDiGetClassDevsW(const GUID *guid, const uint16_t *enumerator, void *parent, uint32_t flags)
{
    return &device_set;
}

int SetupDiEnumDeviceInterfaces(void *set, void *device, const GUID *guid, uint32_t index, SP_DEVICE_INTERFACE_DATA *data)
{
    if (set != &device_set || index > 0) return 0;
    data->InterfaceClassGuid = *guid;
    data->Flags = 1;    /* SPINT_ACTIVE */
    return 1;
}

/* The detail is a DWORD cbSize followed by the UTF-16 device path. */
int SetupDiGetDeviceInterfaceDetailW(void *set, SP_DEVICE_INTERFACE_DATA *data, void *detail,
                                     uint32_t size, uint32_t *required, void *device)
{
    size_t i, length = strlen(device_path);
    uint32_t need = 4 + 2 * (length + 1);
    if (required) *required = need;
    if (set != &device_set || !detail || size < need) return 0;
    for (i = 0; i <= length; i++) ((uint16_t *)((char *)detail + 4))[i] = (unsigned char)device_path[i];
    return 1;
}

int SetupDiDestroyDeviceInfoList(void *set)
{
    return set == &device_set;
}
