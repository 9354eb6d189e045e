/*
 * Maps each row of the dbo.InvColours table to an object for LINQ to SQL and reports edits through
 * the two change-notification interfaces. Every setter follows one sequence: compare with the
 * stored value, run the partial Changing hook, raise PropertyChanging, store, raise
 * PropertyChanged, then run the partial Changed hook. PropertyChanging is raised before the store
 * so that a DataContext tracking this object can copy the old values before they are overwritten.
 */
namespace EldaRia {
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.InvColours")]
	public partial class InvColour : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One shared instance with an empty property name serves every PropertyChanging event, so
		/// no arguments object is built per edit; listeners learn only that the object is about to
		/// change, not which property.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _ID;
		
		private string _Colour;
		
		private string _ColourDesc;
		
    #region Extensibility Method Definitions
    /// <summary>
    /// These hooks have no body here, and calls to them have no effect unless another part of this
    /// partial class implements them; a Changing hook receives the new value while the old one is
    /// still stored.
    /// </summary>
    partial void OnCreated();
    partial void OnIDChanging(int value);
    partial void OnIDChanged();
    partial void OnColourChanging(string value);
    partial void OnColourChanged();
    partial void OnColourDescChanging(string value);
    partial void OnColourDescChanged();
    #endregion
		
		public InvColour()
		{
			OnCreated();
		}
		
		/// <summary>
		/// The database assigns this identity value on insert, and AutoSync.OnInsert reads it back
		/// afterwards, so a new object holds 0 until it has been submitted.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int ID
		{
			get
			{
				return this._ID;
			}
			set
			{
				if ((this._ID != value))
				{
					this.OnIDChanging(value);
					this.SendPropertyChanging();
					this._ID = value;
					this.SendPropertyChanged("ID");
					this.OnIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Colour", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string Colour
		{
			get
			{
				return this._Colour;
			}
			set
			{
				if ((this._Colour != value))
				{
					this.OnColourChanging(value);
					this.SendPropertyChanging();
					this._Colour = value;
					this.SendPropertyChanged("Colour");
					this.OnColourChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ColourDesc", DbType="NVarChar(MAX) NOT NULL", CanBeNull=false)]
		public string ColourDesc
		{
			get
			{
				return this._ColourDesc;
			}
			set
			{
				if ((this._ColourDesc != value))
				{
					this.OnColourDescChanging(value);
					this.SendPropertyChanging();
					this._ColourDesc = value;
					this.SendPropertyChanged("ColourDesc");
					this.OnColourDescChanged();
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
