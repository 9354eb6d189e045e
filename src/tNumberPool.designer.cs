namespace EldaRia
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
    using System;
    using System.ComponentModel;
    
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.NumberPool")]
	public class tNumberPool : INotifyPropertyChanging, INotifyPropertyChanged
	{

        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private string _NUMBERTYPE;
		
		private string _Num1;
		
		private string _Num2;
		
		private string _Num3;
		
		private string _Num4;
		
		private string _Num5;
		
		private string _Num6;
		
		private string _Num7;
		
		private string _Num8;
		
		private string _Num9;
		
		private string _Num10;
		
		private string _Num11;
		
		private string _Num12;
		
		private string _Num13;
		
		private string _Num14;
		
		private string _Num15;
		
		private string _Num16;
		
		private string _Num17;
		
		private string _Num18;
		
		private string _Num19;
		
		private string _Num20;
		
		private string _Num21;
		
		private string _Num22;
		
		private string _Num23;
		
		private string _Num24;
		
		private string _Num25;
		
		private string _Num26;
		
		private string _Num27;
		
		private string _Num28;
		
		private string _Num29;
		
		private string _Num30;
		
		public tNumberPool()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NUMBERTYPE", DbType="NChar(10) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
		public string NUMBERTYPE
		{
			get
			{
				return this._NUMBERTYPE;
			}
			set
			{
				if ((this._NUMBERTYPE != value))
				{
					this.SendPropertyChanging();
					this._NUMBERTYPE = value;
					this.SendPropertyChanged("NUMBERTYPE");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Num1", DbType="NChar(20) NOT NULL", CanBeNull=false)]
		public string Num1
		{
			get
			{
				return this._Num1;
			}
			set
			{
				if ((this._Num1 != value))
				{
					this.SendPropertyChanging();
					this._Num1 = value;
					this.SendPropertyChanged("Num1");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Num2", DbType="NChar(20) NOT NULL", CanBeNull=false)]
		public string Num2
		{
			get
			{
				return this._Num2;
			}
			set
			{
				if ((this._Num2 != value))
				{
					this.SendPropertyChanging();
					this._Num2 = value;
					this.SendPropertyChanged("Num2");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Num3", DbType="NChar(20) NOT NULL", CanBeNull=false)]
		public string Num3
		{
			get
			{
				return this._Num3;
			}
			set
			{
				if ((this._Num3 != value))
				{
					this.SendPropertyChanging();
					this._Num3 = value;
					this.SendPropertyChanged("Num3");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Num4", DbType="NChar(20) NOT NULL", CanBeNull=false)]
		public string Num4
		{
			get
			{
				return this._Num4;
			}
			set
			{
				if ((this._Num4 != value))
				{
					this.SendPropertyChanging();
					this._Num4 = value;
					this.SendPropertyChanged("Num4");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Num5", DbType="NChar(20) NOT NULL", CanBeNull=false)]
		public string Num5
		{
			get
			{
				return this._Num5;
			}
			set
			{
				if ((this._Num5 != value))
				{
					this.SendPropertyChanging();
					this._Num5 = value;
					this.SendPropertyChanged("Num5");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Num6", DbType="NChar(20) NOT NULL", CanBeNull=false)]
		public string Num6
		{
			get
			{
				return this._Num6;
			}
			set
			{
				if ((this._Num6 != value))
				{
					this.SendPropertyChanging();
					this._Num6 = value;
					this.SendPropertyChanged("Num6");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Num7", DbType="NChar(20) NOT NULL", CanBeNull=false)]
		public string Num7
		{
			get
			{
				return this._Num7;
			}
			set
			{
				if ((this._Num7 != value))
				{
					this.SendPropertyChanging();
					this._Num7 = value;
					this.SendPropertyChanged("Num7");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Num8", DbType="NChar(20) NOT NULL", CanBeNull=false)]
		public string Num8
		{
			get
			{
				return this._Num8;
			}
			set
			{
				if ((this._Num8 != value))
				{
					this.SendPropertyChanging();
					this._Num8 = value;
					this.SendPropertyChanged("Num8");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Num9", DbType="NChar(20) NOT NULL", CanBeNull=false)]
		public string Num9
		{
			get
			{
				return this._Num9;
			}
			set
			{
				if ((this._Num9 != value))
				{
					this.SendPropertyChanging();
					this._Num9 = value;
					this.SendPropertyChanged("Num9");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Num10", DbType="NChar(20) NOT NULL", CanBeNull=false)]
		public string Num10
		{
			get
			{
				return this._Num10;
			}
			set
			{
				if ((this._Num10 != value))
				{
					this.SendPropertyChanging();
					this._Num10 = value;
					this.SendPropertyChanged("Num10");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Num11", DbType="NChar(20) NOT NULL", CanBeNull=false)]
		public string Num11
		{
			get
			{
				return this._Num11;
			}
			set
			{
				if ((this._Num11 != value))
				{
					this.SendPropertyChanging();
					this._Num11 = value;
					this.SendPropertyChanged("Num11");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Num12", DbType="NChar(20) NOT NULL", CanBeNull=false)]
		public string Num12
		{
			get
			{
				return this._Num12;
			}
			set
			{
				if ((this._Num12 != value))
				{
					this.SendPropertyChanging();
					this._Num12 = value;
					this.SendPropertyChanged("Num12");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Num13", DbType="NChar(20) NOT NULL", CanBeNull=false)]
		public string Num13
		{
			get
			{
				return this._Num13;
			}
			set
			{
				if ((this._Num13 != value))
				{
					this.SendPropertyChanging();
					this._Num13 = value;
					this.SendPropertyChanged("Num13");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Num14", DbType="NChar(20) NOT NULL", CanBeNull=false)]
		public string Num14
		{
			get
			{
				return this._Num14;
			}
			set
			{
				if ((this._Num14 != value))
				{
					this.SendPropertyChanging();
					this._Num14 = value;
					this.SendPropertyChanged("Num14");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Num15", DbType="NChar(20) NOT NULL", CanBeNull=false)]
		public string Num15
		{
			get
			{
				return this._Num15;
			}
			set
			{
				if ((this._Num15 != value))
				{
					this.SendPropertyChanging();
					this._Num15 = value;
					this.SendPropertyChanged("Num15");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Num16", DbType="NChar(20) NOT NULL", CanBeNull=false)]
		public string Num16
		{
			get
			{
				return this._Num16;
			}
			set
			{
				if ((this._Num16 != value))
				{
					this.SendPropertyChanging();
					this._Num16 = value;
					this.SendPropertyChanged("Num16");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Num17", DbType="NChar(20) NOT NULL", CanBeNull=false)]
		public string Num17
		{
			get
			{
				return this._Num17;
			}
			set
			{
				if ((this._Num17 != value))
				{
					this.SendPropertyChanging();
					this._Num17 = value;
					this.SendPropertyChanged("Num17");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Num18", DbType="NChar(20) NOT NULL", CanBeNull=false)]
		public string Num18
		{
			get
			{
				return this._Num18;
			}
			set
			{
				if ((this._Num18 != value))
				{
					this.SendPropertyChanging();
					this._Num18 = value;
					this.SendPropertyChanged("Num18");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Num19", DbType="NChar(20) NOT NULL", CanBeNull=false)]
		public string Num19
		{
			get
			{
				return this._Num19;
			}
			set
			{
				if ((this._Num19 != value))
				{
					this.SendPropertyChanging();
					this._Num19 = value;
					this.SendPropertyChanged("Num19");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Num20", DbType="NChar(20) NOT NULL", CanBeNull=false)]
		public string Num20
		{
			get
			{
				return this._Num20;
			}
			set
			{
				if ((this._Num20 != value))
				{
					this.SendPropertyChanging();
					this._Num20 = value;
					this.SendPropertyChanged("Num20");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Num21", DbType="NChar(20) NOT NULL", CanBeNull=false)]
		public string Num21
		{
			get
			{
				return this._Num21;
			}
			set
			{
				if ((this._Num21 != value))
				{
					this.SendPropertyChanging();
					this._Num21 = value;
					this.SendPropertyChanged("Num21");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Num22", DbType="NChar(20) NOT NULL", CanBeNull=false)]
		public string Num22
		{
			get
			{
				return this._Num22;
			}
			set
			{
				if ((this._Num22 != value))
				{
					this.SendPropertyChanging();
					this._Num22 = value;
					this.SendPropertyChanged("Num22");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Num23", DbType="NChar(20) NOT NULL", CanBeNull=false)]
		public string Num23
		{
			get
			{
				return this._Num23;
			}
			set
			{
				if ((this._Num23 != value))
				{
					this.SendPropertyChanging();
					this._Num23 = value;
					this.SendPropertyChanged("Num23");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Num24", DbType="NChar(20) NOT NULL", CanBeNull=false)]
		public string Num24
		{
			get
			{
				return this._Num24;
			}
			set
			{
				if ((this._Num24 != value))
				{
					this.SendPropertyChanging();
					this._Num24 = value;
					this.SendPropertyChanged("Num24");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Num25", DbType="NChar(20) NOT NULL", CanBeNull=false)]
		public string Num25
		{
			get
			{
				return this._Num25;
			}
			set
			{
				if ((this._Num25 != value))
				{
					this.SendPropertyChanging();
					this._Num25 = value;
					this.SendPropertyChanged("Num25");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Num26", DbType="NChar(20) NOT NULL", CanBeNull=false)]
		public string Num26
		{
			get
			{
				return this._Num26;
			}
			set
			{
				if ((this._Num26 != value))
				{
					this.SendPropertyChanging();
					this._Num26 = value;
					this.SendPropertyChanged("Num26");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Num27", DbType="NChar(20) NOT NULL", CanBeNull=false)]
		public string Num27
		{
			get
			{
				return this._Num27;
			}
			set
			{
				if ((this._Num27 != value))
				{
					this.SendPropertyChanging();
					this._Num27 = value;
					this.SendPropertyChanged("Num27");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Num28", DbType="NChar(20) NOT NULL", CanBeNull=false)]
		public string Num28
		{
			get
			{
				return this._Num28;
			}
			set
			{
				if ((this._Num28 != value))
				{
					this.SendPropertyChanging();
					this._Num28 = value;
					this.SendPropertyChanged("Num28");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Num29", DbType="NChar(20) NOT NULL", CanBeNull=false)]
		public string Num29
		{
			get
			{
				return this._Num29;
			}
			set
			{
				if ((this._Num29 != value))
				{
					this.SendPropertyChanging();
					this._Num29 = value;
					this.SendPropertyChanged("Num29");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Num30", DbType="NChar(20) NOT NULL", CanBeNull=false)]
		public string Num30
		{
			get
			{
				return this._Num30;
			}
			set
			{
				if ((this._Num30 != value))
				{
					this.SendPropertyChanging();
					this._Num30 = value;
					this.SendPropertyChanged("Num30");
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
#pragma warning restore 1591
