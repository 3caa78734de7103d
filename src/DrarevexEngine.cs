/*
 * Turns query results or plain arrays into SeriesList objects for charting. Callers set
 * ConnectionString and Query (or XmlPath) and pick a DataSourceType, then call one of the
 * GetSeriesList families. Overloads that take a DataSourceType store it in DataType first. Each
 * data-source overload runs ExcuteQuery, which dispatches to a provider-specific reader that
 * returns a DataTable. Table-based overloads then map a label column and value columns into Series
 * and SeriesItem entries, with separate builders for Gantt, stock, box-plot and vector charts,
 * while array overloads build one series without any database.
 */
using System;
using System.Data.Common;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Security;
using System.Web;
using System.Web.Mail;

namespace Drarevex
{	
	public class DrarevexEngine{
		private string _ConnectionString = null;
		private string _Query = null;
		private string _XmlPath = null;
		private string _ErrorMessage = null;
		private DataSourceType _DataType; 
		
	
	#region Contructor

		public DrarevexEngine(){
			
		}
		
		/// <summary>
		/// Only stores the string; no connection is opened until a query runs.
		/// </summary>
		public DrarevexEngine(string connectionString){
			this._ConnectionString = connectionString;
		}
		
	#endregion
	#region Method

		/// <summary>
		/// Runs Query through the SQL Server provider with a 20-second timeout. Every exception is
		/// caught and its message kept, so a failed query returns the empty table named "drarevex"
		/// instead of throwing; the connection is closed in all cases.
		/// </summary>
		private System.Data.DataTable ExcuteDataTable(){
			DataTable ret = new DataTable("drarevex");
			SqlConnection conn = new SqlConnection(this._ConnectionString);
			try{
				conn.Open();
				SqlCommand cmd = new SqlCommand(_Query,conn);
				cmd.CommandTimeout = 20;
				cmd.CommandType = CommandType.Text;
				System.Data.SqlClient.SqlDataAdapter da = new SqlDataAdapter(cmd);
				da.Fill(ret);
			}catch(System.Data.SqlClient.SqlException e){
				
				// _ErrorMessage is cleared before each query, so it only describes the latest one.
				this._ErrorMessage = e.Message;
			}catch(Exception e1){
				this._ErrorMessage = e1.Message;
			}
			finally{
				conn.Close();
			}
			return ret;
		}
		/// <summary>
		/// Same pattern as ExcuteDataTable through the Oracle client provider: errors go to
		/// ErrorMessage and the returned table may be empty.
		/// </summary>
		private System.Data.DataTable ExcuteOracleDataTable(){
			DataTable ret = new DataTable("drarevex");
			System.Data.OracleClient.OracleConnection conn = new System.Data.OracleClient.OracleConnection(this._ConnectionString);
			try{
				conn.Open();
				System.Data.OracleClient.OracleCommand cmd = new System.Data.OracleClient.OracleCommand(_Query,conn);
				cmd.CommandTimeout = 20;
				cmd.CommandType = CommandType.Text;
				System.Data.OracleClient.OracleDataAdapter da = new System.Data.OracleClient.OracleDataAdapter(cmd);
				da.Fill(ret);
			}catch(System.Data.OracleClient.OracleException e){
				this._ErrorMessage = e.Message;
			}catch(Exception e1){
				this._ErrorMessage = e1.Message;
			}
			finally{
				conn.Close();
			}
			return ret;
		}
		/// <summary>
		/// Same pattern through the ODBC provider, so this source works with whatever ODBC driver
		/// ConnectionString names.
		/// </summary>
		private System.Data.DataTable ExcuteMySqlDataTable(){
			DataTable ret = new DataTable("drarevex");
			System.Data.Odbc.OdbcConnection conn = new System.Data.Odbc.OdbcConnection(this._ConnectionString);
			try{
				conn.Open();
				System.Data.Odbc.OdbcCommand cmd = new System.Data.Odbc.OdbcCommand(_Query,conn);
				cmd.CommandTimeout = 20;
				cmd.CommandType = CommandType.Text;
				System.Data.Odbc.OdbcDataAdapter da = new System.Data.Odbc.OdbcDataAdapter(cmd);
				da.Fill(ret);
			}catch(System.Data.Odbc.OdbcException e){
				this._ErrorMessage = e.Message;
			}catch(Exception e1){
				this._ErrorMessage = e1.Message;
			}
			finally{
				conn.Close();
			}
			return ret;
		}
		/// <summary>
		/// Uses OLE DB and has no catch, unlike the SQL Server, Oracle and ODBC readers, so
		/// provider errors reach the caller and ErrorMessage stays null.
		/// </summary>
		private System.Data.DataTable ExcuteExcelDataTable(){
			DataTable ret = new DataTable("drarevex");
			System.Data.OleDb.OleDbConnection conn = new System.Data.OleDb.OleDbConnection(this._ConnectionString);
			try{
			conn.Open();
			System.Data.OleDb.OleDbCommand cmd = new System.Data.OleDb.OleDbCommand(_Query,conn);
			cmd.CommandTimeout = 20;
			cmd.CommandType = CommandType.Text;
			System.Data.OleDb.OleDbDataAdapter da = new System.Data.OleDb.OleDbDataAdapter(cmd);
			da.Fill(ret);
			}
			finally{
				conn.Close();
			}
			return ret;
		}
		/// <summary>
		/// Identical to the Excel reader: OLE DB, no catch, so errors reach the caller.
		/// </summary>
		private System.Data.DataTable ExcuteAccessDataTable(){
			DataTable ret = new DataTable("drarevex");
			System.Data.OleDb.OleDbConnection conn = new System.Data.OleDb.OleDbConnection(this._ConnectionString);
			try{
			conn.Open();
			System.Data.OleDb.OleDbCommand cmd = new System.Data.OleDb.OleDbCommand(_Query,conn);
			cmd.CommandTimeout = 20;
			cmd.CommandType = CommandType.Text;
			System.Data.OleDb.OleDbDataAdapter da = new System.Data.OleDb.OleDbDataAdapter(cmd);
			da.Fill(ret);
			}
			finally{
				conn.Close();
			}
			return ret;
		}

