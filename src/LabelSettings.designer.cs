namespace EldaRia
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.Parameters")]
	public class LabelSettings : INotifyPropertyChanging, INotifyPropertyChanged
	{
		private int _ID;
		
		private System.Data.Linq.Binary _LogoLabels;
		
		private string _Label1Name;
		
		private int _Label1Height;
		
		private int _Label1Width;

        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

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
					this.SendPropertyChanging();
					this._ID = value;
					this.SendPropertyChanged("ID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LogoLabels", DbType="Image", CanBeNull=true, UpdateCheck=UpdateCheck.Never)]
		public System.Data.Linq.Binary LogoLabels
		{
			get
			{
				return this._LogoLabels;
			}
			set
			{
				if ((this._LogoLabels != value))
				{
					this.SendPropertyChanging();
					this._LogoLabels = value;
					this.SendPropertyChanged("LogoLabels");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Label1Name", DbType="NVarChar(50)")]
		public string Label1Name
		{
			get
			{
				return this._Label1Name;
			}
			set
			{
				if ((this._Label1Name != value))
				{
					this.SendPropertyChanging();
					this._Label1Name = value;
					this.SendPropertyChanged("Label1Name");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Label1Height", DbType="Int NOT NULL")]
		public int Label1Height
		{
			get
			{
				return this._Label1Height;
			}
			set
			{
				if ((this._Label1Height != value))
				{
					this.SendPropertyChanging();
					this._Label1Height = value;
					this.SendPropertyChanged("Label1Height");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Label1Width", DbType="Int NOT NULL")]
		public int Label1Width
		{
			get
			{
				return this._Label1Width;
			}
			set
			{
				if ((this._Label1Width != value))
				{
					this.SendPropertyChanging();
					this._Label1Width = value;
					this.SendPropertyChanged("Label1Width");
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
