/*
 * Shared base for the per-stage car stat builders. A subclass's Init loads the stage's table rows,
 * and its constructor copies per-row costs into the three arrays. It then calls SetData, which
 * sums the base row and each flagged row through Join. Last, GetNextPos chooses between the plain
 * successor and the jump successor. The cost arrays are indexed by part position, so a row's
 * position value is also its array index.
 */
using UnityEngine;

namespace Revolt3.Car
{
    public abstract class BaseStep
    {
        public int      Step        { get; protected set; }
        public int      NextID      { get; protected set; }
        public int      NextStep    { get; protected set; }
        public int      MaxStepCount{ get; protected set; }

        public int[]    MaterialType{ get; protected set; }
        public int[]    MaterialCost{ get; protected set; }
        public int[]    CoinCost    { get; protected set; }

		public int StepUpCost
		{ 
			get 
			{
				// CoinCost stays null when a subclass's Init fails, so this returns 0 instead of
				// throwing; otherwise it is row 0's coin cost.
				if( null == CoinCost || 1 > CoinCost.Length )
					return 0;

				return CoinCost[0]; 
			}
		}

		/// <summary>
		/// 소재 타입 반환
		/// </summary>
		public MyData.Data.RV3_ItemTable GetMaterialType( MyData.Data.ePartsPostion _pos )
		{
			return MyData.Data.DataManager.GetRV3_ItemTable( MaterialType[(int)_pos] );
		}

		/// <summary>
		/// 소재 개수 반환
		/// </summary>
		public int GetMaterialCost( MyData.Data.ePartsPostion _pos )
		{
			return MaterialCost[(int)_pos];
		}

		/// <summary>
		/// 강화 비용 반환
		/// </summary>
		public int GetCoinCost( MyData.Data.ePartsPostion _pos )
		{
			return CoinCost[(int)_pos];
		}

		protected int SetData( int[] _stepInfo )
		{
			// Row 0 is always added first, so the totals start from the stage's base row even when
			// no flag is set.
			Join( 0 );
			int PartsCount = 0;

			for( int i = 0; i < _stepInfo.Length; ++i )
			{
				// Flag i selects table row i + 1; flags {1,1,0,1} add rows 0, 1, 2 and 4.
				if( 1 == _stepInfo[i] )
				{
					Join( i + 1 );
					
					// The last flag is never counted, because GetNextPos reads it separately; with
					// {1,1,0,1} the count is 2.
					if( _stepInfo.Length - 1 > i )
					{
						PartsCount++;
					}
                }
            }

			return PartsCount;
		}

		protected abstract bool Init( int _stepLv );
		protected abstract void Join( int _index );

		protected MyData.Data.ePartsPostion GetNextPos( int _nowPartsCount, int[] _step )
		{
			// Jump only when the counted parts reach MaxStepCount and the last flag is set; a
			// count of 2 with MaxStepCount 3 stays on Base.
			if( _nowPartsCount >= MaxStepCount && 1 == _step[_step.Length - 1] )
			{
				return MyData.Data.ePartsPostion.JumpParts;
			}
			return MyData.Data.ePartsPostion.Base;
		}
	}
}
