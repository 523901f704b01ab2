namespace DSVoucherSrv
{
    /// <summary>
    /// Status that clsVoucherService___v0.VoucherStatus reports; its values come from the type library.
    /// </summary>
    public enum VoucherStatusConstants
    {
    }
}
