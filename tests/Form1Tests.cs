/*
 * xUnit tests drive Form1 by reading its private controls through reflection, clicking Add, and
 * checking the EstimateHeader table over a separate ODBC connection to the "Test" DSN. The second
 * test renames the table away so the click fails, uses a timer to record and close the error
 * window, and restores the table afterwards.
 */
using System;
using System.Data.Odbc;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace Test
{
    public class Form1Tests
    {
        /// <summary>
        /// Reads a private instance field of Form1 by name and casts it; a wrong name makes
        /// GetField return null, so GetValue throws.
        /// </summary>
        static T Control<T>(Form1 form, string name)
        {
            return (T)typeof(Form1).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        static void Execute(OdbcConnection connect, string sql)
        {
            new OdbcCommand(sql, connect).ExecuteNonQuery();
        }

        [Fact]
        public void AddInsertsOneRowNamedFromTheBox()
        {
            // The GUID suffix keeps the name unique, so the query below matches only this run's
            // row even though rows are never deleted.
            string name = "Add test " + Guid.NewGuid().ToString("N");
            using (OdbcConnection connect = new OdbcConnection("DSN=Test"))
            using (Form1 form = new Form1())
            {
                connect.Open();
                form.Show();
                Control<TextBox>(form, "NameEdit").Text = name;
                Button add = Control<Button>(form, "AddButton");
                add.PerformClick();

                Assert.True(add.Enabled);
                OdbcCommand select = new OdbcCommand("SELECT Password, CustomerCode, DateCreated, EndDate, Won, TotalValue FROM EstimateHeader WHERE Name = ?", connect);
                select.Parameters.AddWithValue("Name", name);
                using (OdbcDataReader row = select.ExecuteReader())
                {
                    Assert.True(row.Read());
                    Assert.Equal("", row.GetString(0));
                    Assert.Equal(0, row.GetInt32(1));
                    Assert.Equal(DateTime.Today, row.GetDateTime(2));
                    Assert.Equal(DateTime.Today, row.GetDateTime(3));
                    Assert.False(row.GetBoolean(4));
                    Assert.Equal(0.0, row.GetDouble(5));
                    // A second failed Read shows exactly one row was inserted.
                    Assert.False(row.Read());
                }
            }
        }

        [Fact]
        public void AddThatTheDriverRefusesShowsTheErrorAndEnablesAddAgain()
        {
            string caption = null;
            using (OdbcConnection connect = new OdbcConnection("DSN=Test"))
            using (Form1 form = new Form1())
            using (Timer close = new Timer())
            {
                connect.Open();
                form.Show();
                Button add = Control<Button>(form, "AddButton");
                // Timer ticks run on the UI message loop, including one a modal dialog runs, so
                // the handler can capture and close any form other than the test form while the
                // click is still inside its handler.
                close.Interval = 200;
                close.Tick += delegate
                {
                    foreach (Form open in Application.OpenForms)
                    {
                        if (open != form)
                        {
                            caption = open.Text;
                            open.Close();
                            return;
                        }
                    }
                };
                close.Start();
                Execute(connect, "RENAME TABLE EstimateHeader TO EstimateHeaderAway");
                try
                {
                    add.PerformClick();
                }
                finally
                {
                    // Runs even if the click throws, so later tests find EstimateHeader again.
                    Execute(connect, "RENAME TABLE EstimateHeaderAway TO EstimateHeader");
                }

                Assert.Equal("Error", caption);
                Assert.True(add.Enabled);
            }
        }
    }
}
