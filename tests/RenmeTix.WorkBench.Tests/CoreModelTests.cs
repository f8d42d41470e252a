/*
 * Checks rules kept by the setters of the core model types. These are Field's clamping of
 * MinLength and MaxLength, DataCellsModel's fitting of SuspiciousFlag to Value, CaseTask taking
 * SkillID from its CaseForm, Position.SetEmpty, and Section keeping each field's SectionName
 * through XML and data-contract serialization.
 */
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;
using System.Xml.Serialization;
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
            // A new field is nullable, and FullName joins SectionName and Name with "|".
            Assert.True(field.IsNullable);
            Assert.Equal("A|B", field.FullName);

            // A MaxLength below MinLength is raised to it (min 5, max 3 gives max 5). A nonzero
            // minimum makes the field not nullable.
            field.MinLength = 5;
            field.MaxLength = 3;
            Assert.Equal(5, field.MaxLength);
            Assert.False(field.IsNullable);

            // A MinLength above MaxLength is lowered to it (max 8, min 10 gives min 8), and
            // MaxLength stays 8.
            field.MaxLength = 8;
            field.MinLength = 10;
            Assert.Equal(8, field.MinLength);
            Assert.Equal(8, field.MaxLength);
        }

        [Fact]
        public void DataCellsSuspiciousFlagIsRepairedToTheValueLength()
        {
            // A short flag is padded with "1" to the value's length ("00" for five characters
            // gives "00111"). A long one is cut ("0101" for "12" gives "01"). A null value becomes
            // "" and empties the flag.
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
            // SkillID keeps its own value until a CaseForm is set, and from then on it reads the
            // form's SkillId.
            var task = new CaseTask { SkillID = "own" };
            Assert.Equal("own", task.SkillID);
            task.CaseForm = new CaseForm { SkillId = "form" };
            Assert.Equal("form", task.SkillID);
        }

        [Fact]
        public void PositionSetEmptyClearsTheRectangleOnly()
        {
            var position = new Position { Left = 1, Top = 2, Width = 3, Height = 4, PageIndex = 5, FileIndex = 6 };
            // Only Left, Top, Width and Height go to 0. PageIndex 5 and FileIndex 6 stay.
            position.SetEmpty();
            Assert.Equal(new[] { 0, 0, 0, 0, 5, 6 },
                new[] { position.Left, position.Top, position.Width, position.Height, position.PageIndex, position.FileIndex });
        }

        [Fact]
        public void SectionSerializesAsXmlAndThroughDataContractKeepsItsFieldsSectionName()
        {
            var section = new Section { Name = "A", SecPosition = new Position { Left = 7 }, Fields = new List<Field> { new Field { Name = "B" } } };
            var xml = new StringWriter();
            new XmlSerializer(typeof(Section)).Serialize(xml, section);
            var read = (Section)new XmlSerializer(typeof(Section)).Deserialize(new StringReader(xml.ToString()));
            // The field was built without a SectionName, yet after XML reading it carries the
            // section's name "A". The data-contract round trip below keeps it too.
            Assert.Equal(new object[] { "A", 7, "A" }, new object[] { read.Name, read.SecPosition.Left, read.Fields[0].SectionName });

            var contract = new DataContractSerializer(typeof(Section));
            var stream = new MemoryStream();
            contract.WriteObject(stream, section);
            stream.Position = 0;
            Assert.Equal("A", ((Section)contract.ReadObject(stream)).Fields[0].SectionName);
        }
    }
}
