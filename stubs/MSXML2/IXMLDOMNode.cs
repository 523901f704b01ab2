// Stand-in for the MSXML 6 interop (MSXML2, not served by any registry). MisaZo's table state passes an
// IXMLDOMNode through its COM declarations and calls none of its members, so only the type is named.
namespace MSXML2
{
    public interface IXMLDOMNode
    {
    }
}