		/// <summary>
		/// A null or empty XmlPath returns the empty "drarevex" table. Otherwise the result is the
		/// first table the XML yields, so its name comes from the file. XML that produces no table
		/// throws at Tables[0].
		/// </summary>
		private System.Data.DataTable ExcuteXmlDataTable(){
			DataTable ret = new DataTable("drarevex");
			DataSet ds = new DataSet();
			if(!String.IsNullOrEmpty(this._XmlPath)){
				ds.ReadXml(this._XmlPath);
				ret = ds.Tables[0];
			}
			
			return ret;
		}

        /// <summary>
        /// Default and any value not listed both use the SQL Server reader.
        /// </summary>
        private System.Data.DataTable ExcuteQuery(DataSourceType dataType) {
			this._ErrorMessage = null;
			switch (dataType){
				case DataSourceType.Default:
					return this.ExcuteDataTable();
				case DataSourceType.Excel:
					return this.ExcuteExcelDataTable();
				case DataSourceType.Access:
					return this.ExcuteAccessDataTable();
				case DataSourceType.Xml:
					return this.ExcuteXmlDataTable();
				case DataSourceType.Oracle:
					return this.ExcuteOracleDataTable();
				case DataSourceType.MySql:
					return this.ExcuteMySqlDataTable();
				default:
					return this.ExcuteDataTable();
			}
		}
		
