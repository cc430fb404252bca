using System;

namespace MyData.Data
{
	/// <summary>
	/// One row of a table. SetData fills it from the query's current row, then reads its keys
	/// from the first columns as the types the filled row reports.
	/// </summary>
	public abstract class AData
	{
		public object Key1 { get; private set; }
		public object Key { get; protected set; }

		public abstract Type GetKey1Type();
		protected abstract void OnSetData( SQLiteQuery _query );

		public virtual void SetData( SQLiteQuery _query )
		{
			OnSetData( _query );
			Key1 = ReadKey( _query, 0, GetKey1Type() );
			Key = Key1;
		}

		protected static object ReadKey( SQLiteQuery _query, int _column, Type _type )
		{
			string name = _query.Names[_column];
			if( typeof(string) == _type )
			{
				return _query.GetString( name );
			}
			int value = _query.GetInteger( name );
			return _type.IsEnum ? Enum.ToObject( _type, value ) : value;
		}
	}

	public abstract class ASingleKeyData : AData
	{
	}

	/// <summary>
	/// A row keyed by its first two columns; Key holds the pair.
	/// </summary>
	public abstract class ADoubleKeyData : AData
	{
		public abstract Type GetKey2Type();

		public override void SetData( SQLiteQuery _query )
		{
			base.SetData( _query );
			Key = (Key1, ReadKey( _query, 1, GetKey2Type() ));
		}
	}
}
