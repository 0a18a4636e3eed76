// Stand-in for the obfuscator's hidden string table that AutoUpdate was built with. The real table
// is not part of this repository and is not decoded: every id answers a placeholder naming it.
namespace zNiI4E5BCtDIeX2ZOu
{
    internal static class ResourceText
    {
        internal static string HoWxXgoKb(int id)
        {
            return "#" + id;
        }
    }
}