		#region Series List
		/// <summary>
		/// These four overloads query with the current DataType and pass the resulting table to the
		/// matching table-based overload.
		/// </summary>
		public SeriesList GetSeriesList(string name,params string[] values){
			return this.GetSeriesList(ExcuteQuery(this.DataType),name,values);
		}
		public SeriesList GetSeriesList(AxisDataType datatype,string name,params string[] values){
			return this.GetSeriesList(ExcuteQuery(DataType),datatype,name,values);
		}
		public SeriesList GetSeriesList(bool IsShowFigures,string name,params string[] values){
			return this.GetSeriesList(ExcuteQuery(DataType),IsShowFigures,name,values);
		}
		public SeriesList  GetSeriesList(AxisDataType datatype,bool IsShowFigures,string name,params string[] values){
			return this.GetSeriesList(ExcuteQuery(DataType),IsShowFigures,datatype,name,values);
		}
		
		/// <summary>
		/// Stores dataType in DataType before querying, so the choice persists for later calls that
		/// read DataType.
		/// </summary>
		public SeriesList GetSeriesList(DataSourceType dataType,string name,params string[] values){
			this._DataType = dataType;
			return this.GetSeriesList(name,values);
		}
		public SeriesList GetSeriesList(DataSourceType dataType,bool IsShowFigures,string name,params string[] values){
			this._DataType = dataType;
			return this.GetSeriesList(IsShowFigures,name,values);
		}

		/// <summary>
		/// Builds one Series per value column, named after that column, with one item per row in
		/// table order. A Y cell that fails double.Parse becomes NaN. Because the Y lookup is
		/// inside the try, even an unknown value column yields all-NaN items, whereas an unknown
		/// label column throws. For columns "a","b" over 3 rows, the result is 2 series of 3 items.
		/// </summary>
		public SeriesList GetSeriesList(System.Data.DataTable source,string name,params string[] values){
			SeriesList ret = new SeriesList();
			System.Data.DataTable dt = source;
			for(int j=0;j<values.Length;j++){
				Series ser = new Series();
				ser.Name = values[j];
				foreach(DataRow row in dt.Rows){//Series
					SeriesItem item = new SeriesItem();
					item.Name = row[name].ToString();
					try{
						item.YValue = double.Parse(row[values[j]].ToString());
					}catch{
						item.YValue = double.NaN;
					}
					ser.items.Add(item);
				}	
				ret.SeriesCollection.Add(ser);
			}		
			return ret;
		}

		/// <summary>
		/// Also records datatype on the X axis and fills the matching X field: Name for String,
		/// XValue for Number, XDateTimeValue for DateTime. These X parses are not guarded, so one
		/// bad label cell aborts the whole call.
		/// </summary>
		public SeriesList GetSeriesList(System.Data.DataTable source,AxisDataType datatype, string name,params string[] values){
			SeriesList ret = new SeriesList();
			ret.AxisFactor.XAxis.DataType = datatype;
			System.Data.DataTable dt = source;
			for(int j=0;j<values.Length;j++){
				Series ser = new Series();
				ser.Name = values[j];
				foreach(DataRow row in dt.Rows){//Series
					SeriesItem item = new SeriesItem();
					switch(datatype){
						case AxisDataType.String:
							item.Name = row[name].ToString();
							break;
						case AxisDataType.Number:
							item.XValue = double.Parse((row[name].ToString()));
							break;
						case AxisDataType.DateTime:
							item.XDateTimeValue = DateTime.Parse(row[name].ToString());
							break;
					}
					try{
						item.YValue = double.Parse(row[values[j]].ToString());
					}catch{
						item.YValue = double.NaN;
					}
					ser.items.Add(item);
				}	
				ret.SeriesCollection.Add(ser);
			}		
			return ret;
		}

