namespace Mitanor.Wrappers.Runtime
{
    /// <summary>
    /// Kind of a row of an HTTP form step's request parameters: a form field, or a file whose path
    /// is the row's value and whose content is uploaded (multipart POST only).
    /// </summary>
    public enum HttpRequestParameterType
    {
        POST_FIELD,
        FILE_TO_POST
    }
}
