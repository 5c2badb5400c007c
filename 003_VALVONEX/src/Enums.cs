/*
 * Declares the enums shared by the design code. Members without explicit values are numbered from
 * zero in declaration order, so inserting or reordering members changes every stored or indexed
 * integer that follows.
 */
namespace VALVONEX
{
    using System;

    /// <summary>
    /// Has 34 members, numbered BPLLX = 0 through BPUYR = 33.
    /// </summary>
    public enum BpCase
    {
        BPLLX,
        BPLLY,
        BPLLXS,
        BPLLYS,
        BPEXL,
        BPEXR,
        BPEYL,
        BPEYR,
        BPEXLS,
        BPEXRS,
        BPEYLS,
        BPEYRS,
        BPWXL,
        BPWXR,
        BPWYL,
        BPWYR,
        BPWXLS,
        BPWXRS,
        BPWYLS,
        BPWYRS,
        BPLSX,
        BPLSY,
        BPEXLG,
        BPEXRG,
        BPEYLG,
        BPEYRG,
        BPEXLGS,
        BPEXRGS,
        BPEYLGS,
        BPEYRGS,
        BPUXL,
        BPUXR,
        BPUYL,
        BPUYR
    }

    /// <summary>
    /// Has 42 members, numbered BRLLX = 0 through BRUYR = 41.
    /// </summary>
    public enum BrCase
    {
        BRLLX,
        BRLLY,
        BRLLXS,
        BRLLYS,
        BREXL,
        BREXR,
        BREYL,
        BREYR,
        BREXLS,
        BREXRS,
        BREYLS,
        BREYRS,
        BREXLETA,
        BREXRETA,
        BREYLETA,
        BREYRETA,
        BREXLETAS,
        BREXRETAS,
        BREYLETAS,
        BREYRETAS,
        BRWXL,
        BRWXR,
        BRWYL,
        BRWYR,
        BRWXLS,
        BRWXRS,
        BRWYLS,
        BRWYRS,
        BRLSX,
        BRLSY,
        BREXLG,
        BREXRG,
        BREYLG,
        BREYRG,
        BREXLGS,
        BREXRGS,
        BREYLGS,
        BREYRGS,
        BRUXL,
        BRUXR,
        BRUYL,
        BRUYR
    }

    public enum brace
    {
        DirX,
        DirY
    }

    public enum Column
    {
        Sq,
        Cr,
        Hx,
        Hy
    }

    /// <summary>
    /// Numbered Route1 = 0, Route12 = 1, Route2 = 2 and Route3 = 3, so the integer order is not the
    /// order the names might suggest.
    /// </summary>
    public enum Design
    {
        Route1,
        Route12,
        Route2,
        Route3
    }

    public enum LoadCase
    {
        L,
        S,
        U,
        C
    }

    /// <summary>
    /// Bit flags that combine with |, e.g. Eearth | Snow = 5; there is no zero member, so an empty
    /// combination has no name.
    /// </summary>
    [Flags]
    public enum ShortLoad
    {
        Eearth = 1,
        Wind = 2,
        Snow = 4
    }

    /// <summary>
    /// Direction bits 1, 2, 4 and 8 combine freely, e.g. PlusX | MinusY = 9. None is the separate
    /// bit 0x8000 rather than zero, so it is tested like any other flag, and a value of 0 matches
    /// no named member.
    /// </summary>
    [Flags]
    public enum SlabRC
    {
        None = 0x8000,
        PlusX = 1,
        PlusY = 4,
        MinusX = 2,
        MinusY = 8
    }

    public enum Snow
    {
        Normal,
        Large
    }

    public enum appText
    {
        NotFoundDB,
        NotSelect,
        NotRead,
        NotVersion,
        FilterXml,
        FilterCsv,
        NotFoundPDF,
        MortarRange
    }
}
