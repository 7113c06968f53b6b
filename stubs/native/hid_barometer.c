/* Stand-in for hid.dll of the Windows HID host, with the calls USBHID.USB_HID makes: every
 * handle that kernel32_hid.c opens is the simulated USB barometer (VID 0x04D8, PID 0x003F),
 * with 65-byte input and output reports. */
#include <stdint.h>
#include <string.h>

typedef struct { uint32_t Data1; uint16_t Data2, Data3; uint8_t Data4[8]; } GUID;
typedef struct { uint32_t Size; uint16_t VendorID, ProductID, VersionNumber; } HIDD_ATTRIBUTES;
typedef struct {
    uint16_t Usage, UsagePage, InputReportByteLength, OutputReportByteLength, FeatureReportByteLength;
    uint16_t Reserved[27];
} HIDP_CAPS;

#define HIDP_STATUS_SUCCESS 0x00110000
#define HIDP_STATUS_INVALID_PREPARSED_DATA 0xC0110001

static const char preparsed[] = "barometer";

static int valid(void *handle)
{
    return handle && handle != (void *)-1;
}

void HidD_GetHidGuid(GUID *guid)
{
    static const GUID hid = { 0x4D1E55B2, 0xF16F, 0x11CF, { 0x88, 0xCB, 0x00, 0x11, 0x11, 0x00, 0x00, 0x30 } };
    *guid = hid;
}

int HidD_GetAttributes(void *handle, HIDD_ATTRIBUTES *attributes)
{
    if (!valid(handle)) return 0;
    attributes->VendorID = 0x04D8;
    attributes->ProductID = 0x003F;
    attributes->VersionNumber = 0x0100;
    return 1;
}

int HidD_GetPreparsedData(void *handle, const void **data)
{
    if (!valid(handle)) return 0;
    *data = preparsed;
    return 1;
}

int HidD_FreePreparsedData(const void *data)
{
    return data == preparsed;
}

uint32_t HidP_GetCaps(const void *data, HIDP_CAPS *caps)
{
    if (data != preparsed) return HIDP_STATUS_INVALID_PREPARSED_DATA;
    memset(caps, 0, sizeof *caps);
    caps->Usage = 0x0001;
    caps->UsagePage = 0xFF00;
    caps->InputReportByteLength = 65;
    caps->OutputReportByteLength = 65;
    return HIDP_STATUS_SUCCESS;
}
