/*
 * Keeps each session's records in a DataSet that is built on first use and stored through
 * StateManager, so each session edits its own list. Save, ReadValues and DeleteRecord take the
 * view the presenter hands them, read its KeyId or RecordName, and answer with a Message or the
 * whole DataSet. RecordReportModel reads the same Records property.
 */
using System.Data;
using MVPClassLib.DataAccess;
using MVPClassLib.General;
using MVPClassLib.Models;
using MVPClassLib.Views;

/// <summary>
/// Keeps the records in the session; the example has no database, so its DAL stays unset.
/// </summary>
public class RecordModel : IModel
{
    public IDataAccess DAL { get; set; }

    public static DataSet Records
    {
        get
        {
            // The table is built once per session. Id auto-increments from 1 and is the primary
            // key, which is what lets Rows.Find look rows up by KeyId.
            if (!StateManager.Exist("Records"))
            {
                DataSet records = new DataSet();
                DataTable table = records.Tables.Add("Records");
                DataColumn id = table.Columns.Add("Id", typeof(int));
                id.AutoIncrement = true;
                id.AutoIncrementSeed = 1;
                table.Columns.Add("Name", typeof(string));
                table.PrimaryKey = new DataColumn[] { id };
                StateManager.SaveState("Records", records);
            }
            return StateManager.GetState<DataSet>("Records");
        }
    }

    public Message Save(ref IView SaveEntity)
    {
        DataTable table = Records.Tables[0];
        DataRow row = table.Rows.Find(SaveEntity.KeyId);
        // A KeyId with no matching row means a new record. Passing null for the auto-increment Id
        // makes the table assign the next number, so in an empty session the first save gets Id 1.
        if (row == null)
        {
            row = table.Rows.Add(null, null);
        }
        row["Name"] = ((IRecordView)SaveEntity).RecordName;
        Message objMessage = new Message();
        objMessage.NewId = (int)row["Id"];
        objMessage.message = "Saved " + row["Name"];
        return objMessage;
    }
    public DataSet ReadValues(ref IView ReadEntity)
    {
        return Records;
    }
    public Message DeleteRecord(ref IView DelEntity)
    {
        DataRow row = Records.Tables[0].Rows.Find(DelEntity.KeyId);
        Message objMessage = new Message();
        if (row == null)
        {
            // messageID 1 marks the failure. The record page treats anything but 0 as failed.
            objMessage.messageID = 1;
            objMessage.message = "No such record";
        }
        else
        {
            // The name is read before Remove, because a row taken out of its table no longer holds
            // readable data. Remove drops the row at once rather than marking it deleted.
            objMessage.message = "Deleted " + row["Name"];
            row.Table.Rows.Remove(row);
        }
        return objMessage;
    }
}
