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

    /// <summary>
    /// 断面形状
    /// </summary>
    public enum Column
    {
        // Mix柱の場合は基礎サイズを決める指標とし
        // 短期応力計算 SC/CR/Hx/Hyに分けて
        // 終局計算は SC/CR の組み合わせで行われる
        /// <summary>角断面</summary>
        Sq,
        /// <summary>円断面</summary>
        Cr,
        /// <summary>H形断面X-X</summary>
        Hx,
        /// <summary>H形断面Y-Y</summary>
        Hy
    }

    /// <summary>
    /// 処理構造
    /// Numbered Route1 = 0, Route12 = 1, Route2 = 2 and Route3 = 3, so the integer order is not the
    /// order the names might suggest.
    /// </summary>
    public enum Design
    {
        /// <summary>ルート1-1</summary>
        Route1,
        /// <summary>ルート1-2</summary>
        Route12,
        /// <summary>ルート2</summary>
        Route2,
        /// <summary>ルート3</summary>
        Route3,
        /// <summary>ルート1-1（標準）</summary>
        DsgStandard = Route1
    }

    public enum LoadCase
    {
        L,
        S,
        U,
        C
    }

    /// <summary>
    /// 荷重の種類(Short or Wind or Snow)
    /// 複数選択可能
    /// Long Or Short or Wind or Snow
    /// Bit flags that combine with |, e.g. Eearth | Snow = 5; there is no zero member, so an empty
    /// combination has no name.
    /// </summary>
    [Flags]
    public enum ShortLoad
    {
        /// <summary>地震時</summary>
        Eearth = 1,
        /// <summary>暴風時</summary>
        Wind = 2,
        /// <summary>積雪時</summary>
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
        MinusY = 8,
        /// <summary>全方向（None を含む全ビット）</summary>
        All = None | PlusX | PlusY | MinusX | MinusY
    }

    /// <summary>
    /// 積雪区分
    /// </summary>
    public enum Snow
    {
        ///<summary>一般</summary>
        Normal,
        ///<summary>多雪区域</summary>
        Large,
        ///<summary>一般（少雪）</summary>
        Small = Normal,
        ///<summary>一般（中雪）</summary>
        Medium = Normal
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
        MortarRange,
        IsCsvImportError,
        NotFoundTelriLixData,
        Column
    }
}
