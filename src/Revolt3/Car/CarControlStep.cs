/*
 * Builds one car's control-stage stats. Init loads every table row for the stage ID and zeroes all
 * totals. The constructor copies the per-row costs, counts the regular material-taking rows, and
 * then lets the base SetData sum the base row and each flagged row through Join. That part count
 * and the last flag decide whether the successor comes from NextID or from JumpID. Step and
 * NextStep are renumbered relative to the start stage.
 */
#define _LIVE
using UnityEngine;

namespace Revolt3.Car
{
    // 조종 단계
    public class CarControlStep : BaseStep
	{
        public float LimitSpeed { get; private set; }
        public float AngularDrag { get; private set; }
        public float MaximumSteerAngle { get; private set; }
        public float ReverseTorque { get; private set; }
        public float BrakeTorque { get; private set; }
        public float WheelSpring { get; private set; }
        public float WheelDamper { get; private set; }
        public float UITopSpeed { get; private set; }
        public float UIAccelerator { get; private set; }
        public float UIHandling { get; private set; }
        public float UINitro { get; private set; }
        public float UIPower { get; private set; }
        public float TotalScore { get; private set; }
		public int CONPrefabID { get; private set; }

		/// <summary>
		/// All rows for the current stage ID; row 0 is the base row whose Step, prefab ID and
		/// successor IDs are read.
		/// </summary>
		MyData.Data.RV3_CarControlStepTable[] table_;
		public CarControlStep( int _stepLv, int[] _stepInfo, int _startStepLv )
		{
			// On failure the constructor stops here, leaving the cost arrays null and every stat
			// at its default.
			if( false == Init( _stepLv ) )
			{
				return;
			}
			
			// 해당단계 이전 단계 수 
			int firstStep = MyData.Data.DataManager.GetRV3_CarControlStepTable( _startStepLv, MyData.Data.ePartsPostion.Base ).Step - 1;
			// Renumbers from the start stage: if its base Step is 5, firstStep is 4, and a stage
			// whose Step is 7 becomes step 3.
			Step = table_[0].Step - firstStep;
			for( int i = 0; i < table_.Length; ++i )
			{
				MaterialCost[i] = table_[i].MaterialCost;
				MaterialType[i] = table_[i].MaterialType;
				CoinCost[i]		= table_[i].CoinCost;
			}
			CONPrefabID			= table_[0].CONPrefabID;

			// Row 0 is skipped as the base; jump-position rows and rows whose MaterialType is 0 or
			// less are not counted.
			for( int i = 1; i < table_.Length; ++i )
			{
				if( table_[i].PartsPosition != MyData.Data.ePartsPostion.JumpParts && 0 < table_[i].MaterialType )
				{
					MaxStepCount++;
				}
			}
			
			int PartsCount = SetData( _stepInfo );
			if( MyData.Data.ePartsPostion.Base == GetNextPos( PartsCount, _stepInfo ) )
			{
				NextID = table_[0].NextID;
			}
			else
			{
				NextID = table_[0].JumpID;
			}

			// A NextID of 0 marks the final stage, so NextStep is set to 0 instead of being looked
			// up.
			if( 0 != NextID )
			{
				NextStep = MyData.Data.DataManager.GetRV3_CarControlStepTable( NextID, MyData.Data.ePartsPostion.Base ).Step - firstStep;
			}
			else
			{
				NextStep = 0;
			}
		}

		protected override bool Init( int _stepLv )
		{
			// Returns false for a null or empty lookup so the constructor can bail out before
			// indexing row 0.
			table_ = MyData.Data.DataManager.GetRV3_CarControlStepTable_ID( _stepLv );
			if( null == table_ || 0 == table_.Length )
			{
				Debug.LogError( "ControlStep null! : " + _stepLv );
				return false;
			}
			
			CoinCost		= new int[table_.Length];
			MaterialType	= new int[table_.Length];
			MaterialCost	= new int[table_.Length];
			LimitSpeed		= 0;
			AngularDrag		= 0;
			MaximumSteerAngle = 0;
			ReverseTorque	= 0;
			BrakeTorque		= 0;
			WheelSpring		= 0;
			WheelDamper		= 0;
			UITopSpeed		= 0;
			UIAccelerator	= 0;
			UIHandling		= 0;
			UINitro			= 0;
			UIPower			= 0;
			TotalScore		= 0;
			CONPrefabID		= 0;
			return true;
		}


		/// <summary>
		/// Accumulates rather than assigns, which relies on Init having zeroed every total before
		/// SetData runs.
		/// </summary>
		protected override void Join( int _index )
		{
			var cn = table_[_index];

			LimitSpeed		+= cn.LimitSpeed;
			AngularDrag		+= cn.AngularDrag;
			MaximumSteerAngle += cn.MaximumSteerAngle;
			ReverseTorque	+= cn.ReverseTorque;
			BrakeTorque		+= cn.BrakeTorque;
			WheelSpring		+= cn.WheelSpring;
			WheelDamper		+= cn.WheelDamper;
			UITopSpeed		+= cn.UITopSpeed;
			UIAccelerator	+= cn.UIAccelerator;
			UIHandling		+= cn.UIHandling;
			UINitro			+= cn.UINitro;
			UIPower			+= cn.UIPower;
			TotalScore		+= cn.TotalScore;
		}

	}
}
