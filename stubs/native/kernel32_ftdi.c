/* Stand-in for the part of Windows' kernel32.dll that deviceUSB.IsDriverInstalled calls:
 * LoadLibrary/FreeLibrary, answering for the FTDI driver ("FTD2XX.DLL", any case), which here is
 * libFTD2XX.so (the D2XX stand-in). Any other library is reported as not found. */
#include <dlfcn.h>
#include <stddef.h>
#include <stdint.h>
#include <strings.h>

/* Mono passes the name as UTF-8; a UTF-16 name (CharSet.Unicode) is narrowed too. */
void *LoadLibrary(const char *name)
{
  char narrow[64];
  int wide = name && name[0] && !name[1], i;
  for (i = 0; name && i < 63 && name[wide ? 2 * i : i]; i++) narrow[i] = name[wide ? 2 * i : i];
  narrow[i] = 0;
  if (strcasecmp(narrow, "FTD2XX.DLL") && strcasecmp(narrow, "FTD2XX")) return NULL;
  return dlopen("libFTD2XX.so", RTLD_NOW);
}

int32_t FreeLibrary(void *module)
{
  return module != NULL && dlclose(module) == 0;
}