		/// <summary>
		/// Same as the plain table overload, but sets IsShowFigureText on every item.
		/// </summary>
		public SeriesList GetSeriesList(System.Data.DataTable source,bool IsShowFigures,string name,params string[] values){
			SeriesList ret = new SeriesList();
			System.Data.DataTable dt = source;
			for(int j=0;j<values.Length;j++){
				Series ser = new Series();
				ser.Name = values[j];
				foreach(DataRow row in dt.Rows){//Series
					SeriesItem item = new SeriesItem();
					item.Name = row[name].ToString();
					try{
						item.YValue = double.Parse(row[values[j]].ToString());
					}catch{
						item.YValue = double.NaN;
					}
					item.IsShowFigureText = IsShowFigures;
					ser.items.Add(item);
				}	
				ret.SeriesCollection.Add(ser);
			}		
			return ret;
		}
		/// <summary>
		/// Combines the axis-typed and figure-text variants.
		/// </summary>
		public SeriesList GetSeriesList(System.Data.DataTable source,bool IsShowFigures,AxisDataType datatype,string name,params string[] values){
			SeriesList ret = new SeriesList();
			ret.AxisFactor.XAxis.DataType = datatype;
			System.Data.DataTable dt = source;
			for(int j=0;j<values.Length;j++){
				Series ser = new Series();
				ser.Name = values[j];
				foreach(DataRow row in dt.Rows){//Series
					SeriesItem item = new SeriesItem();
					switch(datatype){
						case AxisDataType.String:
							item.Name = row[name].ToString();
							break;
						case AxisDataType.Number:
							item.XValue = double.Parse((row[name].ToString()));
							break;
						case AxisDataType.DateTime:
							item.XDateTimeValue = DateTime.Parse(row[name].ToString());
							break;
					}
					try{
						item.YValue = double.Parse(row[values[j]].ToString());
					}catch{
						item.YValue = double.NaN;
					}
					item.IsShowFigureText = IsShowFigures;
					ser.items.Add(item);
				}	
				ret.SeriesCollection.Add(ser);
			}		
			return ret;
		}

		/// <summary>
		/// Builds a single unnamed series; unparsable entries become NaN. A null or empty array
		/// still yields one series, with no items.
		/// </summary>
		public SeriesList GetSeriesList(string[] values){
			SeriesList ret = new SeriesList();
			Series ser = new Series();
			
			if(values != null && values.Length > 0){
				for(int i=0;i<values.Length;i++){
							
					SeriesItem item = new SeriesItem();
					try{
						item.YValue = double.Parse(values[i]);
					}catch{
						item.YValue = double.NaN;
					}
					ser.items.Add(item);
				}
			}
			ret.SeriesCollection.Add(ser);
			
			return ret;
		}
		/// <summary>
		/// As above, also setting IsShowFigureText on each item.
		/// </summary>
		public SeriesList GetSeriesList(string[] values,bool IsShowFigures){
			SeriesList ret = new SeriesList();
			Series ser = new Series();
			
			if(values != null && values.Length > 0){
				for(int i=0;i<values.Length;i++){
							
					SeriesItem item = new SeriesItem();
					try{
						item.YValue = double.Parse(values[i]);
					}catch{
						item.YValue = double.NaN;
					}
					item.IsShowFigureText = IsShowFigures;
					ser.items.Add(item);
				}
			}
			ret.SeriesCollection.Add(ser);
			
			return ret;
		}

