/*
 * Gives query code the Feekback table's columns as NBearLite QueryColumn objects, with IDColumn
 * standing for FD_ID. The parameterless constructor, used by M_Feekback.Table, keeps the table
 * name as alias, so the properties hand out static columns such as "Feekback.FD_Subject". An
 * instance made by Alias instead builds new columns on each access, prefixed with the alias.
 */
using System;
using System.Data;
using NBearLite;
using DataAccess;

namespace __UIDevBll {
public class Feekback_Columns : IQueryTable {
	
	#region Constants
	private const string ___TABLE_NAME="Feekback";
	#endregion
	
	private string ___aliasName;
	
	/// <summary>
	/// Columns shared by all unaliased instances, each qualified by the table name.
	/// </summary>
	private static QueryColumn _FD_ID=new QueryColumn("Feekback.FD_ID", DbType.Int32);
	private static QueryColumn _FD_Subject=new QueryColumn("Feekback.FD_Subject", DbType.String);
	private static QueryColumn _FD_Content=new QueryColumn("Feekback.FD_Content", DbType.String);
	private static QueryColumn _C_ID=new QueryColumn("Feekback.C_ID", DbType.Int32);
	private static QueryColumn _FD_Date=new QueryColumn("Feekback.FD_Date", DbType.DateTime);
	private static QueryColumn _FD_UpdateTime=new QueryColumn("Feekback.FD_UpdateTime", DbType.DateTime);
	
	public Feekback_Columns(string aliasName)
	{
		this.___aliasName=aliasName;
	}
	
	public Feekback_Columns()
	{
		this.___aliasName=___TABLE_NAME;
	}
								      public QueryColumn IDColumn{
		get{
			return FD_ID;
		}
	}
					      public QueryColumn FD_ID{
		get{
		if (___aliasName==___TABLE_NAME){
			return _FD_ID;
		}
		else {
			return new QueryColumn(___aliasName + ".FD_ID", DbType.Int32);
		}
		                        }
	}
				      public QueryColumn FD_Subject{
		get{
		if (___aliasName==___TABLE_NAME){
			return _FD_Subject;
		}
		else {
			return new QueryColumn(___aliasName + ".FD_Subject", DbType.String);
		}
		                        }
	}
				      public QueryColumn FD_Content{
		get{
		if (___aliasName==___TABLE_NAME){
			return _FD_Content;
		}
		else {
			return new QueryColumn(___aliasName + ".FD_Content", DbType.String);
		}
		                        }
	}
				      public QueryColumn C_ID{
		get{
		// Example: under alias "f", C_ID yields a new "f.C_ID" column typed Int32. The default
		// instance returns _C_ID, the column that BRFeedback's joins match with the customer
		// table.
		if (___aliasName==___TABLE_NAME){
			return _C_ID;
		}
		else {
			return new QueryColumn(___aliasName + ".C_ID", DbType.Int32);
		}
		                        }
	}
				      public QueryColumn FD_Date{
		get{
		if (___aliasName==___TABLE_NAME){
			return _FD_Date;
		}
		else {
			return new QueryColumn(___aliasName + ".FD_Date", DbType.DateTime);
		}
		                        }
	}
				      public QueryColumn FD_UpdateTime{
		get{
		if (___aliasName==___TABLE_NAME){
			return _FD_UpdateTime;
		}
		else {
			return new QueryColumn(___aliasName + ".FD_UpdateTime", DbType.DateTime);
		}
		                        }
	}
	
	/// <summary>
	/// Always "Feekback", even for an aliased instance.
	/// </summary>
	public string GetTableName()
	{
		return ___TABLE_NAME;
	}
	
	/// <summary>
	/// Builds a separate instance; the one used as M_Feekback.Table keeps its table-name alias.
	/// </summary>
	public Feekback_Columns Alias(string aliasName)
	{
		return new Feekback_Columns(aliasName);
	}

}
	
}
