using System.Collections;
using System.Windows.Forms;

namespace TORTARIO.FileSystemServiceKonfigurationsEditor
{
    /// <summary>
    /// DataGridViewRowCollection implements GetEnumerator only explicitly; the editor walks the
    /// grid's rows through this.
    /// </summary>
    static class DataGridViewExtensions
    {
        public static IEnumerator GetEnumerator(this DataGridViewRowCollection rows)
        {
            return ((IEnumerable)rows).GetEnumerator();
        }
    }
}
