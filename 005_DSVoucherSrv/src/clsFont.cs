namespace DSVoucherSrv
{
    /// <summary>
    /// Coclass interface of clsFontClass, whose members are those of _clsFont.
    /// </summary>
    public interface clsFont : _clsFont
    {
    }
}
