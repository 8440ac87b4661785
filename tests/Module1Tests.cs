/*
 * Tests the Module1 helpers on hand-built memory and on the module globals. It covers array
 * getters that throw on bad indexes, IsSafeForManagedCode under both reason values, the lock's
 * reference count and MoveMemoryChecked.
 */
using System;
using System.Runtime.InteropServices;
using Xunit;

public unsafe class Module1Tests
{
    [Fact]
    public void GetAtGivesTheElementAddressInsideTheBoundsAndThrowsOutside()
    {
        // an MFC array: data pointer at offset 4, element count at offset 8
        int* array = stackalloc int[3];
        array[1] = 0x1000;
        array[2] = 3;
        // With data at 0x1000 and count 3, index 2 lands at 0x1000 + 2 × element size: 64 bytes on
        // for 32-byte entries and 1072 bytes on for 536-byte entries.
        Assert.Equal(0x1000 + 2 * 32, (long)Module1.CamParameterArray_GetAt((bw*)array, 2));
        Assert.Equal(0x1000 + 2 * 536, (long)Module1.GeoCurveElementArray_GetAt((cv*)array, 2));
        Assert.Equal(0x1000 + 4, (long)Module1.IntArray_ElementAt((cl*)array, 1));

        IntPtr self = (IntPtr)array;
        // Valid indexes run from 0 to count - 1, so both -1 and 3 throw.
        Assert.Throws<ArgumentException>(() => Module1.CamParameterArray_GetAt((bw*)self, -1));
        Assert.Throws<ArgumentException>(() => Module1.MagazinePlaceArray_GetAt((dc*)self, 3));
    }

    /// <summary>
    /// DllMain codes 0 and 1 (process detach and attach) are unsafe, while 2 is safe. A vcclrit
    /// reason other than uint.MaxValue makes the result safe, as the last row shows.
    /// </summary>
    [Theory]
    [InlineData(uint.MaxValue, uint.MaxValue, true)]
    [InlineData(0u, uint.MaxValue, false)]
    [InlineData(1u, uint.MaxValue, false)]
    [InlineData(2u, uint.MaxValue, true)]
    [InlineData(1u, 1u, true)]
    public void IsSafeForManagedCodeOnlyOutsideTheLoaderLock(uint dllmainReason, uint vcclritReason, bool safe)
    {
        Module1.__native_dllmain_reason = dllmainReason;
        Module1.__native_vcclrit_reason = vcclritReason;
        try
        {
            Assert.Equal(safe, Module1.IsSafeForManagedCode());
        }
        finally
        {
            // Putting uint.MaxValue back leaves these shared statics as other tests expect to find
            // them.
            Module1.__native_dllmain_reason = uint.MaxValue;
            Module1.__native_vcclrit_reason = uint.MaxValue;
        }
    }

    [Fact]
    public void LockLivesUntilTheLastReferenceIsReleased()
    {
        Assert.False(Module1.EnterLock());
        Assert.True(Module1.InitializeLock());
        Assert.True(Module1.InitializeLock());
        // bls counts initialisations, so the two InitializeLock calls need two ReleaseLock calls
        // before the lock is gone.
        Assert.Equal(2, Module1.bls);
        Assert.True(Module1.EnterLock());
        Assert.True(Module1.ExitLock());

        Module1.ReleaseLock();
        Assert.True(Module1.IsLockInitialized());
        Module1.ReleaseLock();
        Assert.False(Module1.IsLockInitialized());
        Assert.False(Module1.ExitLock());
    }

    [Fact]
    public void MoveMemoryCheckedCopiesAndThrowsWhenTheTargetIsTooSmall()
    {
        byte* source = stackalloc byte[] { 1, 2, 3, 4 };
        byte* target = stackalloc byte[4];
        Module1.MoveMemoryChecked(target, 4, source, 4);
        Assert.Equal(new byte[] { 1, 2, 3, 4 }, new[] { target[0], target[1], target[2], target[3] });

        IntPtr from = (IntPtr)source, to = (IntPtr)target;
        Assert.Throws<ArgumentException>(() => Module1.MoveMemoryChecked((void*)to, 2, (void*)from, 4));
    }
}
