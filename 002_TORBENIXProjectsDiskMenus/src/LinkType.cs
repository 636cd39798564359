using System.ComponentModel;

namespace TORBENIX.Projects.DiskMenus
{
    /// <summary>
    /// Typ einer Verbindung
    /// </summary>
    [TypeConverter(typeof(EnumConverter))]
    public enum LinkType
    {
        /// <summary>
        /// Keine Verbindung. Der Link geht ins Leere
        /// </summary>
        Empty,
        /// <summary>
        /// Link zu einem Title
        /// </summary>
        Title,
        /// <summary>
        /// Link zu einem Menu
        /// </summary>
        Menu
    }
}