		/// <summary>
		/// values sets the item count. A names array that is shorter or null gives empty names
		/// instead of throwing: names {"x"} with values {"1","2"} gives ("x",1) and ("",2).
		/// </summary>
		public SeriesList GetSeriesList(string[] names,string[] values){
			SeriesList ret = new SeriesList();
			Series ser = new Series();
			
			if(values != null && values.Length > 0){
				for(int i=0;i<values.Length;i++){
							
					SeriesItem item = new SeriesItem();
					try{
						item.Name = names[i].ToString();
					}catch{
						item.Name = "";
					}
					try{
						item.YValue = double.Parse(values[i]);
					}catch{
						item.YValue = double.NaN;
					}
					
					ser.items.Add(item);
				}
			}
			ret.SeriesCollection.Add(ser);
			
			return ret;
		}
		/// <summary>
		/// Marks the X axis as numeric and pairs entries by index. yvalues sets the count, and a
		/// shorter or null xvalues gives X = 0 for the unmatched items.
		/// </summary>
		public SeriesList GetSeriesList(double[] xvalues,double[] yvalues){
			SeriesList ret = new SeriesList();
			ret.AxisFactor.XAxis.DataType = AxisDataType.Number;
			Series ser = new Series();
			
			if(yvalues != null && yvalues.Length > 0){
				for(int i=0;i<yvalues.Length;i++){
							
					SeriesItem item = new SeriesItem();
					try{
						item.XValue = xvalues[i] ;
					}catch{
						item.XValue = 0;
					}
					try{
						item.YValue = yvalues[i];
					}catch{
						item.YValue = double.NaN;
					}
					
					ser.items.Add(item);
				}
			}
			ret.SeriesCollection.Add(ser);
			
			return ret;
		}
		/// <summary>
		/// Same as the names/values overload, with IsShowFigureText set on each item.
		/// </summary>
		public SeriesList GetSeriesList(string[] names,string[] values,bool IsShowFigures){
			SeriesList ret = new SeriesList();
			Series ser = new Series();
			
			if(values != null && values.Length > 0){
				for(int i=0;i<values.Length;i++){
							
					SeriesItem item = new SeriesItem();
					try{
						item.Name = names[i].ToString();
					}catch{
						item.Name = "";
					}
					try{
						item.YValue = double.Parse(values[i]);
					}catch{
						item.YValue = double.NaN;
					}
					item.IsShowFigureText = IsShowFigures;
					ser.items.Add(item);
				}
			}
			ret.SeriesCollection.Add(ser);
			
			return ret;
		}
		#endregion
		#region Gantt
		
		/// <summary>
		/// Queries with the current DataType and builds a Gantt list from the result.
		/// </summary>
		public SeriesList GetSeriesListOfGantt(AxisDataType dataFormat, string name, params string[] values)
		{
			return this.GetSeriesListOfGantt(ExcuteQuery(DataType),dataFormat,name,values);
		}
		public SeriesList GetSeriesListOfGantt(DataSourceType dataType, AxisDataType dataFormat, string name, params string[] values)
		{
			this._DataType = dataType;
			return this.GetSeriesListOfGantt(ExcuteQuery(DataType),dataFormat,name,values);
		}
		/// <summary>
		/// values is read in pairs: values[j] is the start column and values[j+1] the end column,
		/// and each pair becomes one series named after its start column. With
		/// {"s1","e1","s2","e2"} the result has two series; an odd count throws on the last pair.
		/// Number cells are parsed unguarded, while a DateTime pair that fails sets both start and
		/// end to DateTime.MinValue. Any other dataFormat sets no Y field.
		/// </summary>
		public SeriesList GetSeriesListOfGantt(System.Data.DataTable source, AxisDataType dataFormat, string name, params string[] values)
		{
			SeriesList ret = new SeriesList();
			ret.AxisFactor.YAxis.DataType = dataFormat;
			DataTable dt = source;

			for (int j = 0; j < values.Length; j = j + 2)
			{
				Series ser = new Series();
				ser.Name = values[j];

				foreach (DataRow row in dt.Rows)
				{//Series
					SeriesItem item = new SeriesItem();
					item.Name = row[name].ToString();
					switch (dataFormat)
					{
						case AxisDataType.Number:
							item.YStartValue = double.Parse(row[values[j]].ToString());
							item.YValue = double.Parse(row[values[j + 1]].ToString());
							break;
						case AxisDataType.DateTime:

							try
							{
								item.YStartDateTimeValue = DateTime.Parse(row[values[j]].ToString());
								item.YDateTimeValue = DateTime.Parse(row[values[j + 1]].ToString());
							}
							catch
							{
								item.YStartDateTimeValue = System.DateTime.MinValue;
								item.YDateTimeValue = System.DateTime.MinValue;
							}
							break;
					}

					ser.items.Add(item);
				}

				ret.SeriesCollection.Add(ser);
			}
			
			return ret;
		}
		/// <summary>
		/// Same pairing as above with IsShowFigureText set; Number cells here go through
		/// float.Parse before being stored.
		/// </summary>
		public SeriesList GetSeriesListOfGantt(System.Data.DataTable source,bool IsShowFigures, AxisDataType dataFormat, string name, params string[] values)
		{
			SeriesList ret = new SeriesList();
			ret.AxisFactor.YAxis.DataType = dataFormat;
			DataTable dt = source;

			for (int j = 0; j < values.Length; j = j + 2)
			{
				Series ser = new Series();
				ser.Name = values[j];
			
				foreach (DataRow row in dt.Rows)
				{//Series
					SeriesItem item = new SeriesItem();
					item.Name = row[name].ToString();
					switch (dataFormat)
					{
						case AxisDataType.Number:
							item.YStartValue = float.Parse(row[values[j]].ToString());
							item.YValue = float.Parse(row[values[j + 1]].ToString());
							break;
						case AxisDataType.DateTime:

							try
							{
								item.YStartDateTimeValue = DateTime.Parse(row[values[j]].ToString());
								item.YDateTimeValue = DateTime.Parse(row[values[j + 1]].ToString());
							}
							catch
							{
								item.YStartDateTimeValue = System.DateTime.MinValue;
								item.YDateTimeValue = System.DateTime.MinValue;
							}
							break;
					}

					item.IsShowFigureText = IsShowFigures;
					ser.items.Add(item);
				}

				ret.SeriesCollection.Add(ser);
			}
			
			return ret;
		}
		#endregion
		#region Stock

