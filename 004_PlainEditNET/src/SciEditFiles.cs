namespace PlainEditNET
{
    public partial class SciEdit
    {
    }
}
