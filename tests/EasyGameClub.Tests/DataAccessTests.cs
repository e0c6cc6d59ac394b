/*
 * Checks the shared data-access helpers against a rebuilt database whose Units table is emptied
 * before each test. Rows go in through InsertWithNewID with a fixed edit time. Reads go through a
 * helper that opens the shared connection, runs one scalar query and closes it. The tests pin down
 * ID numbering, which rows the existence checks leave out, binding by position and the CLR types
 * the SQL dialect returns.
 */
using System;
using System.Collections.Generic;
using EasyGameClub.Data;
using ValdaLor.Code;
using Xunit;

namespace EasyGameClub.Tests
{
    public class DataAccessTests
    {
        public DataAccessTests()
        {
            // xUnit builds a new instance of the class for each test, so every test starts from a
            // rebuilt database.
            TestDb.Fresh();
            // The tests take the units table, without its seeded default unit, as an empty table.
            Utils.ExecuteNonQuery("DELETE FROM Units");
        }

        /// <summary>
        /// The ID of 0 is only a placeholder, since the returned value is the ID the helper chose.
        /// EditTime is fixed so a test can compare it exactly after a round trip.
        /// </summary>
        private static int AddUnit(string name, int editUser = 1) => DataAccess.InsertWithNewID(new List<DBQueryField>
        {
            new DBQueryField("ID", 0, DBDataType.Integer),
            new DBQueryField("Name", name, DBDataType.String),
            new DBQueryField("EditTime", new DateTime(2024, 3, 1, 10, 20, 30), DBDataType.DateTime),
            new DBQueryField("EditUserID", editUser, DBDataType.Integer),
        }, "Units");

        private static object Scalar(string sql)
        {
            // DataAccess.ExecuteScalar runs on the shared connection, so this helper opens it
            // first. The finally closes it even when the query throws.
            Utils.OpenConnection();
            try { return DataAccess.ExecuteScalar(sql); }
            finally { DataAccess.Connection.Close(); }
        }

        [Fact]
        public void InsertWithNewID_GivesOneOnAnEmptyTableThenMaxPlusOne()
        {
            Assert.Equal(1, AddUnit("a"));
            Assert.Equal(2, AddUnit("b"));
            Utils.OpenConnection();
            // This leaves IDs 1 and 10. Max + 1 then gives 11, where counting rows plus one would
            // give 3.
            DataAccess.ExecuteNonQuery("UPDATE Units SET ID = 10 WHERE ID = 2");
            DataAccess.Connection.Close();
            Assert.Equal(11, AddUnit("c"));
            Assert.Equal("c", Scalar("SELECT Name FROM Units WHERE ID = 11"));
        }

        [Fact]
        public void ExistsAndIsDuplicate_LeaveOutTheEditedRow()
        {
            AddUnit("a");
            Assert.False(DataAccess.HasOtherRecords("ID", "Units", 1));
            AddUnit("b");
            Assert.True(DataAccess.HasOtherRecords("ID", "Units", 1));
            // Row 1 holds 'a'. Leaving out row 1 finds nothing, while leaving out row 2 or the
            // unused ID -1 still finds it.
            Assert.False(DataAccess.Exists("Units", "Name", "a", "ID", 1));
            Assert.True(DataAccess.Exists("Units", "Name", "a", "ID", 2));
            Assert.True(DataAccess.Exists("Units", "Name", "a", "ID", -1));
            Assert.False(DataAccess.IsDuplicate("Units", "Name", "b", null, null, "ID", 2));
            Assert.True(DataAccess.IsDuplicate("Units", "Name", "b", null, null, "ID", 1));
            Assert.False(DataAccess.Exists("Units", "Name", "z", "ID", -1));
            // Another row than the given one that meets the condition.
            Assert.True(DataAccess.IsDuplicateValue("Units", "ID", 1, " And Name = 'b'"));
            Assert.False(DataAccess.IsDuplicateValue("Units", "ID", 2, " And Name = 'b'"));
        }

        [Fact]
        public void UpdateAll_SetsTheFieldsOfEveryRow()
        {
            AddUnit("a");
            AddUnit("b");
            // UpdateAll has no condition and returns the number of rows it changed, 2 here.
            Assert.Equal(2, DataAccess.UpdateAll("Units", new List<DBQueryField> { new DBQueryField("EditUserID", 7, DBDataType.Integer) }));
            Assert.Equal(2, (int)Scalar("Select Count(*) From Units Where EditUserID = 7"));
        }

        [Fact]
        public void Parameters_BindByPosition()
        {
            AddUnit("a", 5);
            Assert.True(DataAccess.Exists("Units", "Name", "a", "EditUserID", "5", "ID", -1));
            // Swapping the order of the two field pairs still matches, but swapping their values
            // (next line) does not, so each value binds to its own field.
            Assert.True(DataAccess.Exists("Units", "EditUserID", "5", "Name", "a", "ID", -1));
            Assert.False(DataAccess.Exists("Units", "Name", "5", "EditUserID", "a", "ID", -1));
        }

        [Fact]
        public void AccessDialect_GivesTheTypesTheCodeCastsTo()
        {
            AddUnit("a");
            AddUnit("b");
            Assert.Equal("b", Scalar("Select Top 1 Name From Units Order By ID Desc"));
            // AddUnit never sets Status, so both rows carry the column's default of True. Count(*)
            // comes back as an int.
            Assert.Equal(2, (int)Scalar("Select Count(*) From Units Where Status = True"));
            Assert.True((bool)Scalar("Select Status From Units Where ID = 1"));
            Assert.Equal(new DateTime(2024, 3, 1, 10, 20, 30), (DateTime)Scalar("Select EditTime From Units Where ID = 2"));
            // Max over no rows yields DBNull.Value rather than null.
            Assert.Equal(DBNull.Value, Scalar("Select Max(ID) From Units Where Name = N'z'"));
        }
    }
}
