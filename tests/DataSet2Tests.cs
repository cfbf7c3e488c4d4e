/*
 * xUnit tests that fix the observable behaviour of the typed DataSet2 and its booksheft table:
 * schema and key setup, numbering, lookup, edits, nulls, constraints, events, cloning and
 * serialization. Every test builds a fresh set, mostly through WithShelves, so no state is shared
 * between tests. AssertShelves checks count, order and names, and that lookup by 编号 agrees with
 * table position.
 */
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Xml.Serialization;
using Xunit;

namespace 个人图书管理
{
    public class DataSet2Tests
    {
        /// <summary>
        /// Each name goes through AddbooksheftRow, so the rows get 编号 0, 1, 2 and so on in argument
        /// order.
        /// </summary>
        private static DataSet2 WithShelves(params string[] names)
        {
            DataSet2 ds = new DataSet2();
            foreach (string name in names)
            {
                ds.booksheft.AddbooksheftRow(name);
            }
            return ds;
        }

        /// <summary>
        /// Assumes the rows are numbered densely from 0 in table order. After a removal or an edit
        /// of 编号, FindBy编号(i) no longer matches index i.
        /// </summary>
        private static void AssertShelves(DataSet2 ds, params string[] names)
        {
            Assert.Equal(names.Length, ds.booksheft.Count);
            for (int i = 0; i < names.Length; i++)
            {
                Assert.Same(ds.booksheft.FindBy编号(i), ds.booksheft[i]);
                Assert.Equal(names[i], ds.booksheft[i].SheftName);
            }
        }

        [Fact]
        public void CreateHoldsTypedBooksheftTable()
        {
            DataSet2 ds = new DataSet2();
            Assert.Equal("DataSet2", ds.DataSetName);
            Assert.Equal("http://www.tempuri.org/DataSet2.xsd", ds.Namespace);
            Assert.Equal("zh-CN", ds.Locale.Name);
            Assert.Same(ds.Tables["booksheft"], ds.booksheft);
            Assert.Equal(typeof(string), ds.booksheft.Columns["SheftName"].DataType);
            DataColumn number = ds.booksheft.Columns["编号"];
            Assert.Equal(typeof(int), number.DataType);
            // The key column is auto-incremented, unique and non-null, and it alone forms the
            // primary key that FindBy编号 uses.
            Assert.True(number.AutoIncrement && number.Unique && !number.AllowDBNull);
            Assert.Equal(new[] { number }, ds.booksheft.PrimaryKey);
            Assert.IsType<UniqueConstraint>(ds.booksheft.Constraints["Constraint1"]);
        }

        [Fact]
        public void RemovingTheTableLeavesBooksheftNull()
        {
            DataSet2 ds = new DataSet2();
            ds.Tables.Remove("booksheft");
            // Once the table is removed from Tables, the typed accessor gives null rather than the
            // old table, so code that removes tables must check it.
            Assert.Null(ds.booksheft);
        }

        [Fact]
        public void AddNumbersShelvesFromZero()
        {
            DataSet2 ds = WithShelves("文学", "历史");
            Assert.Equal(new[] { 0, 1 }, new[] { ds.booksheft[0].编号, ds.booksheft[1].编号 });
            // A row built with NewbooksheftRow and added through the row overload draws from the
            // same counter: after 0 and 1 it gets 2.
            DataSet2.booksheftRow row = ds.booksheft.NewbooksheftRow();
            row.SheftName = "科技";
            ds.booksheft.AddbooksheftRow(row);
            Assert.Equal(2, row.编号);
            AssertShelves(ds, "文学", "历史", "科技");
        }

        [Fact]
        public void FindByNumberReturnsShelfOrNull()
        {
            DataSet2 ds = WithShelves("文学", "历史");
            Assert.Equal("历史", ds.booksheft.FindBy编号(1).SheftName);
            // An unknown number yields null, not an exception.
            Assert.Null(ds.booksheft.FindBy编号(7));
        }

        [Fact]
        public void ListsShelvesByIndexAndForeach()
        {
            DataSet2 ds = WithShelves("文学", "历史");
            List<string> names = new List<string>();
            foreach (DataSet2.booksheftRow row in ds.booksheft)
            {
                names.Add(row.SheftName);
            }
            Assert.Equal(new[] { "文学", "历史" }, names);
            Assert.Equal(2, ds.booksheft.Count);
            Assert.Equal("历史", ds.booksheft[1].SheftName);
        }

        [Fact]
        public void EditChangesNameAndNumber()
        {
            DataSet2 ds = WithShelves("文学");
            DataSet2.booksheftRow row = ds.booksheft[0];
            row.SheftName = "小说";
            // Changing 编号 updates the key lookup, so the row is found under its new number 5.
            row.编号 = 5;
            Assert.Same(row, ds.booksheft.FindBy编号(5));
            Assert.Equal("小说", row.SheftName);
            Assert.False(row.IsSheftNameNull());
        }

