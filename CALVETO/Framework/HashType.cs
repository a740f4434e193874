/*
 * Selectable hash algorithms; none is first, so an unset HashType defaults to it.
 */
namespace CALVETO.Framework
{
    public enum HashType
    {
        none,
        md5,
        sha1,
        sha256,
        sha384,
        sha512
    }
}
