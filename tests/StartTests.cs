/*
 * Checks the licence bookkeeping of the wrapper for three ways of starting: a Viewer built with an
 * optional product number, a JalreRex built directly on a Windows Forms control handle and a
 * licence server, and the static standalone check. Each check is expected to be refused, so the
 * tests look only at which product number was recorded as tried, at the refusal results, and at
 * disposal leaving no connection.
 */
using System;
using System.Collections.Generic;
using Xunit;

namespace JalreRex.NET.Interop.Tests
{
    public class StartTests
    {
        [Fact]
        public void CreateChecksTheLicenceAndDisposeReleasesTheControl()
        {
            // Built without using so Dispose can be called explicitly and the state checked
            // afterwards.
            Viewer v = new Viewer();
            Assert.NotNull(v.Engine);
            // Product 0 tries the default product 67 against the licence file; the stand-in refuses.
            Assert.Equal(67, v.Rex.LICENSE_GetAuthProduct());
            Assert.False(v.Rex.LICENSE_KeepConnection());
            v.Dispose();
            // Disposing the Viewer clears Engine, and no connection is held before or after.
            Assert.Null(v.Engine);
            Assert.False(v.Rex.LICENSE_KeepConnection());
            // Disposing the wrapper after the Viewer was disposed is expected to finish without
            // throwing.
            v.Rex.Dispose();
        }

        [Theory]
        [InlineData(0, 67)]
        [InlineData(72, 72)]
        [InlineData(73, 73)]
        [InlineData(75, 75)]
        [InlineData(80, 80)]
        public void LicenceFileCheckRecordsTheProductTried(int product, int tried)
        {
            // Each product number is recorded as tried as given, except 0, which is recorded as
            // 67.
            using (Viewer v = new Viewer(product))
            {
                Assert.Equal(tried, v.Rex.LICENSE_GetAuthProduct());
                // With the check refused, neither product query holds and the limited term reads
                // 0.
                Assert.False(v.Rex.LICENSE_IsAuthManagerProduct());
                Assert.False(v.Rex.LICENSE_IsAuthJalreRexPlusProduct());
                Assert.Equal(0, v.Rex.LICENSE_LimitedTerm());
                v.Rex.LICENSE_Disconnect();
            }
        }

        [Fact]
        public void LicenceServerCheckIsRefusedForEachProduct()
        {
            // The host control only supplies a window handle; each product gets its own wrapper,
            // created and disposed inside the loop.
            using (var host = new System.Windows.Forms.Control())
            {
                foreach (var (product, tried) in new[] { (0, 67), (72, 72), (75, 75) })
                    using (var rex = new JalreRexNETInterop.JalreRex(host.Handle, "127.0.0.1", 1, "1.0", false, product, "test"))
                    {
                        // As with the Viewer, product 0 is recorded as 67 and the other products
                        // are recorded as passed.
                        Assert.Equal(tried, rex.LICENSE_GetAuthProduct());
                        Assert.False(rex.LICENSE_KeepConnection());
                    }
            }
        }

        [Fact]
        public void StandaloneCheckIsRefusedAndRecordsTheProductUnderCheck()
        {
            // A refused standalone check returns something other than 1 and records the product
            // being checked, here 67.
            Assert.NotEqual(1, JalreRexNETInterop.JalreRex.LICENSE_CheckStandalone("127.0.0.1", 27000, "3.1", true, 67, "host"));
            Assert.Equal(67, JalreRexNETInterop.JalreRex.LICENSE_GetAuthProductID());
            // Unlike the instance path, product 0 is not turned into 67; the recorded id becomes
            // -1.
            Assert.NotEqual(1, JalreRexNETInterop.JalreRex.LICENSE_CheckStandalone("127.0.0.1", 27000, "3.1", true, 0, "host"));
            Assert.Equal(-1, JalreRexNETInterop.JalreRex.LICENSE_GetAuthProductID());
            // 67 is recorded again first so the next call can be seen resetting it.
            JalreRexNETInterop.JalreRex.LICENSE_CheckStandalone("127.0.0.1", 27000, "3.1", true, 67, "host");
            // With the boolean argument false the call returns 0 and the recorded id goes back to
            // -1, although product 5 was passed.
            Assert.Equal(0, JalreRexNETInterop.JalreRex.LICENSE_CheckStandalone("127.0.0.1", 27000, "3.1", false, 5, "host"));
            Assert.Equal(-1, JalreRexNETInterop.JalreRex.LICENSE_GetAuthProductID());
        }
    }
}
