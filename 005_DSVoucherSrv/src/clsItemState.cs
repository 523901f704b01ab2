namespace DSVoucherSrv
{
    /// <summary>
    /// Item state object that ItemState returns; no caller here uses its members.
    /// </summary>
    public interface clsItemState
    {
    }
}
