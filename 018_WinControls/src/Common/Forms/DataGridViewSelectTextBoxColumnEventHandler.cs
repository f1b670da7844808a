namespace Common.Forms
{
    /// <summary>
    /// Handles the select button and the value lookup of an XPGrid2SelectTextBoxColumn.
    /// </summary>
    public delegate void DataGridViewSelectTextBoxColumnEventHandler(object sender, XPGrid2SelectEventsArguments e);
}
