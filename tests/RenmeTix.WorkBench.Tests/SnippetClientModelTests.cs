/*
 * Exercises the snippet model: fields that hold ordered cells, and a snippet that groups fields by
 * table name and flattens them into a DataTable. It also covers the definition classes, which
 * stamp section codes, create missing fields and survive an XML round trip. Each test builds its
 * objects in memory. The Field helper is the common way to make a field whose cells are numbered
 * by position.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using DRANOZA.Snippet.Client.Model;
using DRANOZA.Snippet.Client.Model.SnippetDef;
using Xunit;

namespace RenmeTix.WorkBench.Tests
{
    public class SnippetClientModelTests
    {
        /// <summary>
        /// Cells go in through AddCell so each takes its position as its order; the DataTable test
        /// relies on those orders to join rows.
        /// </summary>
        private static FieldInfo Field(string name, string table, int order, params string[] values)
        {
            var field = new FieldInfo { FieldName = name, MSTable = table, FieldOrder = order };
            foreach (string value in values)
                field.AddCell(new CellInfo { Value = value });
            return field;
        }

        [Fact]
        public void FieldInfoNumbersAddedCellsAndReadsValuesInOrder()
        {
            var field = new FieldInfo();
            var first = new CellInfo { Value = "a", Order = 9 };
            field.AddCell(first);
            field.AddCell(new CellInfo { Value = "b" });
            // AddCell replaced the preset order 9 with the cell's position, 1.
            Assert.Equal(1, first.Order);
            // InsertCell keeps the given order 3 even at index 0.
            field.InsertCell(new CellInfo { Value = "c", Order = 3 }, 0);
            Assert.Equal(3, field.Cells[0].Order);

            // Afterwards Cells reads 1, 2, 3, so the c cell, inserted first but with order 3, ends
            // up last: values come back sorted by Order.
            Assert.Equal(new[] { "a", "b", "c" }, field.GetFieldValue());
            Assert.Equal(new[] { 1, 2, 3 }, field.Cells.Select(c => c.Order));
            // Removing order 2 drops b; order 99 matches no cell and is ignored without error.
            field.RemoveCellViaOrder(2);
            field.RemoveCellViaOrder(99);
            Assert.Equal(new[] { "a", "c" }, field.GetFieldValue());
        }

        [Fact]
        public void CellInfoSuspiciousFlagIsRepairedAndCellsCompareByOrder()
        {
            // The flag is fitted to the value's length: "0" for "123" becomes "011", and
            // shortening the value to one character trims it back to "0".
            var cell = new CellInfo { Value = "123", SuspiciousFlag = "0" };
            Assert.Equal("011", cell.SuspiciousFlag);
            cell.Value = "1";
            Assert.Equal("0", cell.SuspiciousFlag);
            // A null flag, or a null value, leaves an empty flag.
            cell.SuspiciousFlag = null;
            Assert.Equal("", cell.SuspiciousFlag);
            cell.Value = null;
            cell.SuspiciousFlag = "0";
            Assert.Equal("", cell.SuspiciousFlag);

            // CompareTo ranks cells by Order, and any cell sorts after null.
            IComparable<CellInfo> one = new CellInfo { Order = 1 };
            Assert.True(one.CompareTo(new CellInfo { Order = 2 }) < 0);
            Assert.True(one.CompareTo(null) > 0);
        }

        [Fact]
        public void SnippetFindsFieldsByTableNameAndException()
        {
            var snippet = new Snippet();
            // M marks the main table and any other MSTable counts as a sub table. With no
            // argument, GetAllSubFieldsByKeyWords is expected to return only the S1 field.
            FieldInfo name = Field("Name", "M", 1), amount = Field("Amt", "S1", 2), quantity = Field("Qty", "S2", 3);
            name.ExceptionFlag = true;
            snippet.Fields.AddRange(new[] { name, amount, quantity });

            Assert.Equal(new[] { name }, snippet.GetAllMainFields());
            Assert.Equal(new[] { amount, quantity }, snippet.GetAllSubFields());
            Assert.Equal(new[] { amount }, snippet.GetAllSubFieldsByKeyWords());
            Assert.Equal(new[] { quantity }, snippet.GetAllSubFieldsByKeyWords("S2"));
            Assert.Same(amount, snippet.GetFieldInfoByName("Amt"));
            // Name lookup is case-sensitive, so "amt" finds nothing.
            Assert.Null(snippet.GetFieldInfoByName("amt"));
            Assert.Equal(new[] { name }, snippet.GetExceptionFieldInfos());
        }

        [Fact]
        public void SnippetDataTableJoinsFieldsOnCellOrder()
        {
            var snippet = new Snippet();
            // A snippet with no fields gives null rather than an empty table.
            Assert.Null(snippet.GetDataTable());
            snippet.Fields.Add(Field("A", "M", 2, "a1", "a2"));
            snippet.Fields.Add(Field("B", "M", 1, "b1"));

            // A leading Order column comes first, then the field columns sorted by FieldOrder: B
            // at 1 before A at 2. Rows are joined on cell order, so A's second cell lands in row 2
            // with DBNull for B, which has only one cell.
            DataTable table = snippet.GetDataTable();
            Assert.Equal(new[] { "Order", "B", "A" }, table.Columns.Cast<DataColumn>().Select(c => c.ColumnName));
            Assert.Equal(new object[] { 1, "b1", "a1" }, table.Rows[0].ItemArray);
            Assert.Equal(new object[] { 2, DBNull.Value, "a2" }, table.Rows[1].ItemArray);

            // Cells inserted rather than added keep the default order 0. Two cells with the same
            // order collapse into one row, and the later value c2 wins.
            var twice = new FieldInfo { FieldName = "C" };
            twice.InsertCell(new CellInfo { Value = "c1" }, 0);
            twice.InsertCell(new CellInfo { Value = "c2" }, 1);
            Assert.Equal(new object[] { 0, "c2" }, snippet.GetTable(twice).Rows.Cast<DataRow>().Single().ItemArray);
        }

        [Fact]
        public void SnippetDefStampsFieldsAndGeneratesMissingSnippetFields()
        {
            // Only amount has an MSTable, so it alone is a sub field. Amount has no ScreenNumber
            // yet reports screen 1, and screen IDs come back distinct in first-seen order.
            FieldDef name = new FieldDef { Name = "Name", ScreenNumber = 2 }, amount = new FieldDef { Name = "Amt", MSTable = "S1" },
                quantity = new FieldDef { Name = "Qty", ScreenNumber = 2 };
            var def = new SnippetDef { Code = "S01", FieldDefs = new List<FieldDef> { name, amount, quantity } };

            // Setting FieldDefs after Code stamps S01 on every FieldDef as its SectionCode.
            Assert.All(def.FieldDefs, d => Assert.Equal("S01", d.SectionCode));
            Assert.Equal(new[] { 2, 1 }, def.GetScreenIDs());
            Assert.Equal(new[] { name, quantity }, def.GetFieldInfosByScreenNumber(2));
            Assert.Equal(new[] { amount }, def.GetAllSubFieldsByKeyWords());
            Assert.Same(amount, def.GetFieldDefByName("Amt"));
            Assert.Null(def.GetFieldDefByName("amt"));

            var snippet = new Snippet();
            snippet.Fields.Add(Field("NAME", "M", 0));
            // Running GenerateSnippetFields twice adds each missing field only once. The existing
            // NAME field blocks Name, so this match ignores case, unlike GetFieldDefByName.
            def.GenerateSnippetFields(snippet);
            def.GenerateSnippetFields(snippet);
            Assert.Equal(new[] { "NAME", "Amt", "Qty" }, snippet.Fields.Select(f => f.FieldName));

            def.SecPosition = new PositionDef { Left = 7 };
            var xml = new StringWriter();
            // The XmlSerializer round trip keeps the code, the position and all three field defs.
            new XmlSerializer(typeof(SnippetDef)).Serialize(xml, def);
            var read = (SnippetDef)new XmlSerializer(typeof(SnippetDef)).Deserialize(new StringReader(xml.ToString()));
            Assert.Equal(new object[] { "S01", 7, 3 }, new object[] { read.Code, read.SecPosition.Left, read.FieldDefs.Count });
        }

        [Fact]
        public void FieldDefAddFieldBuildsAFieldWithNumberedCellsFromItsCellDefs()
        {
            var position = new PositionDef { Left = 1, Top = 2, Width = 3, Height = 4, PageIndex = 2 };
            var def = new FieldDef
            {
                Name = "Amt", Order = 3, MSTable = "S1",
                CellDefs = new List<CellDef> { new CellDef { Value = "v", Order = 7, PositionDef = position }, new CellDef { Value = "w" } }
            };
            var snippet = new Snippet();
            // AddField appends one FieldInfo carrying the def's name, order and table, with one
            // cell per CellDef. The cells are numbered from 1, ignoring CellDef order 7, and each
            // cell gets its def's position rectangle and page.
            def.AddField(snippet);

            FieldInfo field = snippet.Fields.Single();
            Assert.Equal(new object[] { "Amt", 3, "S1" }, new object[] { field.FieldName, field.FieldOrder, field.MSTable });
            Assert.Equal(new[] { "v", "w" }, field.Cells.Select(c => c.Value));
            Assert.Equal(new[] { 1, 2 }, field.Cells.Select(c => c.Order));
            CellInfo cell = field.Cells[0];
            Assert.Equal(new[] { 1, 2, 3, 4, 2 }, new[] { cell.Left, cell.Top, cell.Width, cell.Height, cell.PageIndex });
        }

        [Fact]
        public void PositionDefSetEmptyClearsTheRectangleOnly()
        {
            var position = new PositionDef { Left = 1, Top = 2, Width = 3, Height = 4, PageIndex = 5, FileIndex = 6 };
            // SetEmpty zeroes the rectangle but leaves PageIndex and FileIndex as they were.
            position.SetEmpty();
            Assert.Equal(new[] { 0, 0, 0, 0, 5, 6 },
                new[] { position.Left, position.Top, position.Width, position.Height, position.PageIndex, position.FileIndex });
        }
    }
}
