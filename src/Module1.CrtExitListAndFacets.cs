/*
 * Keeps two native exit lists of function pointers and a singly linked list of facet nodes, all
 * held in unmanaged memory. The exit-list begin and end pointers are stored encoded with
 * EncodePointer and decoded by _atexit_helper, which appends under a Monitor lock whose target is
 * created and reference-counted by the lock-depth helpers. _initatexit_m and
 * _initatexit_app_domain allocate the first 32-entry block that later appends grow. RegisterFacet
 * pushes facet nodes onto _Fac_head, and TidyFacetList frees them head first. The remaining
 * helpers resolve method tokens in this module and forward array construction and destruction.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Threading;

internal partial class Module1
{
    /// <summary>
    /// Encoded end of the app-domain exit list; it equals the begin value while that list is empty.
    /// </summary>
    [FixedAddressValueType]
    internal unsafe static delegate*<void>* __onexitend_app_domain;

    /// <summary>
    /// Raw GCHandle value of the lock object; null means no handle is stored.
    /// </summary>
    [FixedAddressValueType]
    internal unsafe static void* lockObjectHandle;

    /// <summary>
    /// Nesting depth of lock scopes; the lock object is freed when the depth drops back to 0.
    /// </summary>
    [FixedAddressValueType]
    internal unsafe static int lockRecursionCount;

    /// <summary>
    /// Capacity of the app-domain exit list in 4-byte entries, set to 32 at initialisation.
    /// </summary>
    [FixedAddressValueType]
    internal unsafe static uint __exit_list_size_app_domain;

    /// <summary>
    /// Encoded start of the app-domain exit block, which must be decoded before use.
    /// </summary>
    [FixedAddressValueType]
    internal unsafe static delegate*<void>* __onexitbegin_app_domain;

    /// <summary>
    /// Reverses EncodePointer; the exit-list pointers pass through this before they are read or
    /// moved.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("KERNEL32.dll", EntryPoint = "DecodePointer")]
    [System.Runtime.ConstrainedExecution.ReliabilityContract(System.Runtime.ConstrainedExecution.Consistency.WillNotCorruptState, System.Runtime.ConstrainedExecution.Cer.Success)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    [System.Security.SecurityCritical]
    public unsafe static extern void* DecodePointer(void* _Ptr);

    /// <summary>
    /// Encodes the exit-list pointers before they are stored back into the static fields.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("KERNEL32.dll", EntryPoint = "EncodePointer")]
    [System.Security.SecurityCritical]
    [System.Security.SuppressUnmanagedCodeSecurity]
    [System.Runtime.ConstrainedExecution.ReliabilityContract(System.Runtime.ConstrainedExecution.Consistency.WillNotCorruptState, System.Runtime.ConstrainedExecution.Cer.Success)]
    public unsafe static extern void* EncodePointer(void* _Ptr);

    /// <summary>
    /// Allocates a GCHandle with no target, writes its value into the first pointer-sized slot of
    /// a, and returns a.
    /// </summary>
    [DebuggerStepThrough]
    [System.Security.SecuritySafeCritical]
    internal unsafe static ModuleHandle2* AllocateHandleSlot(ModuleHandle2* a)
    {
        IntPtr handle = (IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(null);
        *(void**)a = handle.ToPointer();
        return a;
    }

    /// <summary>
    /// Forwards to the overload that takes the count as uint; non-negative counts pass through
    /// unchanged.
    /// </summary>
    [System.Runtime.ConstrainedExecution.ReliabilityContract(System.Runtime.ConstrainedExecution.Consistency.WillNotCorruptState, System.Runtime.ConstrainedExecution.Cer.Success)]
    [System.Security.SecurityCritical]
    internal unsafe static void __ehvec_dtor(void* ptr, uint size, int count, delegate*<void*, void> destructor)
    {
        __ehvec_dtor(ptr, size, (uint)count, destructor);
    }

    /// <summary>
    /// Forwards in the same way as __ehvec_dtor, passing both the constructor and the destructor.
    /// </summary>
    [System.Runtime.ConstrainedExecution.ReliabilityContract(System.Runtime.ConstrainedExecution.Consistency.WillNotCorruptState, System.Runtime.ConstrainedExecution.Cer.Success)]
    internal unsafe static void __ehvec_ctor(void* ptr, uint size, int count, delegate*<void*, void> constructor, delegate*<void*, void> destructor)
    {
        __ehvec_ctor(ptr, size, (uint)count, constructor, destructor);
    }

    [DebuggerStepThrough]
    [System.Security.SecurityCritical]
    internal unsafe static ValueType GetLockObject()
    {
        // Returns null when no handle is stored; otherwise it rebuilds the handle from its raw
        // value and returns it boxed.
        if (lockObjectHandle != null)
        {
            IntPtr p = new IntPtr(lockObjectHandle);
            return (ValueType)System.Runtime.InteropServices.GCHandle.FromIntPtr(p);
        }

        return null;
    }

    [DebuggerStepThrough]
    [System.Security.SecurityCritical]
    internal unsafe static void SetLockObject(object value)
    {
        // Clears the raw handle before SetLockTarget receives the new target.
        lockObjectHandle = null;
        SetLockTarget(value);
    }

    [DebuggerStepThrough]
    [System.Security.SecurityCritical]
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool HasLockObject()
    {
        // GetLockTarget decides whether a lock exists; lockObjectHandle plays no part in this
        // check.
        return GetLockTarget() != null;
    }

    [DebuggerStepThrough]
    [System.Security.SecurityCritical]
    internal unsafe static void AcquireLockDepth()
    {
        // The first scope creates a fresh lock object and resets the depth, so one call leaves the
        // depth at 1 and a second call raises it to 2.
        if (!HasLockObject())
        {
            SetLockObject(new object());
            lockRecursionCount = 0;
        }

        lockRecursionCount++;
    }

    [DebuggerStepThrough]
    [System.Security.SecurityCritical]
    internal unsafe static void ReleaseLockDepth()
    {
        // Each release must match an earlier acquire: after two acquires the depth goes 2, 1, 0,
        // and the lock object is freed on the second release.
        lockRecursionCount--;
        if (lockRecursionCount == 0)
        {
            FreeLockObject();
        }
    }

    [DebuggerStepThrough]
    [System.Security.SecurityCritical]
    internal unsafe static void EnterLock()
    {
        // Blocks until the lock target's monitor is free; TryEnterLock checks HasLockObject before
        // calling this.
        Monitor.Enter(GetLockTarget());
    }

    [DebuggerStepThrough]
    [System.Security.SecurityCritical]
    internal unsafe static void ExitLock()
    {
        Monitor.Exit(GetLockTarget());
    }

    [DebuggerStepThrough]
    [System.Security.SecurityCritical]
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool TryEnterLock()
    {
        // Returns true only when a lock object existed and its monitor was entered, in which case
        // TryExitLock has to follow.
        bool entered = false;
        if (HasLockObject())
        {
            EnterLock();
            entered = true;
        }

        return entered;
    }

    [DebuggerStepThrough]
    [System.Security.SecurityCritical]
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool TryExitLock()
    {
        // Exits only when a lock object exists, mirroring TryEnterLock so that enter and exit stay
        // balanced.
        bool exited = false;
        if (HasLockObject())
        {
            ExitLock();
            exited = true;
        }

        return exited;
    }

    [DebuggerStepThrough]
    [System.Security.SecurityCritical]
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool BeginLockScope()
    {
        // Raises the depth first, which creates the lock object if none exists, then reports
        // whether a target is now present.
        AcquireLockDepth();
        return HasLockObject();
    }

    [DebuggerStepThrough]
    [System.Security.SecurityCritical]
    internal unsafe static void EndLockScope()
    {
        // Pairs with BeginLockScope: it lowers the depth and frees the lock object when the depth
        // reaches 0.
        ReleaseLockDepth();
    }

    /// <summary>
    /// Appends func to the exit list described by pointers to its size and to its encoded end and
    /// begin, growing the block when it is full, and returns 0 on success or -1 on failure.
    /// </summary>
    [System.Security.SecurityCritical]
    internal unsafe static int _atexit_helper(delegate*<void> func, uint* __pexit_list_size, delegate*<void>** __ponexitend_e, delegate*<void>** __ponexitbegin_e)
    {
        delegate*<void>* begin = default;
        uint oldBytes = default;
        int result = default;
        IntPtr retryByteSize = default;
        uint oldSize = default;
        IntPtr grownBlock = default;
        uint growEntries = default;
        int usedBytes = default;
        delegate*<void> storedFunc = null;
        // A null func is rejected before any lock is taken.
        if (func == null)
        {
            return -1;
        }

        // With no lock object the append is skipped, storedFunc stays null, and the result is -1.
        if (TryEnterLock())
        {
            try
            {
                begin = (delegate*<void>*)DecodePointer(*__ponexitbegin_e);
                delegate*<void>* end = (delegate*<void>*)DecodePointer(*__ponexitend_e);
                // Bytes in use; with 4-byte entries, 128 bytes means 32 stored functions.
                usedBytes = (int)((nint)end - (nint)begin);
                // Grows only when the list is full: with capacity 32, 31 entries give 31 < 31,
                // which is false, so the append fits; 32 entries give 31 < 32, so the block grows
                // first.
                if (*__pexit_list_size - 1 < ((uint)usedBytes >> 2))
                {
                    try
                    {
                        oldBytes = *__pexit_list_size * 4;
                        uint growBytes = oldBytes;
                        // The block doubles, but the added bytes are capped at 2048: 128 bytes
                        // grows to 256, while 4096 bytes grows to 6144.
                        if (growBytes >= 2048)
                        {
                            growBytes = 2048u;
                        }

                        IntPtr newByteSize = new IntPtr((int)(oldBytes + growBytes));
                        IntPtr oldBlock = new IntPtr(begin);
                        grownBlock = System.Runtime.InteropServices.Marshal.ReAllocHGlobal(oldBlock, newByteSize);
                        // end is rebuilt from the new block plus the used byte count, since
                        // ReAllocHGlobal may move the block and leave the old pointers stale.
                        end = (delegate*<void>*)((nint)grownBlock.ToPointer() + usedBytes);
                        begin = (delegate*<void>*)grownBlock.ToPointer();
                        oldSize = *__pexit_list_size;
                        growEntries = oldSize;
                        // Capacity grows by the same amount counted in entries, capped at 512 to
                        // match the 2048-byte cap: 32 becomes 64, and 1024 becomes 1536.
                        if (growEntries >= 512)
                        {
                            growEntries = 512u;
                        }

                        *__pexit_list_size = oldSize + growEntries;
                    }
                    catch (OutOfMemoryException)
                    {
                        // If the doubling runs out of memory, a smaller retry adds 16 bytes, or
                        // four entries: capacity 32 asks for 144 bytes and becomes 36.
                        retryByteSize = new IntPtr((int)(*__pexit_list_size * 4 + 16));
                        IntPtr blockToRetry = new IntPtr(begin);
                        IntPtr retriedBlock = System.Runtime.InteropServices.Marshal.ReAllocHGlobal(blockToRetry, retryByteSize);
                        // end keeps its byte offset from begin inside the retried block.
                        end = (delegate*<void>*)((nint)retriedBlock.ToPointer() - (nint)begin + (nint)end);
                        begin = (delegate*<void>*)retriedBlock.ToPointer();
                        *__pexit_list_size = *__pexit_list_size + 4;
                    }
                }

                *end = func;
                // end now points one past the new entry, so the next append writes after it.
                end++;
                // A non-null storedFunc is the only signal that the entry was stored.
                storedFunc = func;
                *__ponexitbegin_e = (delegate*<void>*)EncodePointer(begin);
                *__ponexitend_e = (delegate*<void>*)EncodePointer(end);
            }
            catch (OutOfMemoryException)
            {
            }
            finally
            {
                // Runs whether or not the append succeeded, releasing the monitor taken by
                // TryEnterLock.
                TryExitLock();
            }
        }

        // A failed retry allocation lands in the outer catch while storedFunc is still null, so
        // that case also yields -1.
        if (storedFunc == null)
        {
            result = -1;
        }
        else
        {
            result = 0;
        }

        return result;
    }

    /// <summary>
    /// Sets up the module exit list with 32 entries (128 bytes of 4 bytes each); start and end are
    /// equal while the list is empty.
    /// </summary>
    [DebuggerStepThrough]
    [System.Security.SecurityCritical]
    internal unsafe static int _initatexit_m()
    {
        // Stays 0 when BeginLockScope finds no lock target, and the list fields are then left
        // untouched.
        int result = 0;
        if (BeginLockScope())
        {
            IntPtr intPtr = System.Runtime.InteropServices.Marshal.AllocHGlobal(128);
            // Start and end are stored encoded because _atexit_helper decodes them before use.
            __onexitbegin_m = (delegate*<void>*)EncodePointer(intPtr.ToPointer());
            __onexitend_m = __onexitbegin_m;
            __exit_list_size = 32u;
            result = 1;
        }

        return result;
    }

    [DebuggerStepThrough]
    [System.Security.SecurityCritical]
    internal unsafe static int _initatexit_app_domain()
    {
        // Unlike _initatexit_m, this returns 1 even when no lock target exists and nothing was
        // allocated.
        if (BeginLockScope())
        {
            IntPtr intPtr = System.Runtime.InteropServices.Marshal.AllocHGlobal(128);
            __onexitbegin_app_domain = (delegate*<void>*)EncodePointer(intPtr.ToPointer());
            __onexitend_app_domain = __onexitbegin_app_domain;
            __exit_list_size_app_domain = 32u;
        }

        return 1;
    }

    /// <summary>
    /// Lays out an 8-byte node with the next pointer at offset 0 and the facet pointer at offset 4,
    /// then returns a.
    /// </summary>
    internal unsafe static std._Fac_node* InitFacetNode(std._Fac_node* a, std._Fac_node* _Nextarg, std._Facet_base* _Facptrarg)
    {
        *(std._Fac_node**)a = _Nextarg;
        *(std._Facet_base**)((nint)a + 4) = _Facptrarg;
        return a;
    }

    /// <summary>
    /// Frees every node on the _Fac_head list. The head moves on before each node is destroyed, so the
    /// list never points at freed memory.
    /// </summary>
    internal unsafe static void TidyFacetList(std._Fac_tidy_reg_t* a)
    {
        // An empty list does nothing.
        if (_Fac_head != null)
        {
            do
            {
                std._Fac_node* ptr = _Fac_head;
                _Fac_head = *(std._Fac_node**)_Fac_head;
                // The node is torn down before its 8 bytes are released.
                DestroyFacetNode(ptr);
                delete(ptr, 8u);
            }
            while (_Fac_head != null);
        }
    }

    /// <summary>
    /// Bit 0 of flags also frees the 8-byte node. Without it, the node is only torn down in place.
    /// </summary>
    internal unsafe static void* ReleaseFacetNode(std._Fac_node* a, uint flags)
    {
        DestroyFacetNode(a);
        if ((flags & 1u) != 0)
        {
            delete(a, 8u);
        }

        return a;
    }

    /// <summary>
    /// Registers TidyFacetListAtExit to run at exit.
    /// </summary>
    internal unsafe static void RegisterFacetTidy()
    {
        _atexit_m(&TidyFacetListAtExit);
    }

    /// <summary>
    /// Pushes a new node for _This onto the head of the _Fac_head list. If the allocation throws, the
    /// finally block frees the node.
    /// </summary>
    internal unsafe static void RegisterFacet(std._Facet_base* _This)
    {
        // @new runs before the try, so the finally block covers only the writes into the node.
        std._Fac_node* ptr = (std._Fac_node*)@new(8u);
        bool constructed = false;
        std._Fac_node* node;
        try
        {
            if (ptr != null)
            {
                *(std._Fac_node**)ptr = _Fac_head;
                *(std._Facet_base**)((nint)ptr + 4) = _This;
                node = ptr;
                // Both branches set constructed, so the delete in finally runs only if storing
                // into the node throws.
                constructed = true;
            }
            else
            {
                node = null;
                constructed = true;
            }
        }
        finally
        {
            if (!constructed)
            {
                delete(ptr, 8u);
            }
        }

        // The new node becomes the head, ahead of earlier nodes, so TidyFacetList frees the newest
        // facet first.
        _Fac_head = node;
    }

    [DebuggerStepThrough]
    internal unsafe static ModuleHandle GetThisModuleHandle()
    {
        // Uses the module that defines CrtImplementationDetails.ThisModule.
        return typeof(CrtImplementationDetails.ThisModule).Module.ModuleHandle;
    }

    [DebuggerStepThrough]
    [System.Security.SecurityCritical]
    internal unsafe static delegate*<void*> ResolveFunctionPointer(delegate*<void*> methodToken)
    {
        // The function pointer value is used as a metadata token: its low 32 bits are resolved as
        // a method in this module, and that method's native entry point is returned.
        ModuleHandle moduleHandle = GetThisModuleHandle();
        RuntimeMethodHandle handle = moduleHandle.ResolveMethodHandle((int)(void*)methodToken);
        IntPtr functionPointer = handle.GetFunctionPointer();
        return (delegate*<void*>)functionPointer.ToPointer();
    }
}
