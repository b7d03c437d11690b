/*
 * Plain stand-in for Windows' setupapi.dll, for running on machines without Windows.
 * The devices present are the lines of the text file named by the environment variable
 * SETUPAPI_DEVICES, each a device instance id such as USB\VID_18D1&PID_4EE2\0123456789ABCDEF.
 * A device set holds the lines whose enumerator (the text before the first backslash) equals
 * the one asked, case ignored. No variable or no file: no device.
 * Exports only the four functions DriverHelper.EnumUsbDevices calls.
 */
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>

typedef struct {
    uint32_t cbSize;
    unsigned char classGuid[16];
    uint32_t devInst;
    void *reserved;
} SP_DEVINFO_DATA;

typedef struct {
    int count;
    char **ids;
} DEVICE_SET;

void *SetupDiGetClassDevs(void *classGuid, const char *enumerator, void *hwndParent, int flags)
{
    DEVICE_SET *set = calloc(1, sizeof(DEVICE_SET));
    const char *path = getenv("SETUPAPI_DEVICES");
    FILE *file = path ? fopen(path, "r") : NULL;
    char line[1024];
    while (file && fgets(line, sizeof line, file)) {
        line[strcspn(line, "\r\n")] = '\0';
        size_t length = strcspn(line, "\\");
        if (line[0] == '\0' || (enumerator && (strlen(enumerator) != length
                || strncasecmp(line, enumerator, length) != 0)))
            continue;
        set->ids = realloc(set->ids, (set->count + 1) * sizeof(char *));
        set->ids[set->count++] = strdup(line);
    }
    if (file)
        fclose(file);
    return set;
}

int SetupDiEnumDeviceInfo(void *deviceInfoSet, uint32_t memberIndex, SP_DEVINFO_DATA *deviceInfoData)
{
    DEVICE_SET *set = deviceInfoSet;
    if (deviceInfoData->cbSize != sizeof(SP_DEVINFO_DATA) || memberIndex >= (uint32_t)set->count)
        return 0;
    deviceInfoData->devInst = memberIndex;
    return 1;
}

/* Too small a buffer (or none) fails and still gives the size needed, terminator included. */
int SetupDiGetDeviceInstanceId(void *deviceInfoSet, SP_DEVINFO_DATA *deviceInfoData,
                               char *deviceInstanceId, uint32_t deviceInstanceIdSize, uint32_t *requiredSize)
{
    DEVICE_SET *set = deviceInfoSet;
    if (deviceInfoData->devInst >= (uint32_t)set->count)
        return 0;
    const char *id = set->ids[deviceInfoData->devInst];
    uint32_t size = (uint32_t)strlen(id) + 1;
    if (requiredSize)
        *requiredSize = size;
    if (!deviceInstanceId || deviceInstanceIdSize < size)
        return 0;
    memcpy(deviceInstanceId, id, size);
    return 1;
}

int SetupDiDestroyDeviceInfoList(void *deviceInfoSet)
{
    DEVICE_SET *set = deviceInfoSet;
    for (int i = 0; i < set->count; i++)
        free(set->ids[i]);
    free(set->ids);
    free(set);
    return 1;
}
