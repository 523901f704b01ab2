/*
 * Plain data shape for a reference entity: its id, code and name, the key, name and return fields,
 * multi-select, paging and authority settings, filter text and data grid and class settings. Every
 * value is typed as string, including the fields named like flags. RootRefEntity and Refinfo each
 * wrap one RefEntity and differ only in the letter case of that property's name.
 */
namespace SelsaRo.U8.OrderCenter.OmsDevRef.Model
{
    public class RefEntity
    {
        public string id { get; set; }
        public string code { get; set; }
        public string name { get; set; }
        public string description { get; set; }
        public string refType { get; set; }
        public string isOrgRel { get; set; }
        public string datasourceType { get; set; }
        /// <summary>
        /// Values such as bMultiSel, bPage and bAuth below are strings too, so callers must compare
        /// or parse them rather than read a bool.
        /// </summary>
        public string cBillnum { get; set; }
        public string cSub_ID { get; set; }
        public string cEntityKeyFld { get; set; }
        public string cTpltype { get; set; }
        public string cEntityNameFld { get; set; }
        public string cRetFld { get; set; }
        public string bMultiSel { get; set; }
        public string cRefFilterSql { get; set; }
        public string bAuth { get; set; }
        public string cCheckFlds { get; set; }
        public string bPage { get; set; }
        public string cDataGrid_FullName { get; set; }
        public string cDataGrid_classFk { get; set; }
        public string cDataClass_RefClsName { get; set; }
        public string bDataClass_Rule { get; set; }
        public string bDataClass_RetEndData { get; set; }
        public string cDataClass_sortField { get; set; }

        public string cFilterId { get; set; }
        public string extendField { get; set; }

    }

    public class RootRefEntity
    {
        /// <summary>
        /// Carries a single entity under refEntity, with a capital E.
        /// </summary>
        public RefEntity refEntity { get; set; }
    }

    /// <summary>
    /// Same payload as RootRefEntity, but the property is spelled refentity, all in lower case.
    /// </summary>
    public class Refinfo
    {
        public RefEntity refentity { get; set; }
    }
}
