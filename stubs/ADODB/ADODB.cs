// Stand-in for Microsoft's ADO (ADODB, a COM library not served here): the members the plug-in uses.
// Connection keeps the host's OLE DB connection string; Recordset.Open runs the query through
// System.Data.SqlClient on that connection's server, database, login and password. Not part of the product.
using System;
using System.Data;
using System.Data.SqlClient;

namespace ADODB
{
	public enum ObjectStateEnum { adStateClosed = 0, adStateOpen = 1 }

	public enum CursorTypeEnum { adOpenUnspecified = -1 }

	public enum LockTypeEnum { adLockUnspecified = -1 }

	public class Connection
	{
		public string ConnectionString { get; set; } = "";
		public int State { get; private set; }
		internal SqlConnection Polaczenie;

		public void Open(string ConnectionString = "", string UserID = "", string Password = "", int Options = -1)
		{
			if (ConnectionString.Length > 0) this.ConnectionString = ConnectionString;
			var ole = new System.Data.Common.DbConnectionStringBuilder { ConnectionString = this.ConnectionString };
			var sql = new SqlConnectionStringBuilder { DataSource = Wartosc(ole, "Data Source"), InitialCatalog = Wartosc(ole, "Initial Catalog") };
			if (Wartosc(ole, "Integrated Security").Equals("SSPI", StringComparison.OrdinalIgnoreCase) || Wartosc(ole, "Trusted_Connection").Equals("Yes", StringComparison.OrdinalIgnoreCase))
				sql.IntegratedSecurity = true;
			else
			{
				sql.UserID = UserID.Length > 0 ? UserID : Wartosc(ole, "User ID");
				sql.Password = Password.Length > 0 ? Password : Wartosc(ole, "Password");
			}
			Polaczenie = new SqlConnection(sql.ConnectionString);
			Polaczenie.Open();
			State = (int)ObjectStateEnum.adStateOpen;
		}

		static string Wartosc(System.Data.Common.DbConnectionStringBuilder b, string klucz)
		{
			object v;
			return b.TryGetValue(klucz, out v) ? Convert.ToString(v) : "";
		}
	}

	public class Field
	{
		public object Value { get; internal set; }
	}

	public class Fields
	{
		internal DataTable Dane = new DataTable();
		public Field this[object Index]
		{
			get { return new Field { Value = Dane.Rows[0][Convert.ToString(Index)] }; }
		}
	}

	public class Recordset
	{
		public Fields Fields { get; } = new Fields();
		public int RecordCount { get { return Fields.Dane.Rows.Count; } }

		public void Open(object Source, object ActiveConnection, CursorTypeEnum CursorType, LockTypeEnum LockType, int Options)
		{
			using (var a = new SqlDataAdapter(Convert.ToString(Source), ((Connection)ActiveConnection).Polaczenie))
			{
				Fields.Dane = new DataTable();
				a.Fill(Fields.Dane);
			}
		}
	}
}
