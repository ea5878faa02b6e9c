/* Stand-in for CoCreateInstance of Windows' ole32, which Mono's COM activation (Activator.CreateInstance of a
 * type from Type.GetTypeFromCLSID) calls; Mono on Linux has no ole32. No COM server (Excel, for the exports
 * and the daily statement) can be had on this machine. Where Windows lacks the server, CoCreateInstance fails
 * and the callers catch the error; under Mono any failure of that activation aborts the whole process, so
 * here it gives an object that answers no interface but IUnknown: the callers' cast to the server's
 * interface then fails, and they catch it as they catch the missing server. Built with the C compiler by
 * CommonClassLib's project as libole32.so, which libkernel32.so (loaded at the start) names as needed from
 * its own folder, so that Mono, which looks for ole32 only under its own and the system's names, finds it
 * loaded. */
#include <stdint.h>
#include <string.h>

typedef struct Unknown Unknown;
typedef struct UnknownVtbl
{
    int32_t (*QueryInterface)(Unknown *self, const unsigned char *iid, void **object);
    uint32_t (*AddRef)(Unknown *self);
    uint32_t (*Release)(Unknown *self);
} UnknownVtbl;
struct Unknown { const UnknownVtbl *vtbl; };

#define E_NOINTERFACE ((int32_t)0x80004002)
static const unsigned char IID_IUnknown[16] = { 0, 0, 0, 0, 0, 0, 0, 0, 0xC0, 0, 0, 0, 0, 0, 0, 0x46 };

static int32_t QueryInterface(Unknown *self, const unsigned char *iid, void **object)
{
    *object = memcmp(iid, IID_IUnknown, 16) == 0 ? self : NULL;
    return *object ? 0 : E_NOINTERFACE;
}

/* one shared object that lives as long as the process, so counting its references changes nothing */
static uint32_t AddRef(Unknown *self) { return 1; }
static uint32_t Release(Unknown *self) { return 1; }

static const UnknownVtbl vtbl = { QueryInterface, AddRef, Release };
static Unknown unknown = { &vtbl };

int32_t CoCreateInstance(const void *clsid, void *outer, uint32_t context, const unsigned char *iid, void **object)
{
    return QueryInterface(&unknown, iid, object);
}
