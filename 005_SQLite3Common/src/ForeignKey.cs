/*
 * Describes a foreign-key link from a property to another table's type and column. It also sets
 * the SQLite actions to run when the referenced row is updated or deleted. AllowMultiple is true,
 * so one property can carry several links.
 */
using System;
using Utils.Common;

using StringAttribute = Utils.Common.StringAttribute;

namespace SQLite3.Common
{
    //https://www.sqlite.org/foreignkeys.html
    [AttributeUsage(AttributeTargets.Property, Inherited = true, AllowMultiple = true)]
    public class ForeignKey : Attribute
    {
        /// <summary>
        /// Each member's StringAttribute holds the SQLite clause text for that action. For example,
        /// None maps to NO ACTION and SetNull maps to SET NULL.
        /// </summary>
        public enum ActionType
        {
            [StringAttribute("NO ACTION")]
            None = 0,
            [StringAttribute("RESTRICT")]
            Restrict = 1,
            [StringAttribute("SET NULL")]
            SetNull = 2,
            [StringAttribute("SET DEFAULT")]
            SetDefault = 3,
            [StringAttribute("CASCADE")]
            Cascade = 4,
        }

        public Type RefTable { get; private set; }

        public string RefColumn { get; private set; }

        public ActionType OnDeleteAction { get; private set; }

        public ActionType OnUpdateAction { get; private set; }

        /// <summary>
        /// Both actions default to Cascade when omitted. A null refColumn is stored as null and is
        /// left for the consumer to interpret.
        /// </summary>
        public ForeignKey(Type refTable, ActionType onUpdateAction = ActionType.Cascade, ActionType onDeleteAction = ActionType.Cascade, string refColumn = null)
        {
            RefTable = refTable;
            RefColumn = refColumn;
            OnDeleteAction = onDeleteAction;
            OnUpdateAction = onUpdateAction;
        }
    }
}
