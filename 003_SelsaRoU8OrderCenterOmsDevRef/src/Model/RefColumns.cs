/*
 * Plain data shapes for reference column settings. RefColumn holds one column's caption, size,
 * visibility, editing and ordering attributes, every one typed as string even where the name
 * suggests a number or flag. RootRefColumn wraps a single RefColumn under a property named
 * controls.
 */
namespace SelsaRo.U8.OrderCenter.OmsDevRef.Model
{
    /// <summary>
    /// Its property names match the column names that RefData.addCheckColumn fills in the reference
    /// column table, so renaming one here would no longer line up with those columns.
    /// </summary>
    public class RefColumn
    {
        public string cItemName { get; set; }
        public string cCaption { get; set; }
        public string cShowCaption { get; set; }
        public string iMaxLength { get; set; }

        /// <summary>
        /// Numbers and flags are kept as text: addCheckColumn writes values such as "1", "true" and
        /// "false" into columns of these names, so readers must parse them.
        /// </summary>
        public string iFieldType { get; set; }
        public string bEnum { get; set; }
        public string bMustSelect { get; set; }
        public string bHidden { get; set; }

        public string bCanModify { get; set; }
        public string iMaxShowLen { get; set; }
        public string iColWidth { get; set; }
        public string bShowIt { get; set; }
        public string bFilter { get; set; }
        public string iTabIndex { get; set; }
        public string bIsNull { get; set; }
        public string cControlType { get; set; }
        public string iOrder { get; set; }
        public string bMain { get; set; }
        public string id { get; set; }
        public string bVmExclude { get; set; }
        public string iBillTplGroupId { get; set; }
        public string iBillId { get; set; }
        public string iBillEntityId { get; set; }
        public string iTplId { get; set; }
        public string cSubId { get; set; }
        public string iSystem { get; set; }
        public string cName { get; set; }
        public string cFieldName { get; set; }
        public string authLevel { get; set; }
    }

    public class RootRefColumn
    {
        /// <summary>
        /// Holds exactly one RefColumn, not a list, despite the plural property name.
        /// </summary>
        public RefColumn controls { get; set; }
    }
}
