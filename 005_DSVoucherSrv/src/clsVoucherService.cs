/*
 * Joins the method interface and the event interface into one type, and names
 * clsVoucherServiceClass as its creatable class.
 */
namespace DSVoucherSrv
{
    using System;
    using System.Runtime.InteropServices;

    [CoClass(typeof(clsVoucherServiceClass)), Guid("891E81C7-5F8A-4011-B1A4-F87B3BE6E7A8")]
    public interface clsVoucherService : _clsVoucherService, __clsVoucherService_Event
    {
    }
}
