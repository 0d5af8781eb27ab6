/*
 * Checks the section-dimension rules in Module1 at values just inside and just outside each limit,
 * and that a zero width passes only while the front end is SDS2.
 */
using Core;
using Xunit;

namespace Export.Tests
{
    public class SectionCheckTests
    {
        [Fact]
        public void SectionChecksAcceptAValidSectionAndRejectAnInvalidOne()
        {
            // A corner radius may be at most half of each side.
            Assert.True(Module1.IsValidRoundedRectangle(100, 50, 25));
            // Fails since 26 is more than half of the 50 side.
            Assert.False(Module1.IsValidRoundedRectangle(100, 50, 26));
            // Width and height must exceed 2 * radius2 + radius1 = 16.
            Assert.True(Module1.IsValidSectionDimensions(100, 17, 4, 4, 4, 6));
            // A height of exactly 16 fails, so the limit is strict.
            Assert.False(Module1.IsValidSectionDimensions(100, 16, 4, 4, 4, 6));
            // radius2 is 0 or at least both thicknesses.
            Assert.False(Module1.IsValidSectionDimensions(100, 50, 4, 8, 4, 6));
            // Width must exceed 8 + 10 + 5 and height 2 * (10 + 5).
            Assert.True(Module1.IsValidFlangeSection(24, 31, 8, 0, 10, 5, 0));
            Assert.False(Module1.IsValidFlangeSection(23, 31, 8, 0, 10, 5, 0));
            // Height 30 equals 2 * (10 + 5) and fails.
            Assert.False(Module1.IsValidFlangeSection(24, 30, 8, 0, 10, 5, 0));
        }

        [Fact]
        public void NonPositiveSectionDimensionsPassOnlyForSDS2()
        {
            FrontEndTypeCLI frontEnd = ConstantsCLI.FrontEnd;
            try
            {
                // FrontEnd is shared static state, so the saved value is put back in the finally
                // block even if an assertion throws.
                ConstantsCLI.FrontEnd = FrontEndTypeCLI.SDS2;
                Assert.True(Module1.IsValidSectionDimensions(0, 50, 4, 4, 4, 6));
                ConstantsCLI.FrontEnd = FrontEndTypeCLI.FenneVan;
                Assert.False(Module1.IsValidSectionDimensions(0, 50, 4, 4, 4, 6));
            }
            finally
            {
                ConstantsCLI.FrontEnd = frontEnd;
            }
        }
    }
}
