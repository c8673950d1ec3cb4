/*
 * These tests check Got.Libraries helpers. One saves a form's bounds through FormLayoutSettings
 * and applies them to a new form, and the rest compare MathLib extension methods on double with
 * values worked out by hand.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Got.Libraries;
using Xunit;

namespace Noisette.Tests
{
    public class GotLibrariesTests
    {
        [Fact]
        public void FormLayoutSettings_SavedLayoutIsAppliedToTheNextForm()
        {
            // The variable starts null, so Load has to create the settings object through the ref
            // argument, because it is saved and read afterwards.
            FormLayoutSettings layout = null;
            using (var form = new Form { StartPosition = FormStartPosition.Manual, Bounds = new Rectangle(40, 50, 300, 200) })
            {
                FormLayoutSettings.Load(form, ref layout);
                form.Bounds = new Rectangle(70, 80, 320, 210);
                layout.Save();
            }
            // Right and Bottom are Left plus Width and Top plus Height: 70+320=390 and 80+210=290.
            // These are the bounds at Save time, not at Load time.
            Assert.Equal(new[] { 70, 80, 390, 290 }, new[] { layout.FormLeft, layout.FormTop, layout.FormRight, layout.FormBottom });

            // This form keeps the default start position and size, yet it ends up with the saved
            // bounds.
            using (var sizable = new Form())
            {
                FormLayoutSettings.Load(sizable, ref layout);
                Assert.Equal(new Rectangle(70, 80, 320, 210), sizable.Bounds);
            }
        }

        [Fact]
        public void MathLib_Decelerate_FollowsItsModes_AndRejectsXOutOfRange()
        {
            Assert.Equal(0.25, 0.25.Decelerate(BoundariesDecelerationMode.None, 2));
            // The expected values fit x² for Beginning (0.0625) and 1−(1−x)² for End
            // (1−0.5625=0.4375).
            Assert.Equal(0.0625, 0.25.Decelerate(BoundariesDecelerationMode.Beginning, 2), 12);
            Assert.Equal(0.4375, 0.25.Decelerate(BoundariesDecelerationMode.End, 2), 12);
            // BeginningEnd fits a half-scaled curve on each half: (2·0.25)²/2=0.125 and
            // 1−(2·0.25)²/2=0.875, symmetric about 0.5.
            Assert.Equal(0.125, 0.25.Decelerate(BoundariesDecelerationMode.BeginningEnd, 2), 12);
            Assert.Equal(0.875, 0.75.Decelerate(BoundariesDecelerationMode.BeginningEnd, 2), 12);
            // 1.5 is above the 0-to-1 range the other calls use, and it is rejected even in None
            // mode.
            Assert.Throws<ArgumentOutOfRangeException>(() => 1.5.Decelerate(BoundariesDecelerationMode.None, 2));
        }

        [Fact]
        public void MathLib_IsEqualWithinEps_UsesAFixedToleranceForSmallAndARelativeOneForLargeNumbers()
        {
            // Near 1, a difference of 1e-13 passes and 1e-11 fails, so the fixed tolerance lies
            // between them.
            Assert.True(1.0.IsEqualWithinEps(1.0 + 1e-13));
            Assert.False(1.0.IsEqualWithinEps(1.0 + 1e-11));
            // 12345.6 has floor(log10) 4, so the tolerance is 10^(4 - 9 + 1) = 0.0001.
            Assert.True(12345.6.IsEqualWithinEps(12345.60009));
            Assert.False(12345.6.IsEqualWithinEps(12345.6002));
            Assert.False(double.NaN.IsEqualWithinEps(double.NaN));
        }

        [Fact]
        public void MathLib_QuotAndRest_OfNegativesStayConsistent()
        {
            Assert.Equal(2, 2.5.Quot(1));
            // Quot rounds down, so -0.5/1 gives -1. Rest is then x minus Quot times y: -0.5 −
            // (−1·2) = 1.5.
            Assert.Equal(-1, (-0.5).Quot(1));
            Assert.Equal(1.5, (-0.5).Rest(2));
            Assert.Equal(0.5, 2.5.Rest(2));
            Assert.Throws<ArgumentOutOfRangeException>(() => 1.0.Quot(0));
        }

        [Fact]
        public void MathLib_SignedLogarithmAndPowerKeepTheSignOfX()
        {
            // Lg10S gives −log10(|−100|) = −2, while Lg10A gives the plain 2.
            Assert.Equal(-2, (-100.0).Lg10S(), 12);
            Assert.Equal(2, (-100.0).Lg10A(), 12);
            Assert.Equal(double.NegativeInfinity, 0.0.Lg10S());
            Assert.Equal(-8, (-2.0).PowS(3), 12);
            Assert.Equal(-3, (-9.0).SqrtS(), 12);
            Assert.Equal(-2, (-8.0).CubicRoot(), 12);
            // Zero to a negative power gives 0 here, not infinity.
            Assert.Equal(0, MathLib.OptimizedPower(0, -1));
        }
    }
}
