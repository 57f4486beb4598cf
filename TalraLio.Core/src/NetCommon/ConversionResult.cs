namespace TalraLio.NetCommon
{
    /// <summary>
    /// The result of a conversion call.
    /// </summary>
    public enum ConversionResult
    {
        /// <summary>
        /// Returned if requested file does not exist.
        /// </summary>
        FileNotFound,
        /// <summary>
        /// Returned if requested file has a file type that cannot be converted.
        /// </summary>
        FileUnsupportedFormat,
        /// <summary>
        /// Returned if the type of the DSS to be converted to is not recognised.
        /// </summary>
        DSSConversionTypeNotRecognised,
        /// <summary>
        /// Returned if conversion to the passed format failed for reason not listed above.
        /// </summary>
        FileConversionFailure,
        /// <summary>
        /// Returned if converted as expected.
        /// </summary>
        FileConverted
    }
}
