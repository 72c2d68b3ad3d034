namespace ObbeVo.Utilities.XMLUtils
{

    /// <summary>
    /// A two-state outcome. Success is the first member and so also the default value.
    /// </summary>
    public enum ValidationResult
    {
        /// <summary>
        /// Read file successfully.
        /// </summary>
        Success,
        /// <summary>
        /// Can't to read current file.
        /// </summary>
        Failed
    }
    /// <summary>
    /// Has the same members as ValidationResult but is a separate type, so values convert between
    /// the two only through a cast.
    /// </summary>
    public enum ReadResult
    {
        /// <summary>
        /// Read file successfully.
        /// </summary>
        Success,
        /// <summary>
        /// Can't to read current file.
        /// </summary>
        Failed
    }
} 
