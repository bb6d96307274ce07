namespace Mitanor.Wrappers.Runtime
{
    /// <summary>
    /// The command a file operations step carries out (its FileOperationsCommand property).
    /// </summary>
    public enum FileOperations
    {
        Delete
    }

    /// <summary>
    /// Rule criteria of the file operations steps that are not handled data of their own.
    /// </summary>
    public enum FileOperationsHandledDataType
    {
        FileAttribute,
        FileName
    }
}
