/*
 * Serves the report from the same session DataSet that the record page edits, so both pages show
 * the same rows.
 */
using System.Data;
using MVPClassLib.DataAccess;
using MVPClassLib.Models;
using MVPClassLib.Views;

/// <summary>
/// Reports on the records that RecordModel keeps in the session.
/// </summary>
public class RecordReportModel : IReportModel
{
    public IDataAccess DAL { get; set; }

    public DataSet GenerateReportData(ref IReportView ReportView)
    {
        return RecordModel.Records;
    }
    public DataSet ReadSelection(ref IReportView ReportView)
    {
        return RecordModel.Records;
    }
    public DataTable GetOtherData(string strQuery)
    {
        // The query is a DataView row filter. Matching current rows are sorted by Name and copied
        // into a new table, e.g. "Name LIKE 'A%'".
        return new DataView(RecordModel.Records.Tables[0], strQuery, "Name", DataViewRowState.CurrentRows).ToTable();
    }
}
