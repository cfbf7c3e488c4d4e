/*
 * A typed DataSet that holds one table, "booksheft", with a string column SheftName and an
 * auto-incrementing int primary key 编号. A new set builds that table in InitClass. Deserialization
 * and XML reads rebuild it from a schema and merge the data in. InitVars then re-reads the cached
 * table and column fields by name. The typed row properties read those cached fields, so any path
 * that replaces tables must finish with InitVars. booksheftDataTable re-raises the base row change
 * and delete notifications as typed events carrying the booksheftRow and its DataRowAction.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using System.Xml;
using System.Xml.Schema;

namespace 个人图书管理
{
    [Serializable]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [ToolboxItem(true)]
    public class DataSet2 : DataSet
    {
        /// <summary>
        /// Signature shared by the four typed row events on booksheftDataTable, which receive the
        /// table as sender.
        /// </summary>
        public delegate void booksheftRowChangeEventHandler(object sender, booksheftRowChangeEvent e);

        /// <summary>
        /// Cached typed table, reset by InitVars; it is null if no table named booksheft is
        /// present, for example after that table has been removed.
        /// </summary>
        private booksheftDataTable tablebooksheft;

        public DataSet2()
        {
            // The table is added before the handler is hooked, and SchemaChanged ignores additions
            // anyway.
            InitClass();
            // One handler serves both Tables and Relations, so removing a table or a relation
            // re-runs InitVars.
            CollectionChangeEventHandler handler = new CollectionChangeEventHandler(SchemaChanged);
            base.Tables.CollectionChanged += handler;
            base.Relations.CollectionChanged += handler;
        }

        /// <summary>
        /// Deserialization constructor. If the stream holds an "XmlSchema" string, the set and its
        /// table are rebuilt from that schema; otherwise the default schema from InitClass is used.
        /// Either way, GetSerializationData then loads the row data.
        /// </summary>
        protected DataSet2(SerializationInfo info, StreamingContext context)
        {
            string schemaXml = (string)info.GetValue("XmlSchema", typeof(string));
            if (schemaXml != null)
            {
                DataSet dataSet = new DataSet();
                XmlTextReader schemaReader = new XmlTextReader(new StringReader(schemaXml));
                // DTDs in the schema string are refused rather than processed.
                schemaReader.DtdProcessing = DtdProcessing.Prohibit;
                dataSet.ReadXmlSchema(schemaReader);
                // Only a table named exactly booksheft becomes the typed class; the copy
                // constructor gives it settings but no columns.
                if (dataSet.Tables["booksheft"] != null)
                {
                    base.Tables.Add(new booksheftDataTable(dataSet.Tables["booksheft"]));
                }
                // Set-level settings are copied before the merge so the merged tables fall under
                // the same locale, case rule and constraint setting.
                base.DataSetName = dataSet.DataSetName;
                base.Prefix = dataSet.Prefix;
                base.Namespace = dataSet.Namespace;
                base.Locale = dataSet.Locale;
                base.CaseSensitive = dataSet.CaseSensitive;
                base.EnforceConstraints = dataSet.EnforceConstraints;
                // Merge with MissingSchemaAction.Add supplies the typed table's columns and adds
                // any other tables from the schema, so the typed table has SheftName and 编号 only
                // after this call.
                base.Merge(dataSet, false, MissingSchemaAction.Add);
                // Binds tablebooksheft and its column fields to the objects the merge just
                // produced.
                this.InitVars();
            }
            else
            {
                this.InitClass();
            }
            // Reads the serialized rows into the tables now present.
            base.GetSerializationData(info, context);
            CollectionChangeEventHandler handler = new CollectionChangeEventHandler(this.SchemaChanged);
            base.Tables.CollectionChanged += handler;
            base.Relations.CollectionChanged += handler;
        }

        /// <summary>
        /// Returns the cached field, so it can be null when the booksheft table is absent.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content), Browsable(false)]
        public booksheftDataTable booksheft
        {
            get
            {
                return this.tablebooksheft;
            }
        }

        /// <summary>
        /// base.Clone copies the schema into a new DataSet2; InitVars points the clone's cached
        /// field at the clone's own table.
        /// </summary>
        public override DataSet Clone()
        {
            DataSet2 cln = (DataSet2)base.Clone();
            cln.InitVars();
            return cln;
        }

        /// <summary>
        /// Tables and Relations are not persisted as property content; the schema describes them.
        /// </summary>
        protected override bool ShouldSerializeTables()
        {
            return false;
        }

        protected override bool ShouldSerializeRelations()
        {
            return false;
        }

        /// <summary>
        /// Same rebuild as the deserialization constructor, but from XML that carries both schema
        /// and data.
        /// </summary>
        protected override void ReadXmlSerializable(XmlReader reader)
        {
            // Reset empties the set first; otherwise adding a second table named booksheft would
            // clash with the existing one.
            this.Reset();
            DataSet ds = new DataSet();
            ds.ReadXml(reader);
            if (ds.Tables["booksheft"] != null)
            {
                base.Tables.Add(new booksheftDataTable(ds.Tables["booksheft"]));
            }
            base.DataSetName = ds.DataSetName;
            base.Prefix = ds.Prefix;
            base.Namespace = ds.Namespace;
            base.Locale = ds.Locale;
            base.CaseSensitive = ds.CaseSensitive;
            base.EnforceConstraints = ds.EnforceConstraints;
            base.Merge(ds, false, MissingSchemaAction.Add);
            this.InitVars();
        }

        /// <summary>
        /// Writes the schema to memory and parses it back as an XmlSchema object.
        /// </summary>
        protected override XmlSchema GetSchemaSerializable()
        {
            MemoryStream stream = new MemoryStream();
            this.WriteXmlSchema(new XmlTextWriter(stream, null));
            // The stream must be rewound, or the reader starts at the end and finds no schema.
            stream.Position = 0L;
            return XmlSchema.Read(new XmlTextReader(stream), null);
        }

        /// <summary>
        /// If Tables holds a booksheft table that is not a booksheftDataTable, the cast throws. If
        /// the table is missing, the field becomes null and the column fields are left untouched.
        /// </summary>
        internal void InitVars()
        {
            this.tablebooksheft = (booksheftDataTable)base.Tables["booksheft"];
            if (this.tablebooksheft != null)
            {
                this.tablebooksheft.InitVars();
            }
        }

        /// <summary>
        /// Default schema for a new set: zh-CN locale, case-insensitive comparisons and enforced
        /// constraints, with the typed table as its only table.
        /// </summary>
        private void InitClass()
        {
            base.DataSetName = "DataSet2";
            base.Prefix = "";
            base.Namespace = "http://www.tempuri.org/DataSet2.xsd";
            base.Locale = new System.Globalization.CultureInfo("zh-CN");
            base.CaseSensitive = false;
            base.EnforceConstraints = true;
            this.tablebooksheft = new booksheftDataTable();
            base.Tables.Add(this.tablebooksheft);
        }

        /// <summary>
        /// Keeps the booksheft property out of designer serialization, like the Tables override
        /// above.
        /// </summary>
        private bool ShouldSerializebooksheft()
        {
            return false;
        }

        /// <summary>
        /// Only removals matter: after the booksheft table is removed, InitVars sets the cached
        /// field to null instead of leaving it on a detached table.
        /// </summary>
        private void SchemaChanged(object sender, CollectionChangeEventArgs e)
        {
            if (e.Action == CollectionChangeAction.Remove)
            {
                this.InitVars();
            }
        }

        /// <summary>
        /// Typed table whose enumerator yields the rows of Rows.
        /// </summary>
        [DebuggerStepThrough]
        public class booksheftDataTable : DataTable, System.Collections.IEnumerable
        {
            /// <summary>
            /// Backing delegates for the four typed events, invoked by the OnRow* overrides below.
            /// </summary>
            private booksheftRowChangeEventHandler booksheftRowChangedEvent;

            private booksheftRowChangeEventHandler booksheftRowDeletingEvent;

            private booksheftRowChangeEventHandler booksheftRowChangingEvent;

            private booksheftRowChangeEventHandler booksheftRowDeletedEvent;

            private DataColumn columnSheftName;

            private DataColumn column编号;

            public event booksheftRowChangeEventHandler booksheftRowDeleted
            {
                // Synchronized add and remove lock on the table instance, so concurrent
                // subscribers do not lose each other's handlers.
                [MethodImpl(MethodImplOptions.Synchronized)]
                add { this.booksheftRowDeletedEvent += value; }
                [MethodImpl(MethodImplOptions.Synchronized)]
                remove { this.booksheftRowDeletedEvent -= value; }
            }

            public event booksheftRowChangeEventHandler booksheftRowChanging
            {
                [MethodImpl(MethodImplOptions.Synchronized)]
                add { this.booksheftRowChangingEvent += value; }
                [MethodImpl(MethodImplOptions.Synchronized)]
                remove { this.booksheftRowChangingEvent -= value; }
            }

            public event booksheftRowChangeEventHandler booksheftRowChanged
            {
                [MethodImpl(MethodImplOptions.Synchronized)]
                add { this.booksheftRowChangedEvent += value; }
                [MethodImpl(MethodImplOptions.Synchronized)]
                remove { this.booksheftRowChangedEvent -= value; }
            }

            public event booksheftRowChangeEventHandler booksheftRowDeleting
            {
                [MethodImpl(MethodImplOptions.Synchronized)]
                add { this.booksheftRowDeletingEvent += value; }
                [MethodImpl(MethodImplOptions.Synchronized)]
                remove { this.booksheftRowDeletingEvent -= value; }
            }

            /// <summary>
            /// Builds its own columns and key; this is the constructor CreateInstance uses.
            /// </summary>
            internal booksheftDataTable() : base("booksheft")
            {
                this.InitClass();
            }

            /// <summary>
            /// Copies settings from a schema-only table that must belong to a DataSet. Case
            /// sensitivity, locale and namespace are set only where they differ from that DataSet,
            /// so matching values keep following whatever set this table joins. For example, a
            /// zh-CN table in an en-US set keeps zh-CN explicitly. Columns are not copied here.
            /// </summary>
            internal booksheftDataTable(DataTable table) : base(table.TableName)
            {
                if (table.CaseSensitive != table.DataSet.CaseSensitive)
                {
                    base.CaseSensitive = table.CaseSensitive;
                }
                // Locales are compared by their culture names.
                if (table.Locale.ToString() != table.DataSet.Locale.ToString())
                {
                    base.Locale = table.Locale;
                }
                if (table.Namespace != table.DataSet.Namespace)
                {
                    base.Namespace = table.Namespace;
                }
                base.Prefix = table.Prefix;
                base.MinimumCapacity = table.MinimumCapacity;
                base.DisplayExpression = table.DisplayExpression;
            }

            /// <summary>
            /// Rows.Count also counts rows marked Deleted whose changes have not been accepted.
            /// </summary>
            [Browsable(false)]
            public int Count
            {
                get
                {
                    return base.Rows.Count;
                }
            }

            internal DataColumn SheftNameColumn
            {
                get
                {
                    return this.columnSheftName;
                }
            }

            internal DataColumn 编号Column
            {
                get
                {
                    return this.column编号;
                }
            }

            /// <summary>
            /// The index is a position in Rows, not an 编号 value.
            /// </summary>
            public booksheftRow this[int index]
            {
                get
                {
                    return (booksheftRow)this.Rows[index];
                }
            }

            public void AddbooksheftRow(booksheftRow row)
            {
                this.Rows.Add(row);
            }

            /// <summary>
            /// ItemArray follows column order, SheftName then 编号. The null for 编号 lets
            /// AutoIncrement fill it in; with the default seed 0 and step 1, the first row gets 0
            /// and the next gets 1.
            /// </summary>
            public booksheftRow AddbooksheftRow(string SheftName)
            {
                booksheftRow rowbooksheftRow = (booksheftRow)this.NewRow();
                rowbooksheftRow.ItemArray = new object[] { SheftName, null };
                this.Rows.Add(rowbooksheftRow);
                return rowbooksheftRow;
            }

            /// <summary>
            /// Rows.Find searches the primary key set by Constraint1, and it returns null when no
            /// row has that 编号.
            /// </summary>
            public booksheftRow FindBy编号(int 编号)
            {
                return (booksheftRow)this.Rows.Find(new object[] { 编号 });
            }

            public System.Collections.IEnumerator GetEnumerator()
            {
                return this.Rows.GetEnumerator();
            }

            /// <summary>
            /// The base clone copies the columns; InitVars binds this clone's column fields to
            /// them.
            /// </summary>
            public override DataTable Clone()
            {
                booksheftDataTable cln = (booksheftDataTable)base.Clone();
                cln.InitVars();
                return cln;
            }

            /// <summary>
            /// The base Clone calls this, so the copy is a booksheftDataTable rather than a plain
            /// DataTable.
            /// </summary>
            protected override DataTable CreateInstance()
            {
                return new booksheftDataTable();
            }

            /// <summary>
            /// Column lookups are by name, so a field becomes null if its column is missing.
            /// </summary>
            internal void InitVars()
            {
                this.columnSheftName = base.Columns["SheftName"];
                this.column编号 = base.Columns["编号"];
            }

            private void InitClass()
            {
                this.columnSheftName = new DataColumn("SheftName", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnSheftName);
                this.column编号 = new DataColumn("编号", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.column编号);
                // The final true makes 编号 the primary key, which FindBy编号 depends on.
                this.Constraints.Add(new UniqueConstraint("Constraint1", new DataColumn[] { this.column编号 }, true));
                this.column编号.AutoIncrement = true;
                this.column编号.AllowDBNull = false;
                this.column编号.Unique = true;
            }

            public booksheftRow NewbooksheftRow()
            {
                return (booksheftRow)this.NewRow();
            }

            /// <summary>
            /// Makes NewRow and row loading create booksheftRow objects, so the casts in this class
            /// succeed.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new booksheftRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(booksheftRow);
            }

            /// <summary>
            /// The base handlers run first; the typed event then receives the same row, cast to
            /// booksheftRow.
            /// </summary>
            protected override void OnRowChanged(DataRowChangeEventArgs e)
            {
                base.OnRowChanged(e);
                if (this.booksheftRowChangedEvent != null)
                {
                    this.booksheftRowChangedEvent(this, new booksheftRowChangeEvent((booksheftRow)e.Row, e.Action));
                }
            }

            protected override void OnRowChanging(DataRowChangeEventArgs e)
            {
                base.OnRowChanging(e);
                if (this.booksheftRowChangingEvent != null)
                {
                    this.booksheftRowChangingEvent(this, new booksheftRowChangeEvent((booksheftRow)e.Row, e.Action));
                }
            }

            protected override void OnRowDeleted(DataRowChangeEventArgs e)
            {
                base.OnRowDeleted(e);
                if (this.booksheftRowDeletedEvent != null)
                {
                    this.booksheftRowDeletedEvent(this, new booksheftRowChangeEvent((booksheftRow)e.Row, e.Action));
                }
            }

            protected override void OnRowDeleting(DataRowChangeEventArgs e)
            {
                base.OnRowDeleting(e);
                if (this.booksheftRowDeletingEvent != null)
                {
                    this.booksheftRowDeletingEvent(this, new booksheftRowChangeEvent((booksheftRow)e.Row, e.Action));
                }
            }

            public void RemovebooksheftRow(booksheftRow row)
            {
                this.Rows.Remove(row);
            }
        }

        [DebuggerStepThrough]
        public class booksheftRow : DataRow
        {
            private booksheftDataTable tablebooksheft;

            /// <summary>
            /// Caches the owning table so the properties can reach its column fields.
            /// </summary>
            internal booksheftRow(DataRowBuilder rb) : base(rb)
            {
                this.tablebooksheft = (booksheftDataTable)this.Table;
            }

            public string SheftName
            {
                get
                {
                    try
                    {
                        // A DBNull value makes the cast throw InvalidCastException. It is
                        // rethrown as StrongTypingException, so callers should check
                        // IsSheftNameNull first.
                        return (string)this[this.tablebooksheft.SheftNameColumn];
                    }
                    catch (InvalidCastException exception)
                    {
                        throw new StrongTypingException("无法获取值，因为它是 DBNull。", exception);
                    }
                }
                set
                {
                    this[this.tablebooksheft.SheftNameColumn] = value;
                }
            }

            /// <summary>
            /// The getter casts directly without DBNull handling; AllowDBNull is false and
            /// AutoIncrement fills the value, so the column normally holds an int.
            /// </summary>
            public int 编号
            {
                get
                {
                    return (int)this[this.tablebooksheft.编号Column];
                }
                set
                {
                    this[this.tablebooksheft.编号Column] = value;
                }
            }

            /// <summary>
            /// Use this before reading SheftName to avoid the StrongTypingException.
            /// </summary>
            public bool IsSheftNameNull()
            {
                return this.IsNull(this.tablebooksheft.SheftNameColumn);
            }

            public void SetSheftNameNull()
            {
                // Assigning null to SheftName stores DBNull as well.
                this[this.tablebooksheft.SheftNameColumn] = Convert.DBNull;
            }
        }

        /// <summary>
        /// Event data for the typed row events: the row that changed and the DataRowAction reported
        /// by the base table.
        /// </summary>
        [DebuggerStepThrough]
        public class booksheftRowChangeEvent : EventArgs
        {
            private booksheftRow eventRow;

            private DataRowAction eventAction;

            public booksheftRowChangeEvent(booksheftRow row, DataRowAction action)
            {
                this.eventRow = row;
                this.eventAction = action;
            }

            public booksheftRow Row
            {
                get
                {
                    return this.eventRow;
                }
            }

            public DataRowAction Action
            {
                get
                {
                    return this.eventAction;
                }
            }
        }
    }
}
