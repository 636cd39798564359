using System.Drawing;
using System.Drawing.Drawing2D;

namespace TORBENIX.Projects.DiskMenus
{
    /// <summary>
    /// Modus für die <see cref="M:Menu.Background"/>.
    /// </summary>
    public enum ImageStretchMode
    {
        /// <summary>
        /// Das Bild wird zum <see cref="M:DiskMenu.Size"/> gestrechsted.
        /// </summary>
        Stretch,
        /// <summary>
        /// Das Bild wird exakt in das Bild gefittet, d.h. das Bild wird vergrößert. Das grössere Bild wird ausgeschnitten.
        /// </summary>
        FitAll,
        /// <summary>
        /// Das Bild wird vergrößert bis das die Fülle die Breite füllt. Die Höhe kann jedoch überschritten werden, dann wird das Bild horizontal überschritten.
        /// </summary>
        FillBounds,
    }
}
