/*
 * Builds one car's operation-stage stats, which are the part stage in the file's own terms. Init
 * fetches all table rows for the stage ID and zeroes every total. The constructor copies the
 * material and coin costs of each row, takes the prefab ID and sound from row 0, and counts
 * regular material-taking rows into MaxStepCount. SetData from the base class then adds the base
 * row and each flagged row through Join. The part count and the final flag select NextID or
 * JumpID, and both Step and NextStep are counted from the start stage's base row.
 */
#define _LIVE
using UnityEngine;

namespace Revolt3.Car
{
    // 부품 단계
    public class CarOperationStep : BaseStep
    {
        public float TopSpeed                   { get; private set; }
        public float FullTorqueOverAllWheel     { get; private set; }
        public float LimitSpeed                 { get; private set; }
        public float StartBoosterTorque         { get; private set; }
        public float StartBoosterTime           { get; private set; }
        public float AngularDrag                { get; private set; }
        public float MaximumSteerAngle          { get; private set; }
        public float ReverseTorque              { get; private set; }
        public float BrakeTorque                { get; private set; }
        public float NitroCapacity              { get; private set; }
        public float NitroAddSpeed              { get; private set; }
        public float UITopSpeed                 { get; private set; }
        public float UIAccelerator              { get; private set; }
        public float UIHandling                 { get; private set; }
        public float UINitro                    { get; private set; }
        public float UIPower                    { get; private set; }
        public float TotalScore                 { get; private set; }
        public int   OPPrefabID                 { get; private set; }
        public string OPSound                   { get; private set; }
		/// <summary>
		/// Rows for this stage ID in table order; the index of a row here is the index that Join
		/// and the cost arrays use.
		/// </summary>
		MyData.Data.RV3_CarOperationStepTable[] table_;
        
		public CarOperationStep( int _stepLv, int[] _stepInfo, int _startStepLv )
		{
			// If the lookup found nothing, the object is left with null cost arrays and zero
			// stats.
			if( false == Init( _stepLv ) )
			{
				return;
			}

			// One less than the start stage's Step, so the start stage itself becomes step 1.
			int firstStep = MyData.Data.DataManager.GetRV3_CarOperationStepTable( _startStepLv, MyData.Data.ePartsPostion.Base ).Step - 1;
			// Start Step 3 gives firstStep 2, so a stage with Step 6 is shown as step 4.
			Step = table_[0].Step - firstStep;
			for(int i = 0; i < table_.Length; ++i )
			{
				MaterialCost[i]	= table_[i].MaterialCost;
				MaterialType[i]	= table_[i].MaterialType;
				CoinCost[i]		= table_[i].CoinCost;
			}
			OPPrefabID	= table_[0].OPPrefabID;

            // Prefab ID and sound come only from the base row; flagged rows change only the
            // numeric totals.
            OPSound = table_[0].OPSound;

			// Only non-jump rows from index 1 that need some material type count toward the parts
			// needed before a jump.
			for( int i = 1; i < table_.Length; ++i )
			{
				if( table_[i].PartsPosition != MyData.Data.ePartsPostion.JumpParts && 0 < table_[i].MaterialType )
				{
					MaxStepCount++;
				}
			}

			// Sums row 0 plus each flagged row and returns how many flags before the last one were
			// set.
			int PartsCount = SetData( _stepInfo );
			// Base means the plain successor: either not all counted parts are set, or the final
			// flag is off.
			if( MyData.Data.ePartsPostion.Base == GetNextPos( PartsCount, _stepInfo ) )
			{
				NextID = table_[0].NextID;
			}
			else
			{
				NextID = table_[0].JumpID;
			}

			// An ID of 0 means there is no further stage, so no table lookup is made.
			if( 0 != NextID )
			{
				NextStep = MyData.Data.DataManager.GetRV3_CarOperationStepTable( NextID, MyData.Data.ePartsPostion.Base ).Step - firstStep;
			}
			else
			{
				NextStep = 0;
			}
		}

		protected override bool Init( int _stepLv )
		{
			table_ = MyData.Data.DataManager.GetRV3_CarOperationStepTable_ID( _stepLv );
			if( null == table_ || 0 == table_.Length )
			{
				Debug.LogError( "OperationStep null! : " + _stepLv );
				return false;
			}

			// The arrays match the row count, so each row's costs sit at the same index as the
			// row.
			CoinCost			= new int[table_.Length];
			MaterialType		= new int[table_.Length];
			MaterialCost		= new int[table_.Length];
			TopSpeed			= 0;
			FullTorqueOverAllWheel	= 0;
			LimitSpeed			= 0;
			StartBoosterTorque	= 0;
			StartBoosterTime	= 0;
			AngularDrag			= 0;
			MaximumSteerAngle	= 0;
			ReverseTorque		= 0;
			BrakeTorque			= 0;
			NitroCapacity	    = 0;
			NitroAddSpeed	    = 0;
			UITopSpeed			= 0;
			UIAccelerator		= 0;
			UIHandling			= 0;
			UINitro				= 0;
			UIPower				= 0;
			TotalScore	    	= 0;
			OPPrefabID			= 0;
			// Reset to empty so a failed or partial build never carries a stale sound name.
			OPSound				= string.Empty;
			return true;
		}

		/// <summary>
		/// Adds one row's values onto the totals; calling it twice for the same index would count
		/// that row twice.
		/// </summary>
		protected override void Join( int _index )
		{
			var op		= table_[_index];
			TopSpeed				+= op.TopSpeed;
			FullTorqueOverAllWheel	+= op.FullTorqueOverAllWheel;
			LimitSpeed				+= op.LimitSpeed;
			StartBoosterTorque		+= op.StartBoosterTorque;
			StartBoosterTime		+= op.StartBoosterTime;
			AngularDrag				+= op.AngularDrag;
			MaximumSteerAngle		+= op.MaximumSteerAngle;
			ReverseTorque			+= op.ReverseTorque;
			BrakeTorque				+= op.BrakeTorque;
			NitroCapacity			+= op.NitroCapacity;
			NitroAddSpeed			+= op.NitroAddSpeed;
			UITopSpeed		        += op.UITopSpeed;
			UIAccelerator	        += op.UIAccelerator;
			UIHandling		        += op.UIHandling;
			UINitro			        += op.UINitro;
			UIPower			        += op.UIPower;
			TotalScore	            += op.TotalScore;
		}

	}
}
