/*
 * Defines a fixed set of named element kinds as integer-backed enum constants.
 */
using Autodesk.AutoCAD.Geometry;

namespace ObvoZa
{
    public enum DBElementType
    {
        /// <summary>
        /// With no explicit values, World is 0 and each later member is one higher, so SCTN is 14.
        /// </summary>
        World,
        Site,
        Zone,
        Equipment,
        Structure,
        Panel,
        Extrusion,
        Nxtrusion,
        Ploop,
        Loop,
        Vertex,
        Pavert,
        Revolution,
        Frmwork,
        SCTN,
    };
}
