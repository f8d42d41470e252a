/*
 * Tests the CheckField length rules: MinLength caps at 32767, and raising MinLength above
 * MaxLength lifts MaxLength to match. The field counts as nullable only while MinLength is 0, and
 * FullName joins section and name with a bar.
 */
using RenmeTix.WorkBench.Model;
using Xunit;

namespace RenmeTix.WorkBench.Tests
{
    public class WorkBenchModelTests
    {
        [Fact]
        public void CheckFieldLengthsClampEachOtherAndMinimumDecidesNullable()
        {
            var field = new CheckField { SectionName = "S1", Name = "Amt" };
            Assert.True(field.IsNullable);
            Assert.Equal("S1|Amt", field.FullName);

            field.MinLength = 40000;
            Assert.Equal(32767, field.MinLength);
            field.MinLength = 20;
            field.MaxLength = 10;
            Assert.Equal(20, field.MaxLength);
            Assert.False(field.IsNullable);

            field.MaxLength = 30;
            field.MinLength = 0;
            Assert.Equal(new[] { 0, 30 }, new[] { field.MinLength, field.MaxLength });
            Assert.True(field.IsNullable);
        }
    }
}
