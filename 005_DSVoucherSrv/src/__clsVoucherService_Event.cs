namespace DSVoucherSrv
{
    /// <summary>
    /// Events of the source interface __clsVoucherService; no caller here subscribes to them.
    /// </summary>
    public interface __clsVoucherService_Event
    {
    }
}
