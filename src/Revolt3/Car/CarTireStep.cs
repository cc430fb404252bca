/*
 * Builds one car's tire-stage stats in the same way as the other stage builders. Init loads every
 * row of the stage ID and zeroes the totals, and the constructor copies per-row material and coin
 * costs. The constructor also counts regular material-taking rows into MaxStepCount, and the base
 * SetData then calls Join for row 0 and each flagged row. Besides speed, steering and brake
 * totals, Join sums sixteen Extremum and Asymptote slip and value figures, four drift figures,
 * nitro figures and the UI figures. The prefab name is read from row 0 only. Step and NextStep are
 * numbered from the start stage.
 */
#define _LIVE
using UnityEngine;

namespace Revolt3.Car
{
    // 타이어 단계
    public class CarTireStep : BaseStep
    {
        public float LimitSpeed { get; private set; }
        public float AngularDrag { get; private set; }
        public float MaximumSteerAngle { get; private set; }
        public float ReverseTorque { get; private set; }
        public float BrakeTorque { get; private set; }
        public float FExtremumSlipF { get; private set; }
        public float FExtremumValueF { get; private set; }
        public float FAsymptoteSlipF { get; private set; }
        public float FAsymptoteValueF { get; private set; }
        public float SExtremumSlipF { get; private set; }
        public float SExtremumValueF { get; private set; }
        public float SAsymptoteSlipF { get; private set; }
        public float SAsymptoteValueF { get; private set; }
        public float FExtremumSlipR { get; private set; }
        public float FExtremumValueR { get; private set; }
        public float FAsymptoteSlipR { get; private set; }
        public float FAsymptoteValueR { get; private set; }
        public float SExtremumSlipR { get; private set; }
        public float SExtremumValueR { get; private set; }
        public float SAsymptoteSlipR { get; private set; }
        public float SAsymptoteValueR { get; private set; }
        public float DriftBreakTouque { get; private set; }
        public float DriftHoldTime { get; private set; }
        public float DriftSteerAngle { get; private set; }
        public float DriftMaxAngularVelocity { get; private set; }
        public float NitroCapacity { get; private set; }
        public float NitroAddSpeed { get; private set; }
        public float UITopSpeed { get; private set; }
        public float UIAccelerator { get; private set; }
        public float UIHandling { get; private set; }
        public float UINitro { get; private set; }
        public float UIPower { get; private set; }
        public float TotalScore { get; private set; }
        public string TirePrefab { get; private set; }

        /// <summary>
        /// Rows for the current tire stage; row 0 supplies Step, prefab and successor IDs, and
        /// later rows are reached by flag index plus one.
        /// </summary>
        MyData.Data.RV3_CarTireStepTable[] table_;

        public CarTireStep( int _stepLv, int[] _stepInfo, int _startStepLv )
		{
			// A failed lookup ends construction here, so the stats stay 0 and the cost arrays stay
			// null.
			if( false == Init( _stepLv ) )
			{
				return;
			}

			// 해당단계 이전 단계 수 
			int firstStep = MyData.Data.DataManager.GetRV3_CarTireStepTable( _startStepLv, MyData.Data.ePartsPostion.Base ).Step - 1;
			// Relative numbering: a start Step of 10 gives firstStep 9, so a stage with Step 12 is
			// reported as step 3.
			Step = table_[0].Step - firstStep;
			for(int i = 0; i < table_.Length; ++i )
			{
				MaterialCost[i]	= table_[i].MaterialCost;
				MaterialType[i]	= table_[i].MaterialType;
				CoinCost[i]		= table_[i].CoinCost;
			}
			// Only the base row's prefab name is kept, whatever flags are set.
			TirePrefab = table_[0].TirePrefab;

			// Index 0 is the base row and is not a part; jump rows and rows without a positive
			// material type are also skipped.
			for( int i = 1; i < table_.Length; ++i )
			{
				if( table_[i].PartsPosition != MyData.Data.ePartsPostion.JumpParts && 0 < table_[i].MaterialType )
				{
					MaxStepCount++;
				}
			}
			
			// Row 0 is always joined; with flags {0,1,0,0} the method adds row 2 as well and
			// returns 1.
			int PartsCount = SetData( _stepInfo );
			// The jump successor needs every counted part in place and the final flag set;
			// otherwise the plain NextID is used.
			if( MyData.Data.ePartsPostion.Base == GetNextPos( PartsCount, _stepInfo ) )
			{
				NextID = table_[0].NextID;
			}
			else
			{
				NextID = table_[0].JumpID;
			}

			// NextStep is also renumbered with firstStep, so it stays on the same scale as Step.
			if( 0 != NextID )
			{
				NextStep = MyData.Data.DataManager.GetRV3_CarTireStepTable( NextID, MyData.Data.ePartsPostion.Base ).Step - firstStep;
			}
			else
			{
				NextStep = 0;
			}
		}

