/*
 * Checks when AbstractNativeObjectWrapper calls its delete callback, recording each deleted handle
 * in a list. Owned handles are deleted once however often Dispose runs, and borrowed ones are not
 * deleted. SetHandle deletes the old handle before taking the new one.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Vigil.PInvoke;
using Xunit;

namespace Program.Tests.ATLVIGILLib
{
    public class AbstractNativeObjectWrapperTests
    {
        class Wrapper : AbstractNativeObjectWrapper
        {
            public Wrapper(IntPtr ptr, Func<IntPtr> objNew, Action<HandleRef> objDel, bool needsDisposal) : base(ptr, objNew, objDel, needsDisposal) { }
        }

        [Fact]
        public void DeleteRunsOnceForOwnedHandlesOnly()
        {
            var deleted = new List<IntPtr>();
            // A zero pointer makes the wrapper create its own handle, 7, which it then owns.
            var owned = new Wrapper(IntPtr.Zero, () => (IntPtr)7, h => deleted.Add(h.Handle), false);
            owned.Dispose();
            owned.Dispose();
            Assert.Equal(new[] { (IntPtr)7 }, deleted);

            // A nonzero pointer with needsDisposal false is borrowed, so Dispose deletes nothing.
            var borrowed = new Wrapper((IntPtr)8, () => (IntPtr)9, h => deleted.Add(h.Handle), false);
            borrowed.Dispose();
            Assert.Single(deleted);

            // A new handle releases the old one first, and is owned from then on.
            var given = new Wrapper((IntPtr)10, null, h => deleted.Add(h.Handle), true);
            given.SetHandle(new HandleRef(null, (IntPtr)11));
            given.Dispose();
            // 10 is deleted by SetHandle and 11 by Dispose, after the earlier 7.
            Assert.Equal(new[] { (IntPtr)7, (IntPtr)10, (IntPtr)11 }, deleted);
        }
    }
}
