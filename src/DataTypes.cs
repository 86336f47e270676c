using System;
using System.Runtime.InteropServices;

namespace brilaRio
{
    /// <summary>
    /// A frame of the core library's frame table.
    /// </summary>
    public struct FRAMETABLE
    {
        public int Type, Left, Top, Width, Height, HzT, WzT, TSc, HzBC, WzBC, BSW, BSc, Vzst, Hist, Hzst, Wzst;
        public string Word;
        public string Cbst;
    }

    /// <summary>
    /// An item of the core library's item table. For a numeric question Value holds the
    /// question's offset and TxtItem its Rela500 ranges.
    /// </summary>
    public struct ITEMTABLE
    {
        public int No, Frame, Line, Top, Left, Wzt, Kmod, Val1, Val2, Comw, Comh;
        public string Text, Itext, Ltext;
        public int Scal, Scas, fzst, fzar;
        public bool Imga, Vala, Raba;
        public ushort Token;
        public uint Value;
        public uint DefValue;
        public uint Relation;
        public uint RelationValue;
        public int SFOD;
        public byte[] TxtItem;
        public ushort TUID;
        public ushort Node;
    }

    /// <summary>
    /// A page read from the exported setup file.
    /// </summary>
    public struct DFRAMETABLE
    {
        public ushort Node;
        public ushort TUID;
        public string Desc;
        public string HDesc;
    }

    /// <summary>
    /// A setup question read from the exported setup file. A copy: changes stick only when it is
    /// written back into the list.
    /// </summary>
    public struct DITEMTABLE
    {
        public ushort Node;
        public ushort TUID;
        public string Desc;
        public ushort Token;
        public ushort Offset;
        public ushort Width;
        public uint Value;
        public uint DefValue;
        public uint Relation;
        public uint RelationValue;
        public int SFOD;
        public byte[] TxtItem;
        public int iNeedPatch;
        public ushort pToken;
        public bool bChang;
    }

    public class TokenItem
    {
        public int iToken;
        public string Desc;
    }

    public struct MOVEINFO
    {
        public int iCtrlIdx;
        public int iFrom;
        public int iTo;

        public MOVEINFO(int ctrlIdx, int from, int to)
        {
            iCtrlIdx = ctrlIdx;
            iFrom = from;
            iTo = to;
        }
    }

    public struct LangInfo
    {
        public int langid;
        public string language;

        public LangInfo(int id, string lang)
        {
            langid = id;
            language = lang;
        }
    }

    public enum CPU_TYPE
    {
        INTEL,
        AMD
    }

    /// <summary>
    /// A combo box entry: the text shown and the setting's value.
    /// </summary>
    public class cmbItem
    {
        public string text;
        public int id;

        public cmbItem(string t, int i)
        {
            text = t;
            id = i;
        }

        public override string ToString()
        {
            return text;
        }
    }

    /// <summary>
    /// One value range of a numeric question, as the core library packs it into TxtItem.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct Rela500
    {
        public int iLocDecVal;
        public int iBaseFlag;
        public int iBase;
        public int iMin;
        public int iStep;
        public int iMax;
    }
}
