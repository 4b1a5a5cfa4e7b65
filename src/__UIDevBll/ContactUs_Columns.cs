/*
 * Describes the ContactUs table's columns as NBearLite QueryColumn objects for building queries.
 * An instance built without an alias uses the table name, and each property then returns a static
 * column such as "ContactUs.CT_Name". Any other alias makes every property build a fresh column
 * qualified by that alias. IDColumn reads through CT_ID, so it follows the alias too.
 */
using System;
using System.Data;
using NBearLite;
using DataAccess;

namespace __UIDevBll {
public class ContactUs_Columns : IQueryTable {
	
	#region Constants
	private const string ___TABLE_NAME="ContactUs";
	#endregion
	
	/// <summary>
	/// Qualifier for column names; it equals the table name unless set by Alias or the one-argument
	/// constructor.
	/// </summary>
	private string ___aliasName;
	
	private static QueryColumn _CT_ID=new QueryColumn("ContactUs.CT_ID", DbType.Int32);
	private static QueryColumn _CT_Name=new QueryColumn("ContactUs.CT_Name", DbType.String);
	private static QueryColumn _CT_Email=new QueryColumn("ContactUs.CT_Email", DbType.String);
	private static QueryColumn _CT_Suject=new QueryColumn("ContactUs.CT_Suject", DbType.String);
	private static QueryColumn _CT_Message=new QueryColumn("ContactUs.CT_Message", DbType.String);
	private static QueryColumn _CT_CreateDate=new QueryColumn("ContactUs.CT_CreateDate", DbType.DateTime);
	
	public ContactUs_Columns(string aliasName)
	{
		this.___aliasName=aliasName;
	}
	
	public ContactUs_Columns()
	{
		this.___aliasName=___TABLE_NAME;
	}
								      public QueryColumn IDColumn{
		get{
			return CT_ID;
		}
	}
					      public QueryColumn CT_ID{
		get{
		// Example: Alias("c").CT_ID yields a new "c.CT_ID" column of type Int32, while the default
		// instance returns the cached _CT_ID.
		if (___aliasName==___TABLE_NAME){
			return _CT_ID;
		}
		else {
			return new QueryColumn(___aliasName + ".CT_ID", DbType.Int32);
		}
		                        }
	}
				      public QueryColumn CT_Name{
		get{
		if (___aliasName==___TABLE_NAME){
			return _CT_Name;
		}
		else {
			return new QueryColumn(___aliasName + ".CT_Name", DbType.String);
		}
		                        }
	}
				      public QueryColumn CT_Email{
		get{
		if (___aliasName==___TABLE_NAME){
			return _CT_Email;
		}
		else {
			return new QueryColumn(___aliasName + ".CT_Email", DbType.String);
		}
		                        }
	}
				      public QueryColumn CT_Suject{
		get{
		if (___aliasName==___TABLE_NAME){
			return _CT_Suject;
		}
		else {
			return new QueryColumn(___aliasName + ".CT_Suject", DbType.String);
		}
		                        }
	}
				      public QueryColumn CT_Message{
		get{
		if (___aliasName==___TABLE_NAME){
			return _CT_Message;
		}
		else {
			return new QueryColumn(___aliasName + ".CT_Message", DbType.String);
		}
		                        }
	}
				      public QueryColumn CT_CreateDate{
		get{
		if (___aliasName==___TABLE_NAME){
			return _CT_CreateDate;
		}
		else {
			return new QueryColumn(___aliasName + ".CT_CreateDate", DbType.DateTime);
		}
		                        }
	}
	
	/// <summary>
	/// Returns "ContactUs" whatever the alias is.
	/// </summary>
	public string GetTableName()
	{
		return ___TABLE_NAME;
	}
	
	/// <summary>
	/// Returns a new instance and leaves this one unchanged.
	/// </summary>
	public ContactUs_Columns Alias(string aliasName)
	{
		return new ContactUs_Columns(aliasName);
	}

}
	
}