		/// <summary>
		/// Sets DataType, queries, and builds a candlestick list.
		/// </summary>
		public SeriesList GetSeriesListOfStock(DataSourceType dataType, string name, params string[] values)
		{
			this.DataType = dataType;
			return this.GetSeriesListOfStock(this.ExcuteQuery(this.DataType), name, values);
		}
		/// <summary>
		/// Like the overload above, but can switch the X axis to DateTime after building.
		/// </summary>
		public SeriesList GetSeriesListOfStock(DataSourceType dataType,bool isDateTime, string name, params string[] values)
		{
			this.DataType = dataType;
			SeriesList ret = this.GetSeriesListOfStock(this.ExcuteQuery(this.DataType), name, values);
			if (isDateTime)
			{
				ret.AxisFactor.XAxis.DataType = AxisDataType.DateTime;
			}
			return ret;
		}
		/// <summary>
		/// Always produces exactly one series, named after values[0]. Columns values[0] to
		/// values[3] fill YStartValue, YValue, LowValue and HighValue in that order, so fewer than
		/// four names throws and any extra names are ignored. These parses are unguarded.
		/// </summary>
		public SeriesList GetSeriesListOfStock(System.Data.DataTable source, string name, params string[] values)
		{
			SeriesList ret = new SeriesList();
			ret.ChartType = ChartType.CandleStick;
			DataTable dt = source;

			for (int j = 0; j < 1; j++)
			{
				Series ser = new Series();
				ser.Name = values[j];

				foreach (DataRow row in dt.Rows)
				{//Series
					SeriesItem item = new SeriesItem();
					item.Name = row[name].ToString();
					// The label is also tried as a date; a label that is not a date leaves
					// XDateTimeValue as it was and the row is still added.
					try
					{
						item.XDateTimeValue = DateTime.Parse(row[name].ToString());
					}
					catch
					{	}
					item.YStartValue = double.Parse(row[values[j]].ToString());
					item.YValue = double.Parse(row[values[j + 1]].ToString());
					item.LowValue = double.Parse(row[values[j + 2]].ToString());
					item.HighValue = double.Parse(row[values[j + 3]].ToString());

					ser.items.Add(item);
				}

				ret.SeriesCollection.Add(ser);
			}

			return ret;
		}
		/// <summary>
		/// Reuses the table builder and changes only the X axis type afterwards.
		/// </summary>
		public SeriesList GetSeriesListOfStock(System.Data.DataTable source, bool isDateTime, string name, params string[] values)
		{
			SeriesList ret = this.GetSeriesListOfStock(source, name, values);
			if (isDateTime)
			{
				ret.AxisFactor.XAxis.DataType = AxisDataType.DateTime;
			}
			return ret;
		}
		#endregion
		#region BoxPlot

