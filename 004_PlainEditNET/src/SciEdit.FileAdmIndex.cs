namespace PlainEditNET
{
    public partial class SciEdit
    {
        /// <summary>
        /// Tab image indexes for the document state: normal, read-only, changed, changed and read-only.
        /// </summary>
        public enum FileAdmIndex
        {
            DataDisk,
            DataDiskRO,
            DataDiskChanged,
            DataDiskChangedRO
        }
    }
}
