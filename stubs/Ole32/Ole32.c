/* Stand-in for CoCreateInstance of Windows' ole32, which Mono's COM activation (Activator.CreateInstance of a
 * type from Type.GetTypeFromCLSID) calls; Mono on Linux has no ole32. For Excel's class id (the exports and the
 * daily statement) it loads the Excel stand-in, stubs/Excel's Excel.Stub.dll from this library's own folder, into
 * the calling application domain through Mono's embedding calls, as Windows loads an in-process server from its
 * registration, and hands out the COM wrapper of its application (ExcelStub.Server.Create). No other COM server
 * can be had on this machine. Where Windows lacks the server, CoCreateInstance fails and the callers catch the
 * error; under Mono any failure of that activation aborts the whole process, so for the other class ids (and
 * where the Excel stand-in can't be loaded) it gives an object that answers no interface but IUnknown: the
 * callers' cast to the server's interface then fails, and they catch it as they catch the missing server.
 * Built with the C compiler by CommonClassLib's project as libole32.so, which libkernel32.so and libuser32.so
 * (one of them loaded at the start) name as needed from their own folder, so that Mono, which looks for ole32
 * only under its own and the system's names, finds it loaded. */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <stdint.h>
#include <stdio.h>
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
/* {00024500-0000-0000-C000-000000000046}, as a GUID lies in memory */
static const unsigned char CLSID_Excel[16] = { 0, 0x45, 2, 0, 0, 0, 0, 0, 0xC0, 0, 0, 0, 0, 0, 0, 0x46 };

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

/* The Excel stand-in's application for the interface iid, created in the caller's application domain by
 * Mono's embedding calls (the running mono exports them), or NULL. */
static void *excel(const unsigned char *iid)
{
    void *(*domain_get)(void) = dlsym(RTLD_DEFAULT, "mono_domain_get");
    void *(*assembly_open)(void *, const char *) = dlsym(RTLD_DEFAULT, "mono_domain_assembly_open");
    void *(*assembly_image)(void *) = dlsym(RTLD_DEFAULT, "mono_assembly_get_image");
    void *(*class_from_name)(void *, const char *, const char *) = dlsym(RTLD_DEFAULT, "mono_class_from_name");
    void *(*method_from_name)(void *, const char *, int) = dlsym(RTLD_DEFAULT, "mono_class_get_method_from_name");
    void *(*runtime_invoke)(void *, void *, void **, void **) = dlsym(RTLD_DEFAULT, "mono_runtime_invoke");
    void *(*unbox)(void *) = dlsym(RTLD_DEFAULT, "mono_object_unbox");
    Dl_info self;
    char path[4096], *slash;
    void *assembly, *class, *method, *result, *exception = NULL, *args[1];
    const unsigned char *asked = iid;

    if (!domain_get || !assembly_open || !assembly_image || !class_from_name || !method_from_name || !runtime_invoke || !unbox
        || !dladdr((void *)excel, &self) || !(slash = strrchr(self.dli_fname, '/')))
        return NULL;
    snprintf(path, sizeof path, "%.*s/Excel.Stub.dll", (int)(slash - self.dli_fname), self.dli_fname);
    if (!(assembly = assembly_open(domain_get(), path))
        || !(class = class_from_name(assembly_image(assembly), "ExcelStub", "Server"))
        || !(method = method_from_name(class, "Create", 1)))
        return NULL;
    args[0] = &asked;
    result = runtime_invoke(method, NULL, args, &exception);
    return exception || !result ? NULL : *(void **)unbox(result);
}

int32_t CoCreateInstance(const unsigned char *clsid, void *outer, uint32_t context, const unsigned char *iid, void **object)
{
    if (memcmp(clsid, CLSID_Excel, 16) == 0 && (*object = excel(iid)))
        return 0;
    return QueryInterface(&unknown, iid, object);
}
