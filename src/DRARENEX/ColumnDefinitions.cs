using Fennoro.Log.Data;
using System.Linq;

namespace DRARENEX
{
    /// <summary>
    /// The definition of a base column: its type, name and units.
    /// </summary>
    public class JLKKNFDAKKPHDIIMBFPIGBPAPPJFGDLKMLMI
    {
        public ColumnType GJCDLIFHKPFIOCBECNHAEEACJOKLAGMDODEO { get; set; }

        public string HLOOJPAIIPJCLGOHNLKBDJBGFPKNFOFBDDNP { get; set; }

        public CCDMAEMPNDBBJOMJOOKKCBKPLMOMALNCHFIB[] Units { get; set; }

        public CCDMAEMPNDBBJOMJOOKKCBKPLMOMALNCHFIB OICJBGPEBNAAIKEMNEFLKGPDGGKJGPBNGHAD { get; set; }

        /// <summary>
        /// True unless the catalogue sets it to false.
        /// </summary>
        public bool GNBKFNGIANPGFKIEAIMDPKHJCFPIOLHOMMBJ { get; set; } = true;

        /// <summary>
        /// Sets the single unit by its label. No precision is given, so it has none (-1: no rounding).
        /// </summary>
        public void EJJDJGLPFGCNKEPAIKADPNBEELFNCDBGJOHH(string label)
        {
            OICJBGPEBNAAIKEMNEFLKGPDGGKJGPBNGHAD = new CCDMAEMPNDBBJOMJOOKKCBKPLMOMALNCHFIB { LNPIADFKIEACBEMPMJNIBFBGDAFJNLPOAGFN = label, ALEKAAMGKMEMDHMEGDKBCFKCKMJFHNKLNMMH = -1 };
        }

        /// <summary>
        /// Sets the selectable units by their labels, in order, each with no precision (-1).
        /// </summary>
        public void LINALAIHPOJKPHPOPOOIIJFHPFIOOKKPLDKO(string[] labels)
        {
            Units = labels.Select(label => new CCDMAEMPNDBBJOMJOOKKCBKPLMOMALNCHFIB { LNPIADFKIEACBEMPMJNIBFBGDAFJNLPOAGFN = label, ALEKAAMGKMEMDHMEGDKBCFKCKMJFHNKLNMMH = -1 }).ToArray();
        }
    }

    /// <summary>
    /// A unit entry of a column: its label, its precision (decimals) and an extra value passed through.
    /// </summary>
    public class CCDMAEMPNDBBJOMJOOKKCBKPLMOMALNCHFIB
    {
        public string LNPIADFKIEACBEMPMJNIBFBGDAFJNLPOAGFN { get; set; }

        public int ALEKAAMGKMEMDHMEGDKBCFKCKMJFHNKLNMMH { get; set; }

        public double JIDACBCCHNJBCOIHAJPMGOHDDHIBKPLJKLIL { get; set; }

        public int Precision
        {
            get { return ALEKAAMGKMEMDHMEGDKBCFKCKMJFHNKLNMMH; }
        }
    }

    /// <summary>
    /// The definition of a derived column: its type and name, its parent column and the relation.
    /// </summary>
    public class KBALDPOPJNMFCMADGBOCLGFEHFFKAFDDAJKO
    {
        public KBALDPOPJNMFCMADGBOCLGFEHFFKAFDDAJKO(ColumnType type, string name, ColumnType parent, ColumnTypeRel rel)
        {
            GGFBDGILBNGBHJLNAJJILFAGIIMMBDALAFBM = type;
            HLOOJPAIIPJCLGOHNLKBDJBGFPKNFOFBDDNP = name;
            GLEPOAICPLCIPAGINCOEHPEBDEAOMJEBBNFG = parent;
            CNAGOHDDLFOOLOBCEGPHDANGFKEKDNHKFBII = rel;
        }

        public ColumnType GGFBDGILBNGBHJLNAJJILFAGIIMMBDALAFBM { get; }

        public string HLOOJPAIIPJCLGOHNLKBDJBGFPKNFOFBDDNP { get; }

        public ColumnType GLEPOAICPLCIPAGINCOEHPEBDEAOMJEBBNFG { get; }

        public ColumnTypeRel CNAGOHDDLFOOLOBCEGPHDANGFKEKDNHKFBII { get; }
    }
}
