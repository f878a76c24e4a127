/*
 * Provides a small window with a name box and an Add button. Each click inserts one row into the
 * EstimateHeader table through an ODBC data source. Only the Name column comes from the user;
 * every other column gets a fixed default: empty strings, zeros, false, or today's date. The click
 * handler opens its own connection, builds and runs a parameterised INSERT, and shows any
 * exception in an error box. It then closes the connection and re-enables the button, so each
 * click is handled on its own and no state is kept between clicks.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Test
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Builds the form; the controls are created and the Add button's click event is connected
        /// in InitializeComponent.
        /// </summary>
        public Form1()
        {
            // Creates AddButton, label1 and NameEdit, and attaches AddButton_Click to the button's
            // Click event; the handler reads these fields, so this call must come first.
            InitializeComponent();

        }

        /// <summary>
        /// Handles one Add click by inserting one estimate header row whose Name is the current
        /// text of NameEdit; it returns nothing and reports failures only through a message box.
        /// </summary>
        private void AddButton_Click(object sender, System.EventArgs e)
        {
            // The button stays disabled for the whole insert, including while an error box is
            // open, so a second click cannot start another insert until this one has finished.
            AddButton.Enabled = false;
            // A new connection is made on every click and is not shared with any other code.
            System.Data.Odbc.OdbcConnection connect = new System.Data.Odbc.OdbcConnection();
            // In ODBC connection-string syntax, DSN selects a data source configured on the
            // machine; the driver and database come from that configuration, so if the data source
            // is absent, Open throws an OdbcException that the catch below reports.
            connect.ConnectionString = "DSN=Test";

            try
            {
                // Opening inside the try means a failed connection goes to the error boxes instead
                // of escaping the click handler.
                connect.Open();

                System.Data.Odbc.OdbcCommand insert = new System.Data.Odbc.OdbcCommand();
                insert.Connection = connect;
                // ODBC uses positional ? markers, so values are bound by order, not by name. The
                // 84 parameters added below must follow the same order as the 84 columns listed
                // here, and adding, removing or moving a column means changing the column list,
                // the markers and the Add calls together.
                insert.CommandText = "INSERT INTO EstimateHeader (Name,Password,CustomerCode,CustomerTypeName,CustomerLastName,CustomerFirstName,CustomerFullName,CustomerSageAccount,CustomerSageDepartment,CustomerContact1LastName,CustomerContact1FirstName,CustomerContact1Phone,CustomerContact1Fax,CustomerContact1Mobile,CustomerContact1Email,CustomerContact2LastName,CustomerContact2FirstName,CustomerContact2Phone,CustomerContact2Fax,CustomerContact2Mobile,CustomerContact2Email,CustomerAddress,CustomerPostcode,CustomerArea,SiteCode,SiteTypeName,SiteLastName,SiteFirstName,SiteFullName,SiteContact1LastName,SiteContact1FirstName,SiteContact1Phone,SiteContact1Fax,SiteContact1Mobile,SiteContact1Email,SiteContact2LastName,SiteContact2FirstName,SiteContact2Phone,SiteContact2Fax,SiteContact2Mobile,SiteContact2Email,SiteAddress,SitePostcode,SiteArea,CreatedBy,Manager,EstimateType,DateCreated,TenderInDate,TenderDueDate,EstimateFinishedDate,OrderedDate,StartDate,EndDate,Submitted,Won,WinValue,Description,MaterialTrade,MaterialNet,MaterialOHNet,MaterialRetail,SubcontractTrade,SubcontractNet,SubcontractOHNet,SubcontractRetail,PlantTrade,PlantNet,PlantOHNet,PlantRetail,OtherTrade,OtherNet,OtherOHNet,OtherRetail,FitTimeA,LabourCostA,LabourOHCostA,LabourRetailA,Mcd,ScheduleLabour,ScheduleMaterial,Prelims,ProvisionalSums,TotalValue) VALUES(?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?)";
                insert.Parameters.Clear();
                // The name passed to Add is used only by the indexer lookups further down. The
                // size argument sets the maximum length for VarChar parameters, for example 50
                // characters here and 10 for Password.
                insert.Parameters.Add("Name", System.Data.Odbc.OdbcType.VarChar, 50);
                insert.Parameters.Add("Password", System.Data.Odbc.OdbcType.VarChar, 10);
                // Integer columns use Int, and CustomerSageDepartment uses SmallInt; all of them
                // are given the value 0 below.
                insert.Parameters.Add("CustomerCode", System.Data.Odbc.OdbcType.Int);
                insert.Parameters.Add("CustomerTypeName", System.Data.Odbc.OdbcType.VarChar, 50);
                insert.Parameters.Add("CustomerLastName", System.Data.Odbc.OdbcType.VarChar, 50);
                insert.Parameters.Add("CustomerFirstName", System.Data.Odbc.OdbcType.VarChar, 20);
                insert.Parameters.Add("CustomerFullName", System.Data.Odbc.OdbcType.VarChar, 70);
                insert.Parameters.Add("CustomerSageAccount", System.Data.Odbc.OdbcType.VarChar, 8);
                insert.Parameters.Add("CustomerSageDepartment", System.Data.Odbc.OdbcType.SmallInt);
                insert.Parameters.Add("CustomerContact1LastName", System.Data.Odbc.OdbcType.VarChar, 50);
                insert.Parameters.Add("CustomerContact1FirstName", System.Data.Odbc.OdbcType.VarChar, 20);
                insert.Parameters.Add("CustomerContact1Phone", System.Data.Odbc.OdbcType.VarChar, 50);
                insert.Parameters.Add("CustomerContact1Fax", System.Data.Odbc.OdbcType.VarChar, 50);
                insert.Parameters.Add("CustomerContact1Mobile", System.Data.Odbc.OdbcType.VarChar, 50);
                insert.Parameters.Add("CustomerContact1Email", System.Data.Odbc.OdbcType.VarChar, 50);
                insert.Parameters.Add("CustomerContact2LastName", System.Data.Odbc.OdbcType.VarChar, 50);
                insert.Parameters.Add("CustomerContact2FirstName", System.Data.Odbc.OdbcType.VarChar, 20);
                insert.Parameters.Add("CustomerContact2Phone", System.Data.Odbc.OdbcType.VarChar, 50);
                insert.Parameters.Add("CustomerContact2Fax", System.Data.Odbc.OdbcType.VarChar, 50);
                insert.Parameters.Add("CustomerContact2Mobile", System.Data.Odbc.OdbcType.VarChar, 50);
                insert.Parameters.Add("CustomerContact2Email", System.Data.Odbc.OdbcType.VarChar, 50);
                insert.Parameters.Add("CustomerAddress", System.Data.Odbc.OdbcType.VarChar, 250);
                insert.Parameters.Add("CustomerPostcode", System.Data.Odbc.OdbcType.VarChar, 10);
                insert.Parameters.Add("CustomerArea", System.Data.Odbc.OdbcType.VarChar, 50);
                insert.Parameters.Add("SiteCode", System.Data.Odbc.OdbcType.Int);
                insert.Parameters.Add("SiteTypeName", System.Data.Odbc.OdbcType.VarChar, 50);
                insert.Parameters.Add("SiteLastName", System.Data.Odbc.OdbcType.VarChar, 50);
                insert.Parameters.Add("SiteFirstName", System.Data.Odbc.OdbcType.VarChar, 20);
                insert.Parameters.Add("SiteFullName", System.Data.Odbc.OdbcType.VarChar, 70);
                insert.Parameters.Add("SiteContact1LastName", System.Data.Odbc.OdbcType.VarChar, 50);
                insert.Parameters.Add("SiteContact1FirstName", System.Data.Odbc.OdbcType.VarChar, 20);
                insert.Parameters.Add("SiteContact1Phone", System.Data.Odbc.OdbcType.VarChar, 50);
                insert.Parameters.Add("SiteContact1Fax", System.Data.Odbc.OdbcType.VarChar, 50);
                insert.Parameters.Add("SiteContact1Mobile", System.Data.Odbc.OdbcType.VarChar, 50);
                insert.Parameters.Add("SiteContact1Email", System.Data.Odbc.OdbcType.VarChar, 50);
                insert.Parameters.Add("SiteContact2LastName", System.Data.Odbc.OdbcType.VarChar, 50);
                insert.Parameters.Add("SiteContact2FirstName", System.Data.Odbc.OdbcType.VarChar, 20);
                insert.Parameters.Add("SiteContact2Phone", System.Data.Odbc.OdbcType.VarChar, 50);
                insert.Parameters.Add("SiteContact2Fax", System.Data.Odbc.OdbcType.VarChar, 50);
                insert.Parameters.Add("SiteContact2Mobile", System.Data.Odbc.OdbcType.VarChar, 50);
                insert.Parameters.Add("SiteContact2Email", System.Data.Odbc.OdbcType.VarChar, 50);
                insert.Parameters.Add("SiteAddress", System.Data.Odbc.OdbcType.VarChar, 250);
                insert.Parameters.Add("SitePostcode", System.Data.Odbc.OdbcType.VarChar, 10);
                insert.Parameters.Add("SiteArea", System.Data.Odbc.OdbcType.VarChar, 50);
                insert.Parameters.Add("CreatedBy", System.Data.Odbc.OdbcType.VarChar, 50);
                insert.Parameters.Add("Manager", System.Data.Odbc.OdbcType.VarChar, 50);
                insert.Parameters.Add("EstimateType", System.Data.Odbc.OdbcType.VarChar, 50);
                // The seven date columns use the Date type; they are all given DateTime.Today,
                // whose time of day is midnight, so no time part needs to be dropped.
                insert.Parameters.Add("DateCreated", System.Data.Odbc.OdbcType.Date);
                insert.Parameters.Add("TenderInDate", System.Data.Odbc.OdbcType.Date);
                insert.Parameters.Add("TenderDueDate", System.Data.Odbc.OdbcType.Date);
                insert.Parameters.Add("EstimateFinishedDate", System.Data.Odbc.OdbcType.Date);
                insert.Parameters.Add("OrderedDate", System.Data.Odbc.OdbcType.Date);
                insert.Parameters.Add("StartDate", System.Data.Odbc.OdbcType.Date);
                insert.Parameters.Add("EndDate", System.Data.Odbc.OdbcType.Date);
                // Bit parameters take the C# bools set below; both flags start out false.
                insert.Parameters.Add("Submitted", System.Data.Odbc.OdbcType.Bit);
                insert.Parameters.Add("Won", System.Data.Odbc.OdbcType.Bit);
                // All money and quantity columns are declared as Double and are given 0.0, a
                // double literal matching that type.
                insert.Parameters.Add("WinValue", System.Data.Odbc.OdbcType.Double);
                // Description uses Text rather than VarChar, so no maximum length is given for it.
                insert.Parameters.Add("Description", System.Data.Odbc.OdbcType.Text);
                insert.Parameters.Add("MaterialTrade", System.Data.Odbc.OdbcType.Double);
                insert.Parameters.Add("MaterialNet", System.Data.Odbc.OdbcType.Double);
                insert.Parameters.Add("MaterialOHNet", System.Data.Odbc.OdbcType.Double);
                insert.Parameters.Add("MaterialRetail", System.Data.Odbc.OdbcType.Double);
                insert.Parameters.Add("SubcontractTrade", System.Data.Odbc.OdbcType.Double);
                insert.Parameters.Add("SubcontractNet", System.Data.Odbc.OdbcType.Double);
                insert.Parameters.Add("SubcontractOHNet", System.Data.Odbc.OdbcType.Double);
                insert.Parameters.Add("SubcontractRetail", System.Data.Odbc.OdbcType.Double);
                insert.Parameters.Add("PlantTrade", System.Data.Odbc.OdbcType.Double);
                insert.Parameters.Add("PlantNet", System.Data.Odbc.OdbcType.Double);
                insert.Parameters.Add("PlantOHNet", System.Data.Odbc.OdbcType.Double);
                insert.Parameters.Add("PlantRetail", System.Data.Odbc.OdbcType.Double);
                insert.Parameters.Add("OtherTrade", System.Data.Odbc.OdbcType.Double);
                insert.Parameters.Add("OtherNet", System.Data.Odbc.OdbcType.Double);
                insert.Parameters.Add("OtherOHNet", System.Data.Odbc.OdbcType.Double);
                insert.Parameters.Add("OtherRetail", System.Data.Odbc.OdbcType.Double);
                insert.Parameters.Add("FitTimeA", System.Data.Odbc.OdbcType.Double);
                insert.Parameters.Add("LabourCostA", System.Data.Odbc.OdbcType.Double);
                insert.Parameters.Add("LabourOHCostA", System.Data.Odbc.OdbcType.Double);
                insert.Parameters.Add("LabourRetailA", System.Data.Odbc.OdbcType.Double);
                insert.Parameters.Add("Mcd", System.Data.Odbc.OdbcType.Double);
                insert.Parameters.Add("ScheduleLabour", System.Data.Odbc.OdbcType.Double);
                insert.Parameters.Add("ScheduleMaterial", System.Data.Odbc.OdbcType.Double);
                insert.Parameters.Add("Prelims", System.Data.Odbc.OdbcType.Double);
                insert.Parameters.Add("ProvisionalSums", System.Data.Odbc.OdbcType.Double);
                insert.Parameters.Add("TotalValue", System.Data.Odbc.OdbcType.Double);
                // This is the only value taken from the form. An empty text box inserts an empty
                // string rather than NULL, and clicking again without changing the text adds
                // another row with the same name.
                insert.Parameters["Name"].Value = NameEdit.Text;
                // Each text column except Name gets an empty string, not DBNull, so those columns
                // receive empty values instead of NULLs.
                insert.Parameters["Password"].Value = "";
                // Numeric defaults are set as int literals for the Int and SmallInt columns and as
                // 0.0 for the Double columns further down.
                insert.Parameters["CustomerCode"].Value = 0;
                insert.Parameters["CustomerTypeName"].Value = "";
                insert.Parameters["CustomerLastName"].Value = "";
                insert.Parameters["CustomerFirstName"].Value = "";
                insert.Parameters["CustomerFullName"].Value = "";
                insert.Parameters["CustomerSageAccount"].Value = "";
                insert.Parameters["CustomerSageDepartment"].Value = 0;
                insert.Parameters["CustomerContact1LastName"].Value = "";
                insert.Parameters["CustomerContact1FirstName"].Value = "";
                insert.Parameters["CustomerContact1Phone"].Value = "";
                insert.Parameters["CustomerContact1Fax"].Value = "";
                insert.Parameters["CustomerContact1Mobile"].Value = "";
                insert.Parameters["CustomerContact1Email"].Value = "";
                insert.Parameters["CustomerContact2LastName"].Value = "";
                insert.Parameters["CustomerContact2FirstName"].Value = "";
                insert.Parameters["CustomerContact2Phone"].Value = "";
                insert.Parameters["CustomerContact2Fax"].Value = "";
                insert.Parameters["CustomerContact2Mobile"].Value = "";
                insert.Parameters["CustomerContact2Email"].Value = "";
                insert.Parameters["CustomerAddress"].Value = "";
                insert.Parameters["CustomerPostcode"].Value = "";
                insert.Parameters["CustomerArea"].Value = "";
                insert.Parameters["SiteCode"].Value = 0;
                insert.Parameters["SiteTypeName"].Value = "";
                insert.Parameters["SiteLastName"].Value = "";
                insert.Parameters["SiteFirstName"].Value = "";
                insert.Parameters["SiteFullName"].Value = "";
                insert.Parameters["SiteContact1LastName"].Value = "";
                insert.Parameters["SiteContact1FirstName"].Value = "";
                insert.Parameters["SiteContact1Phone"].Value = "";
                insert.Parameters["SiteContact1Fax"].Value = "";
                insert.Parameters["SiteContact1Mobile"].Value = "";
                insert.Parameters["SiteContact1Email"].Value = "";
                insert.Parameters["SiteContact2LastName"].Value = "";
                insert.Parameters["SiteContact2FirstName"].Value = "";
                insert.Parameters["SiteContact2Phone"].Value = "";
                insert.Parameters["SiteContact2Fax"].Value = "";
                insert.Parameters["SiteContact2Mobile"].Value = "";
                insert.Parameters["SiteContact2Email"].Value = "";
                insert.Parameters["SiteAddress"].Value = "";
                insert.Parameters["SitePostcode"].Value = "";
                insert.Parameters["SiteArea"].Value = "";
                insert.Parameters["CreatedBy"].Value = "";
                insert.Parameters["Manager"].Value = "";
                insert.Parameters["EstimateType"].Value = "";
                // DateTime.Today is read separately for each date parameter, giving today's date
                // with a zero time of day.
                insert.Parameters["DateCreated"].Value = System.DateTime.Today;
                insert.Parameters["TenderInDate"].Value = System.DateTime.Today;
                insert.Parameters["TenderDueDate"].Value = System.DateTime.Today;
                insert.Parameters["EstimateFinishedDate"].Value = System.DateTime.Today;
                insert.Parameters["OrderedDate"].Value = System.DateTime.Today;
                insert.Parameters["StartDate"].Value = System.DateTime.Today;
                insert.Parameters["EndDate"].Value = System.DateTime.Today;
                insert.Parameters["Submitted"].Value = false;
                insert.Parameters["Won"].Value = false;
                insert.Parameters["WinValue"].Value = 0.0;
                insert.Parameters["Description"].Value = "";
                insert.Parameters["MaterialTrade"].Value = 0.0;
                insert.Parameters["MaterialNet"].Value = 0.0;
                insert.Parameters["MaterialOHNet"].Value = 0.0;
                insert.Parameters["MaterialRetail"].Value = 0.0;
                insert.Parameters["SubcontractTrade"].Value = 0.0;
                insert.Parameters["SubcontractNet"].Value = 0.0;
                insert.Parameters["SubcontractOHNet"].Value = 0.0;
                insert.Parameters["SubcontractRetail"].Value = 0.0;
                insert.Parameters["PlantTrade"].Value = 0.0;
                insert.Parameters["PlantNet"].Value = 0.0;
                insert.Parameters["PlantOHNet"].Value = 0.0;
                insert.Parameters["PlantRetail"].Value = 0.0;
                insert.Parameters["OtherTrade"].Value = 0.0;
                insert.Parameters["OtherNet"].Value = 0.0;
                insert.Parameters["OtherOHNet"].Value = 0.0;
                insert.Parameters["OtherRetail"].Value = 0.0;
                insert.Parameters["FitTimeA"].Value = 0.0;
                insert.Parameters["LabourCostA"].Value = 0.0;
                insert.Parameters["LabourOHCostA"].Value = 0.0;
                insert.Parameters["LabourRetailA"].Value = 0.0;
                insert.Parameters["Mcd"].Value = 0.0;
                insert.Parameters["ScheduleLabour"].Value = 0.0;
                insert.Parameters["ScheduleMaterial"].Value = 0.0;
                insert.Parameters["Prelims"].Value = 0.0;
                insert.Parameters["ProvisionalSums"].Value = 0.0;
                insert.Parameters["TotalValue"].Value = 0.0;
                // Sends the INSERT with all 84 bound values; the returned count of affected rows
                // is not used.
                insert.ExecuteNonQuery();
                // Frees the command once the insert has succeeded; this line is reached only when
                // every earlier statement in the try block completed.
                insert.Dispose();
            }

            catch (System.FormatException fe)
            {
                // All three handlers show the exception's message in a modal box titled Error,
                // with an OK button and an error icon. The two specific catches must come before
                // the one for Exception, because C# does not allow a catch placed after one for
                // its base type.
                System.Windows.Forms.MessageBox.Show(fe.Message, "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }

            catch (System.Data.Odbc.OdbcException odbce)
            {
                // Covers failures reported by the ODBC driver, such as an unknown data source when
                // opening or a rejected INSERT when executing.
                System.Windows.Forms.MessageBox.Show(odbce.Message, "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }

            catch (Exception ex)
            {
                // Catches anything else thrown in the try block, such as a parameter name that the
                // indexer cannot find. Because of this, no exception from the try block leaves the
                // handler, and the closing steps below still run.
                System.Windows.Forms.MessageBox.Show(ex.Message, "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }

            // Reached after a successful insert or after any of the handled errors; Close may be
            // called even when Open failed and the connection was never opened.
            connect.Close();

            // Makes the button clickable again. NameEdit is not cleared, so the same name stays
            // ready for the next insert.
            AddButton.Enabled = true;
        }
    }

}