        [Fact]
        public void ClearedNameThrowsStrongTypingException()
        {
            DataSet2.booksheftRow row = WithShelves("文学").booksheft[0];
            // The name is set to DBNull, so IsSheftNameNull reports true and reading SheftName
            // throws StrongTypingException with the message checked below.
            row.SetSheftNameNull();
            Assert.True(row.IsSheftNameNull());
            StrongTypingException e = Assert.Throws<StrongTypingException>(() => row.SheftName);
            Assert.Equal("无法获取值，因为它是 DBNull。", e.Message);
        }

        [Fact]
        public void DuplicateNumberIsRefused()
        {
            DataSet2 ds = WithShelves("文学", "历史");
            // Setting row 1 to 0 collides with row 0 under the unique key, so the assignment
            // throws and the row keeps 编号 1.
            Assert.Throws<ConstraintException>(() => ds.booksheft[1].编号 = 0);
            Assert.Equal(1, ds.booksheft[1].编号);
        }

        [Fact]
        public void RemoveTakesShelfOut()
        {
            DataSet2 ds = WithShelves("文学", "历史");
            // After row 0 is removed, the remaining row moves to index 0 but keeps 编号 1.
            ds.booksheft.RemovebooksheftRow(ds.booksheft[0]);
            Assert.Equal(1, ds.booksheft.Count);
            Assert.Null(ds.booksheft.FindBy编号(0));
            Assert.Equal("历史", ds.booksheft[0].SheftName);
        }

        [Fact]
        public void TypedEventsSeeRowAndAction()
        {
            DataSet2 ds = new DataSet2();
            List<string> seen = new List<string>();
            ds.booksheft.booksheftRowChanging += (s, e) => seen.Add("Changing " + e.Action + " " + e.Row.SheftName);
            ds.booksheft.booksheftRowChanged += (s, e) => seen.Add("Changed " + e.Action + " " + e.Row.SheftName);
            ds.booksheft.booksheftRowDeleting += (s, e) => seen.Add("Deleting " + e.Action + " " + e.Row.编号);
            ds.booksheft.booksheftRowDeleted += (s, e) => seen.Add("Deleted " + e.Action + " " + e.Row.RowState);
            DataSet2.booksheftRow row = ds.booksheft.AddbooksheftRow("文学");
            row.Delete();
            // Adding raises Changing then Changed with Action Add. Deleting a row that was never
            // accepted raises Deleting while its 编号 is still readable, then Deleted once it is
            // already Detached.
            Assert.Equal(new[] { "Changing Add 文学", "Changed Add 文学", "Deleting Delete 0", "Deleted Delete Detached" }, seen);
        }

        [Fact]
        public void ClonesAreEmptyTypedCopies()
        {
            DataSet2 ds = WithShelves("文学");
            // Clone copies the schema without the rows and keeps the typed classes, for both the
            // whole set and the single table; each copy still numbers new rows and supports
            // FindBy编号.
            DataSet2 copy = Assert.IsType<DataSet2>(ds.Clone());
            Assert.Equal(0, copy.booksheft.Count);
            Assert.NotSame(ds.booksheft, copy.booksheft);
            DataSet2.booksheftRow row = copy.booksheft.AddbooksheftRow("历史");
            Assert.Same(row, copy.booksheft.FindBy编号(row.编号));

            DataSet2.booksheftDataTable table = Assert.IsType<DataSet2.booksheftDataTable>(ds.booksheft.Clone());
            Assert.Equal(0, table.Count);
            row = table.AddbooksheftRow("历史");
            Assert.Same(row, table.FindBy编号(row.编号));
        }

        [Fact]
        public void BinaryRoundTripKeepsTypedShelves()
        {
            BinaryFormatter formatter = new BinaryFormatter();
            MemoryStream stream = new MemoryStream();
            formatter.Serialize(stream, WithShelves("文学", "历史"));
            // The stream is rewound first, since deserializing reads from the current position,
            // which is the end after writing.
            stream.Position = 0;
            DataSet2 back = Assert.IsType<DataSet2>(formatter.Deserialize(stream));
            AssertShelves(back, "文学", "历史");
            // The next add gets 2, so the counter continues after the restored rows instead of
            // restarting at 0, which would collide with the existing key.
            Assert.Equal(2, back.booksheft.AddbooksheftRow("科技").编号);
        }

        [Fact]
        public void XmlRoundTripKeepsTypedShelves()
        {
            XmlSerializer serializer = new XmlSerializer(typeof(DataSet2));
            StringWriter writer = new StringWriter();
            serializer.Serialize(writer, WithShelves("文学", "历史"));
            DataSet2 back = (DataSet2)serializer.Deserialize(new StringReader(writer.ToString()));
            AssertShelves(back, "文学", "历史");
            // The same checks pass through XmlSerializer: the rows, their order and the next
            // number 2 all survive the text round trip.
            Assert.Equal(2, back.booksheft.AddbooksheftRow("科技").编号);
        }
    }
}
