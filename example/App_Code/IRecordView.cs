using MVPClassLib.Views;

/// <summary>
/// The record page: a record is a name.
/// </summary>
public interface IRecordView : IView
{
    string RecordName { get; }
}
