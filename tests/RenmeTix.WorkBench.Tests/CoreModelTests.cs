using MINOLIA.BANK.Core.Model;
using Xunit;

namespace RenmeTix.WorkBench.Tests
{
    public class CoreModelTests
    {
        [Fact]
        public void FieldLengthsClampEachOtherAndMinimumDecidesNullable()
        {
            var field = new Field { SectionName = "A", Name = "B" };
            Assert.True(field.IsNullable);
            Assert.Equal("A|B", field.FullName);

            field.MinLength = 5;
            field.MaxLength = 3;
            Assert.Equal(5, field.MaxLength);
            Assert.False(field.IsNullable);

            field.MaxLength = 8;
            field.MinLength = 10;
            Assert.Equal(8, field.MinLength);
            Assert.Equal(8, field.MaxLength);
        }

        [Fact]
        public void DataCellsSuspiciousFlagIsRepairedToTheValueLength()
        {
            var cell = new DataCellsModel { Value = "12345", SuspiciousFlag = "00" };
            Assert.Equal("00111", cell.SuspiciousFlag);
            cell.Value = "12";
            cell.SuspiciousFlag = "0101";
            Assert.Equal("01", cell.SuspiciousFlag);
            cell.Value = null;
            Assert.Equal("", cell.SuspiciousFlag);
            Assert.Equal("", cell.Value);
            cell.SuspiciousFlag = null;
            Assert.Equal("", cell.SuspiciousFlag);
        }

        [Fact]
        public void CaseTaskSkillIdComesFromItsCaseForm()
        {
            var task = new CaseTask { SkillID = "own" };
            Assert.Equal("own", task.SkillID);
            task.CaseForm = new CaseForm { SkillId = "form" };
            Assert.Equal("form", task.SkillID);
        }

        [Fact]
        public void PositionSetEmptyClearsTheRectangleOnly()
        {
            var position = new Position { Left = 1, Top = 2, Width = 3, Height = 4, PageIndex = 5, FileIndex = 6 };
            position.SetEmpty();
            Assert.Equal(new[] { 0, 0, 0, 0, 5, 6 },
                new[] { position.Left, position.Top, position.Width, position.Height, position.PageIndex, position.FileIndex });
        }
    }
}
