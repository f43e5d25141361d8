namespace Dbasic.EnhancedControls {
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Dbasic;

	/// <summary>
	/// A grid over dataTable, its columns shown through TableStyles[0]. Numbers are read and
	/// written with b4p.cul, and files are kept in b4p.b4pdir.
	/// </summary>
	public class CEnhancedTable : DataGrid {
		b4p b4p;
		public DataTable dataTable;
		bool adding;
		public CEnhancedTable(b4p b4p, string name) {
			this.b4p = b4p;
			dataTable = new DataTable(name);
			DataGridTableStyle style = new DataGridTableStyle();
			style.MappingName = name;
			style.RowHeadersVisible = false;
			TableStyles.Add(style);
			CaptionVisible = false;
			DataSource = dataTable;
		}
		public string name { get { return Name; } set { Name = value; } }
		public Color propColor { get { return BackColor; } set { BackColor = value; } }
		// The grid shows TableStyles[0], so its colours are set there too.
		public new Color HeaderForeColor { get { return base.HeaderForeColor; } set { base.HeaderForeColor = TableStyles[0].HeaderForeColor = value; } }
		public new Color HeaderBackColor { get { return base.HeaderBackColor; } set { base.HeaderBackColor = TableStyles[0].HeaderBackColor = value; } }
		public new Color GridLineColor { get { return base.GridLineColor; } set { base.GridLineColor = TableStyles[0].GridLineColor = value; } }
		
		/// <summary>
		/// A change of the current cell calls the _selectionchanged handler with the column's
		/// name and the row number; the grid's own move to a row that AddRow adds, and a move to
		/// the grid's empty new-row line, do not.
		/// </summary>
		public void AddEvents() {
			CurrentCellChanged += cellChanged;
		}
		
		void cellChanged(object sender, EventArgs e) {
			if (!adding && CurrentCell.RowNumber < dataTable.Rows.Count && b4p.htSubs.Contains(name + "_selectionchanged"))
				((b4p.del2)b4p.htSubs[name + "_selectionchanged"])(TableStyles[0].GridColumnStyles[CurrentCell.ColumnNumber].MappingName, CurrentCell.RowNumber.ToString(b4p.cul));
		}
		
		public void AddCol(Type type, string name, int width, bool readOnly) {
			dataTable.Columns.Add(name, type);
			DataGridTextBoxColumn column = new DataGridTextBoxColumn();
			column.MappingName = name;
			column.HeaderText = name;
			column.Width = width;
			column.ReadOnly = readOnly;
			TableStyles[0].GridColumnStyles.Add(column);
		}
		
		/// <summary>
		/// Adds a row of text values, each turned into its column's type.
		/// </summary>
		public void AddRow(params string[] values) {
			DataRow row = dataTable.NewRow();
			for (int i = 0; i < values.Length; i++)
				row[i] = Convert.ChangeType(values[i], dataTable.Columns[i].DataType, b4p.cul);
			adding = true;
			dataTable.Rows.Add(row);
			adding = false;
		}
		
		/// <summary>
		/// The value of the cell as text when text is true, else as a number.
		/// </summary>
		public object GetCell(string column, int row, bool text) {
			object value = dataTable.DefaultView[row][column];
			if (text)
				return Convert.ToString(value, b4p.cul);
			return Convert.ToDouble(value, b4p.cul);
		}
		
		/// <summary>
		/// Adds the rows of the file to the columns there are, by position; a first line of
		/// headers is skipped. The program declares the columns first and passes createColumns
		/// false.
		/// </summary>
		public void LoadCSV(string file, char separator, bool headers, bool createColumns) {
			using (StreamReader reader = new StreamReader(Path.Combine(b4p.b4pdir, file), Encoding.UTF8)) {
				if (headers)
					reader.ReadLine();
				string line;
				while ((line = reader.ReadLine()) != null)
					AddRow(line.Split(separator));
			}
		}
		
		public void SaveCSV(string file, char separator, bool headers) {
			using (StreamWriter writer = new StreamWriter(Path.Combine(b4p.b4pdir, file), false, Encoding.UTF8)) {
				string[] values = new string[dataTable.Columns.Count];
				if (headers) {
					for (int i = 0; i < values.Length; i++)
						values[i] = dataTable.Columns[i].ColumnName;
					writer.WriteLine(String.Join(separator.ToString(), values));
				}
				foreach (DataRowView row in dataTable.DefaultView) {
					for (int i = 0; i < values.Length; i++)
						values[i] = Convert.ToString(row[i], b4p.cul);
					writer.WriteLine(String.Join(separator.ToString(), values));
				}
			}
		}
	}
}
