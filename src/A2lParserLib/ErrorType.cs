namespace A2lParserLib
{
    /// <summary>
    /// Severity of a reported issue, separate from EllaNor.Objects.ErrorType.
    /// </summary>
    public enum ErrorType
    {
        Warning,
        Error,
    }
}