		protected override bool Init( int _stepLv )
		{
			// A null or empty result makes Init report false and log a message with the stage ID.
			table_ = MyData.Data.DataManager.GetRV3_CarTireStepTable_ID( _stepLv );
			if( null == table_ || 0 == table_.Length )
			{
				Debug.Log( "TireStep null! : " + _stepLv );
				return false;
			}

			// The three cost arrays are sized to the row count before the constructor fills them
			// by row index.
			CoinCost		= new int[table_.Length];
			MaterialType	= new int[table_.Length];
			MaterialCost	= new int[table_.Length];
			LimitSpeed		= 0;
			AngularDrag		= 0;
			MaximumSteerAngle = 0;
			ReverseTorque	= 0;
			BrakeTorque		= 0;
			FExtremumSlipF	= 0;
			FExtremumValueF	= 0;
			FAsymptoteSlipF	= 0;
			FAsymptoteValueF = 0;
			SExtremumSlipF	= 0;
			SExtremumValueF	= 0;
			SAsymptoteSlipF	= 0;
			SAsymptoteValueF = 0;
			FExtremumSlipR	= 0;
			FExtremumValueR	= 0;
			FAsymptoteSlipR	= 0;
			FAsymptoteValueR = 0;
			SExtremumSlipR	= 0;
			SExtremumValueR	= 0;
			SAsymptoteSlipR	= 0;
			SAsymptoteValueR = 0;
			DriftBreakTouque = 0;
			DriftHoldTime	= 0;
			DriftSteerAngle = 0;
			DriftMaxAngularVelocity = 0;
			NitroCapacity	= 0;
			NitroAddSpeed		= 0;
			UITopSpeed		= 0;
			UIAccelerator	= 0;
			UIHandling		= 0;
			UINitro			= 0;
			UIPower			= 0;
			TotalScore		= 0;
			// Starts empty and is filled from row 0 only after Init succeeds.
			TirePrefab		= string.Empty;
			return true;
		}

		/// <summary>
		/// Every numeric total gains this row's value, so the final figures are the base row plus
		/// all flagged rows.
		/// </summary>
		protected override void Join( int _index )
		{
			var ti		= table_[_index];
			LimitSpeed		+= ti.LimitSpeed;
			AngularDrag		+= ti.AngularDrag;
			MaximumSteerAngle += ti.MaximumSteerAngle;
			ReverseTorque	+= ti.ReverseTorque;
			BrakeTorque		+= ti.BrakeTorque;
			FExtremumSlipF	+= ti.FExtremumSlipF;
			FExtremumValueF	+= ti.FExtremumValueF;
			FAsymptoteSlipF += ti.FAsymptoteSlipF;
			FAsymptoteValueF += ti.FAsymptoteValueF;
			SExtremumSlipF	+= ti.SExtremumSlipF;
			SExtremumValueF	+= ti.SExtremumValueF;
			SAsymptoteSlipF	+= ti.SAsymptoteSlipF;
			SAsymptoteValueF+= ti.SAsymptoteValueF;
			FExtremumSlipR	+= ti.FExtremumSlipR;
			FExtremumValueR	+= ti.FExtremumValueR;
			FAsymptoteSlipR	+= ti.FAsymptoteSlipR;
			FAsymptoteValueR+= ti.FAsymptoteValueR;
			SExtremumSlipR	+= ti.SExtremumSlipR;
			SExtremumValueR	+= ti.SExtremumValueR;
			SAsymptoteSlipR	+= ti.SAsymptoteSlipR;
			SAsymptoteValueR+= ti.SAsymptoteValueR;
			DriftBreakTouque+= ti.DriftBreakTouque;
			DriftHoldTime	+= ti.DriftHoldTime;
			DriftSteerAngle	+= ti.DriftSteerAngle;
			DriftMaxAngularVelocity += ti.DriftMaxAngularVelocity;
			NitroCapacity	+= ti.NitroCapacity;
			NitroAddSpeed	+= ti.NitroAddSpeed;
			UITopSpeed		+= ti.UITopSpeed;
			UIAccelerator	+= ti.UIAccelerator;
			UIHandling		+= ti.UIHandling;
			UINitro			+= ti.UINitro;
			UIPower			+= ti.UIPower;
			TotalScore		+= ti.TotalScore;
		}

	}
}
