/*
 * Checks the shared helpers of MINOLIA.BANK.Common. SerializeHelper round-trips values through
 * binary, gzip-binary and JSON forms, refuses a foreign type, compresses bytes and passes null
 * through. StringHelper converts dates and plain values, with null and DBNull treated as empty,
 * and maps enum members to and from their descriptions.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using MINOLIA.BANK.Common;
using MINOLIA.BANK.Core.Model;
using Xunit;

namespace RenmeTix.WorkBench.Tests
{
    public class CommonTests
    {
        [Fact]
        public void SerializeHelperRoundTripsRefusesForeignTypesAndPassesNullThrough()
        {
            var list = new List<string> { "甲", "乙" };
            // The same list round-trips three ways: plain binary, gzip binary and JSON bytes.
            Assert.Equal(list, (List<string>)SerializeHelper.DeserializeObject(SerializeHelper.SerializeObject(list)));
            Assert.Equal(list, (List<string>)SerializeHelper.DeserializeObjectGZip(SerializeHelper.SerializeObjectGZip(list)));
            Assert.Equal(list, SerializeHelper.BytesToJsonToObject<List<string>>(SerializeHelper.ObjectToJsonToBytes(list)));
            var field = new Field { Name = "金额", FieldType = FieldType.Amount, LstRuleCode = list };
            Assert.Equal(list, ((Field)SerializeHelper.DeserializeObject(SerializeHelper.SerializeObject(field))).LstRuleCode);
            Assert.Equal(FieldType.Amount, ((Field)SerializeHelper.DeserializeObjectGZip(SerializeHelper.SerializeObjectGZip(field))).FieldType);
            // A Uri serializes, but reading it back throws SerializationException on both binary
            // paths, while the model type Field round-trips.
            var foreign = new Uri("http://127.0.0.1/");
            Assert.Throws<SerializationException>(() => SerializeHelper.DeserializeObject(SerializeHelper.SerializeObject(foreign)));
            Assert.Throws<SerializationException>(() => SerializeHelper.DeserializeObjectGZip(SerializeHelper.SerializeObjectGZip(foreign)));

            // 100000 bytes that are zero except the last (7) must pack below 1000 bytes and unpack
            // to the same array.
            byte[] data = new byte[100000];
            data[99999] = 7;
            byte[] packed = SerializeHelper.Compress(data);
            Assert.True(packed.Length < 1000);
            Assert.Equal(data, SerializeHelper.Decompress(packed));

            Assert.Null(SerializeHelper.SerializeObject(null));
            Assert.Null(SerializeHelper.DeserializeObject(null));
            Assert.Null(SerializeHelper.SerializeObjectGZip(null));
            Assert.Null(SerializeHelper.DeserializeObjectGZip(null));
        }

        [Fact]
        public void StringHelperConvertsDatesAndTreatsDbNullAndNullAsEmpty()
        {
            // ConvertToDateTime parses a dashed date. Unparseable text or null gives null instead
            // of throwing.
            Assert.Equal(new DateTime(2024, 3, 15), StringHelper.ConvertToDateTime("2024-03-15"));
            Assert.Null(StringHelper.ConvertToDateTime("abc"));
            Assert.Null(StringHelper.ConvertToDateTime(null));
            // ConvertToDateTime2 takes yyyyMMdd as a number or text. "20241332" (month 13), "202"
            // (too short), null and DBNull all give null.
            Assert.Equal(new DateTime(2024, 3, 15), StringHelper.ConvertToDateTime2(20240315));
            Assert.Null(StringHelper.ConvertToDateTime2("20241332"));
            Assert.Null(StringHelper.ConvertToDateTime2(null));
            Assert.Null(StringHelper.ConvertToDateTime2(DBNull.Value));
            Assert.Null(StringHelper.ConvertToDateTime2("202"));

            // Null and DBNull give the same empty values: null string, false, 0, 0m and a null
            // split.
            foreach (object empty in new object[] { DBNull.Value, null })
            {
                Assert.Null(StringHelper.ConvertToString(empty));
                Assert.False(StringHelper.ConvertToBool(empty));
                Assert.Equal(0, StringHelper.ConvertToInt(empty));
                Assert.Equal(0m, StringHelper.ConvertToDecimal(empty));
                Assert.Null(StringHelper.GetFieldTypeValue(empty));
            }
            Assert.Equal("12", StringHelper.ConvertToString(12));
            Assert.True(StringHelper.ConvertToBool("True"));
            Assert.Equal(42, StringHelper.ConvertToInt("42"));
            // Unparseable text gives 0 instead of an exception.
            Assert.Equal(0, StringHelper.ConvertToInt("x"));
            // The text comes from the current culture's ToString, so the check holds whatever the
            // decimal separator is.
            Assert.Equal(1.5m, StringHelper.ConvertToDecimal(1.5m.ToString()));
            Assert.Null(StringHelper.GetFieldTypeValue(""));
            // Splits on ";" and drops empty parts, so "a;;b;" gives two items.
            Assert.Equal(new[] { "a", "b" }, StringHelper.GetFieldTypeValue("a;;b;"));
        }

        [Fact]
        public void StringHelperMapsEnumsByDescription()
        {
            // Both GetEnumValueByDesc and ConvertToEnum find a member by its description text.
            Assert.Equal(FieldType.AmountUpper, StringHelper.GetEnumValueByDesc<FieldType>("大写金额"));
            Assert.Equal(FieldType.Other, StringHelper.ConvertToEnum<FieldType>("其他不限"));
            Assert.Equal("小写金额", StringHelper.GetEnumDescByValue<FieldType>("Amount"));
            // A member name gives its description, "" for CaseException.Y, and null for a name
            // that is no member.
            Assert.Equal("", StringHelper.GetEnumDescByValue<CaseException>("Y"));
            Assert.Null(StringHelper.GetEnumDescByValue<FieldType>("NoSuchMember"));
        }
    }
}
