/*
 * Maps a row of dbo.MSPSections for LINQ to SQL, with the same compare, notify-changing, assign,
 * notify-changed path in each setter as the other mapped classes here.
 */
using System;
using System.ComponentModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace EldaRia
{
	/// <summary>
	/// No association attributes are declared, so the SectionID carried by MSPSectionBrand and
	/// MSPSectionGroup is not linked to this table through navigation properties. Any join has to
	/// be written in the query.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.MSPSections")]
	public class MSPSection : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _SectionID;

		private string _DivCode;

		private string _SectionName;

		private System.Nullable<int> _Sequence;

		public MSPSection()
		{
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SectionID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int SectionID
		{
			get
			{
				return this._SectionID;
			}
			set
			{
				if ((this._SectionID != value))
				{
					this.SendPropertyChanging();
					this._SectionID = value;
					this.SendPropertyChanged("SectionID");
				}
			}
		}

		/// <summary>
		/// DivCode and SectionName here allow 100 characters, while the same-named columns in
		/// MSPReport allow 255. A report value longer than 100 characters will not fit this table.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DivCode", DbType="NVarChar(100)")]
		public string DivCode
		{
			get
			{
				return this._DivCode;
			}
			set
			{
				if ((this._DivCode != value))
				{
					this.SendPropertyChanging();
					this._DivCode = value;
					this.SendPropertyChanged("DivCode");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SectionName", DbType="NVarChar(100)")]
		public string SectionName
		{
			get
			{
				return this._SectionName;
			}
			set
			{
				if ((this._SectionName != value))
				{
					this.SendPropertyChanging();
					this._SectionName = value;
					this.SendPropertyChanged("SectionName");
				}
			}
		}

		/// <summary>
		/// Nullable, so an unset Sequence stays null rather than 0, and any ordering by it has to
		/// decide where nulls go.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Sequence", DbType="Int")]
		public System.Nullable<int> Sequence
		{
			get
			{
				return this._Sequence;
			}
			set
			{
				if ((this._Sequence != value))
				{
					this.SendPropertyChanging();
					this._Sequence = value;
					this.SendPropertyChanged("Sequence");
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

		protected virtual void SendPropertyChanged(string propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
