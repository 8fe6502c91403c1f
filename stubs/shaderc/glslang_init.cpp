// Stand-in for glslang's process/thread init entry points (glslang::InitProcess/InitThread).
// Debian's glslang-dev 12 static libraries call them but ship no library that defines them, so
// libshaderc_shared.so (built by build.sh from Debian's static shaderc and glslang archives)
// gets these two: they set up the thread-local indexes glslang's pool allocator relies on.
namespace glslang {

typedef void* OS_TLSIndex;
OS_TLSIndex OS_AllocTLSIndex();
bool OS_SetTLSValue(OS_TLSIndex index, void* value);
void* OS_GetTLSValue(OS_TLSIndex index);
void GetGlobalLock();
void ReleaseGlobalLock();
bool InitializePoolIndex();
class TPoolAllocator;
void SetThreadPoolAllocator(TPoolAllocator* allocator);

// A null index means "not allocated yet" (glslang's own invalid index value).
static OS_TLSIndex threadInitializeIndex = nullptr;

bool InitThread()
{
    if (threadInitializeIndex == nullptr)
        return false;
    if (OS_GetTLSValue(threadInitializeIndex) != nullptr)
        return true;
    if (!OS_SetTLSValue(threadInitializeIndex, reinterpret_cast<void*>(1)))
        return false;
    SetThreadPoolAllocator(nullptr);
    return true;
}

bool InitProcess()
{
    GetGlobalLock();
    bool ok = true;
    if (threadInitializeIndex == nullptr) {
        threadInitializeIndex = OS_AllocTLSIndex();
        ok = threadInitializeIndex != nullptr && InitializePoolIndex();
    }
    ReleaseGlobalLock();
    return ok && InitThread();
}

}