		public SeriesList GetSeriesListOfBoxPlot(DataSourceType dataType, string groupName, string values)
		{
			this.DataType = dataType;
			return this.GetSeriesListOfBoxPlot(this.ExcuteQuery(this.DataType), groupName, values);
		}
		/// <summary>
		/// Returns one series holding every row; each item carries its group label and parsed
		/// value, and the rows are not grouped here. A non-numeric value cell throws.
		/// </summary>
		public SeriesList GetSeriesListOfBoxPlot(System.Data.DataTable source, string groupName, string values)
		{
			SeriesList ret = new SeriesList();
			ret.ChartType = ChartType.BoxPlot;
			DataTable dt = source;

			for (int j = 0; j < 1; j++)
			{
				Series ser = new Series();
				foreach (DataRow row in dt.Rows)
				{//Series
					SeriesItem item = new SeriesItem();
					
					item.GroupName = row[groupName].ToString();
					item.YValue = double.Parse(row[values].ToString());
					ser.items.Add(item);
				}

				ret.SeriesCollection.Add(ser);
			}

			return ret;
		}

		#endregion
		#region Vector

		public SeriesList GetSeriesListOfVector(DataSourceType dataType,string name, string forceColumn, string directionColumn, string stairColumn)
		{
			this.DataType = dataType;
			return this.GetSeriesListOfVector(this.ExcuteQuery(this.DataType),name ,forceColumn,directionColumn,stairColumn);
		}

		/// <summary>
		/// Returns one series with one item per row, holding the three parsed vector fields. YValue
		/// is stair+2, made negative when Direction exceeds 180: stair 3 with direction 200 gives
		/// -5, and with direction 90 gives 5. A direction of exactly 180 stays positive.
		/// </summary>
		public SeriesList GetSeriesListOfVector(System.Data.DataTable source, string name, string forceColumn, string directionColumn, string stairColumn){
			SeriesList ret = new SeriesList();
			ret.ChartType = ChartType.Vector;
			DataTable dt = source;

			for (int j = 0; j < 1; j++)
			{
				Series ser = new Series();
				foreach (DataRow row in dt.Rows)
				{//Series
					SeriesItem item = new SeriesItem();
					item.Name = row[name].ToString();
					item.Vector = new Vector();
					item.Vector.Direction = double.Parse(row[directionColumn].ToString());
					item.Vector.Force = double.Parse(row[forceColumn].ToString());
					item.Vector.Stair = double.Parse(row[stairColumn].ToString());
					int ymult = 1;
					if(item.Vector.Direction > 180)
					{
						ymult = -1;
					}
					item.YValue = (double.Parse(row[stairColumn].ToString())+2)*ymult;
					ser.items.Add(item);
				}

				ret.SeriesCollection.Add(ser);
			}

			return ret;
		}
		#endregion
		#endregion

		#region Custom Properties
		/// <summary>
		/// Used by the SQL Server, Oracle, ODBC and OLE DB readers; the XML reader ignores it.
		/// </summary>
		public string ConnectionString{
			get{ return this._ConnectionString;}
			set{this._ConnectionString = value;}
		}
		public string Query{
			get{ return this._Query;}
			set{this._Query = value;}
		}
		public DataSourceType DataType{
			get{ return this._DataType;}
			set{this._DataType= value;}
		}
		/// <summary>
		/// Read only when the query dispatches to the Xml source.
		/// </summary>
		public string XmlPath{
			get{ return this._XmlPath;}
			set{this._XmlPath = value;}
		}
		/// <summary>
		/// Read-only; set only by the SQL Server, Oracle and ODBC readers when they catch an
		/// exception.
		/// </summary>
		public string ErrorMessage{
			get{ return this._ErrorMessage;}
		}
		
		#endregion
	
	}

}
